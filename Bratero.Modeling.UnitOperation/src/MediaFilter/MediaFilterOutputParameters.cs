namespace Bratero.Modeling.UnitOperation.MediaFilter
{
	using Bratero.Modeling.Species;

	using Velrirel.Numerics.SI;

	/// <summary>
	/// Results of the last solve; ClearOutput replaces it with a fresh instance.
	/// </summary>
	public class MediaFilterOutputParameters
	{
		/// <summary>
		/// %TSS Removal
		/// </summary>
		public Percentage TSSRemoval { get; set; }

		/// <summary>
		/// Filter Recovery %TSS
		/// </summary>
		public Percentage FilterRecovery { get; set; }

		public Velocity FiltrationRate { get; set; }

		public VolumeRate BackwashFlow { get; set; }

		/// <summary>
		/// Backwash Frequency (per day)
		/// </summary>
		public int BackwashFrequency { get; set; }
	}
}
