namespace Bratero.CorePlatform.Library.Base.Graph
{
	/// <summary>
	/// ModelNumber Types
	/// </summary>
	public enum AssetTypes
	{
		/// <summary>
		/// Sand Filter
		/// </summary>
		SandFilter = 1,

		/// <summary>
		/// Scale Pit
		/// </summary>
		ScalePit = 2,

		/// <summary>
		/// Cooling Tower
		/// </summary>
		CoolingTower = 3,

		/// <summary>
		/// Screen
		/// </summary>
		Screen = 4,

		/// <summary>
		/// Strainer
		/// </summary>
		Strainer = 5
	}
}
