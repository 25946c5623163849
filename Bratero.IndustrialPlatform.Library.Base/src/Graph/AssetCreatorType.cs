using System;

namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Enumeration which holds the asset creator types
    /// </summary>
    [Flags]
    public enum AssetCreatorType
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// AssetTree
        /// </summary>
        AssetTree = 1,

        /// <summary>
        /// AssetHarvester
        /// </summary>
        AssetHarvester = 2,

        /// <summary>
        /// SensorMap
        /// </summary>
        SensorMap = 3,

        /// <summary>
        /// Inventory
        /// </summary>
        Inventory = 4,

        /// <summary>
        /// Test
        /// </summary>
        Test = 5,

        /// <summary>
        /// OIP External API
        /// </summary>
        OipExternalApi = 6,

        /// <summary>
        /// AssetHarvesterBulkUploader
        /// </summary>
        AssetHarvesterBulkUploader = 7,
    }
}
