using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.DeleteEngines
{
    /// <summary>
    /// Enumerator which holds the Storage Type.
    /// </summary>
    public enum DeleteEngineStorageType
    {
        /// <summary>
        /// None
        /// </summary>
        [Description("None")]
        None = 0,

        /// <summary>
        /// SqlPlatformCore
        /// </summary>
        [Description("SqlPlatformCore")]
        SqlPlatformCore = 1,

        /// <summary>
        /// SqlEnvisionAnalytics
        /// </summary>
        [Description("SqlEnvisionAnalytics")]
        SqlEnvisionAnalytics = 2,

        /// <summary>
        /// CosmosDbAssetPropertiesAssetTree
        /// </summary>
        [Description("CosmosDbAssetPropertiesAssetTree")]
        CosmosDbAssetPropertiesAssetTree = 3,

        /// <summary>
        /// CosmosDbAssetPropertiesWaterQuality
        /// </summary>
        [Description("CosmosDbAssetPropertiesWaterQuality")]
        CosmosDbAssetPropertiesWaterQuality = 4,

        /// <summary>
        /// CosmosDbAssetPropertiesWaterSafety
        /// </summary>
        [Description("CosmosDbAssetPropertiesWaterSafety")]
        CosmosDbAssetPropertiesWaterSafety = 5,

        /// <summary>
        /// TableStorage
        /// </summary>
        [Description("TableStorage")]
        TableStorage = 6,

        /// <summary>
        /// CosmosDbConfigurationsAssetTreeMetadata
        /// </summary>
        [Description("CosmosDbConfigurationsAssetTreeMeatadata")]
        CosmosDbConfigurationsAssetTreeMetadata = 7,

        /// <summary>
        /// SqlEnvision
        /// </summary>
        [Description("SqlEnvision")]
        SqlEnvision = 8,

        /// <summary>
        /// CosmosDbContextPointPropertiesContextPointMeasurementDetails
        /// </summary>
        [Description("CosmosDbContextPointPropertiesContextPointMeasurementDetails")]
        CosmosDbContextPointPropertiesContextPointMeasurementDetails = 9
    }
}
