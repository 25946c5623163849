using System;
using System.ComponentModel;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    /// <summary>
    /// Enum for DeleteEngine configurable storages (source stores)
    /// </summary>
    public enum DeleteEngineStorageType
    {
        /// <summary>
        /// none
        /// </summary>
        [Description("None")]
        None = 0,
        /// <summary>
        /// Sql Platform Core database
        /// </summary>
        [Description("SqlPlatformCore")]
        SqlPlatformCore = 1,
        /// <summary>
        /// Sql Envision Analytics database
        /// </summary>
        [Description("SqlEnvisionAnalytics")]
        SqlEnvisionAnalytics = 2,
        /// <summary>
        /// CosmosDb AssetPropertiesAssetTree container
        /// </summary>
        [Description("CosmosDbAssetPropertiesAssetTree")]
        CosmosDbAssetPropertiesAssetTree = 3,
        /// <summary>
        /// CosmosDb AssetPropertiesWaterQuality container
        /// </summary>
        [Description("CosmosDbAssetPropertiesWaterQuality")]
        CosmosDbAssetPropertiesWaterQuality = 4,
        /// <summary>
        /// CosmosDb AssetPropertiesWaterSafety container
        /// </summary>
        [Description("CosmosDbAssetPropertiesWaterSafety")]
        CosmosDbAssetPropertiesWaterSafety = 5,
        /// <summary>
        /// Table Storage
        /// </summary>
        [Description("TableStorage")]
        TableStorage = 6,
        /// <summary>
        /// Sql Envision database
        /// </summary>
        [Description("SqlEnvision")]
        SqlEnvision = 8
    }
}
