namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
	using System;

	using Newtonsoft.Json;
	using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;

	#region Classes

	/// <summary>
	/// A TPA image information.
	/// </summary>
	public class ImageInfo
	{
		#region Properties

		/// <summary>
		/// The filename as user uploaded.
		/// </summary>
		public SimpleConflictValue<string> Filename { get; set; }

		/// <summary>
		/// The attachment ID containing the image.
		/// </summary>
		public SimpleConflictValue<Guid> AttachmentId { get; set; }

		/// <summary>
		/// The image data, saved to a file when serialized.
		/// </summary>
		[JsonIgnore]
		public byte[] Image { get; set; }

		#endregion

		/// <summary>
		/// Fills in missing fields so that callers never see null wrappers, and returns itself for
		/// chaining.
		/// </summary>
		public ImageInfo Init()
		{
			this.Filename = this.Filename ?? new SimpleConflictValue<string>();

			// A new attachment ID is generated only when none was loaded, so an existing ID is
			// kept across reloads.
			this.AttachmentId = this.AttachmentId ?? new SimpleConflictValue<Guid> { Value = Guid.NewGuid()};

			return this;
		}
	}

	#endregion
}
