namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Trend
{
    using System.Collections.Generic;

    /// <summary>
    /// WaterQualityCentral.
    /// </summary>
    public class WqcTrendAsset
    {
        /// <summary>
        /// Gets or sets the AssetId.
        /// </summary>
        public long? AssetId { get; set; }

        /// <summary>
        /// Gets or sets the AssetName.
        /// </summary>
        public string AssetName { get; set; }

        /// <summary>
        /// Gets or sets the AssetSubTypeId.
        /// </summary>
        public long? AssetSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the AssetSubTypeName.
        /// </summary>
        public string AssetSubTypeName { get; set; }

        /// <summary>
        /// Gets or sets the Wqc Trend Measurements.
        /// </summary>
        public List<WqcTrendMeasurement> WqcTrendMeasurements { get; set; }

        /// <summary>
        /// Gets or sets the Wqc Trend Daily Offline Assets.
        /// </summary>
        public List<WqcTrendDailyOfflineAssets> WqcTrendDailyOfflineAssets { get; set; }

        /// <summary>
        /// Gets or sets the Wqc Trend Assets Performance.
        /// </summary>
        public List<WqcTrendAssetsPerformance> WqcTrendAssetsPerformance { get; set; }

        /// <summary>
        /// Gets or sets the Wqc Trend Asset Yearly.
        /// </summary>
        public List<WqcTrendAssetYearly> WqcTrendAssetYearly { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendAsset"/>.
        /// </summary>
        public WqcTrendAsset()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendAsset"/>.
        /// </summary>
        /// <param name="assetId">Asset identifier.</param>
        /// <param name="assetName">Asset name.</param>
        /// <param name="assetSubTypeId">Asset subtype identifier.</param>
        /// <param name="assetSubTypeName">Asset subtype name.</param>
        public WqcTrendAsset(long assetId, string assetName, long assetSubTypeId, string assetSubTypeName)
        {
            // Non-nullable overload; passing values here always fills AssetId and AssetSubTypeId.
            // The four lists stay null until assigned.
            AssetId = assetId;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendAsset"/>.
        /// </summary>
        /// <param name="assetId">Asset identifier.</param>
        /// <param name="assetName">Asset name.</param>
        /// <param name="assetSubTypeId">Asset subtype identifier.</param>
        /// <param name="assetSubTypeName">Asset subtype name.</param>
        public WqcTrendAsset(long? assetId, string assetName, long? assetSubTypeId, string assetSubTypeName)
        {
            // Nullable overload for rows whose asset or subtype may be missing. Nulls are kept as
            // null rather than turned to 0. The child lists stay null, so readers must check them
            // before use.
            AssetId = assetId;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
        }
    }
}
