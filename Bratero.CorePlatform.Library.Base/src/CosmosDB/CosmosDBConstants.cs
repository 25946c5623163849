namespace Bratero.CorePlatform.Library.Base.CosmosDB
{
	/// <summary>
	/// Constants for CosmosDB dbs, Collections
	/// </summary>
	public class CosmosDBConstants
	{
		/// <summary>
		/// DB name
		/// </summary>
		public const string AssetPropertiesDatabase = "AssetProperties";

		/// <summary>
		/// Collection
		/// </summary>
		public const string DesignPropertiesCollection = "DesignProperties";
	}
}
