namespace Velrirel.Steam.BackwardHS
{
	/// <summary>
	/// Backward equations for subregion 3A. Region3.Region3HSa() creates it; no caller reads
	/// any equation from it yet, so it holds only its description.
	/// </summary>
	internal sealed class Region3A
	{
		public const string Description = "IAPWS IF97 SubRegion 3A";

		internal Region3A()
		{
		}

		public override string ToString()
		{
			return Description;
		}
	}
}
