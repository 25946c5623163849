namespace Bratero.CybeDor.Azure.Core.Library.Base
{
	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;
	using System;

	/// <summary>
	/// This is the base record for documents stored with a JSON "id" key.
	/// </summary>
	public abstract class DocumentDbBase
	{
		// "id" is the 'primary key' (as far as document db is concerned), and
		// it forms part of the self-link for the document, so it has to be
		// lowercase (in all likelihood)
		[JsonProperty("id")]
		// ReSharper disable once VirtualMemberNeverOverriden.Global
		public virtual string Id { get; set; }

		public virtual string PartitionBy { get; set; }
		public string DocumentType { get; set; }

		/// <summary>
		/// The version is serialised as its string form, not as an object.
		/// </summary>
		[JsonConverter(typeof(VersionConverter))]
		public Version Version { get; set; }
	}
}
