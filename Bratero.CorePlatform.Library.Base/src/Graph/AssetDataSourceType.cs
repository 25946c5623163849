namespace Bratero.CorePlatform.Library.Base.Graph
{
	/// <summary>
	/// The type of data source used with the Asset
	/// </summary>
	public enum AssetDataSourceType
	{
		/// <summary>
		/// No values read yet
		/// </summary>
		Unknown = -1,

		/// <summary>
		/// values entered via LogSheet, cloneable
		/// </summary>
		Manual = 0,
		
		/// <summary>
		/// values only automatic, not cloneable
		/// </summary>
		Automatic = 1,
	}
}
