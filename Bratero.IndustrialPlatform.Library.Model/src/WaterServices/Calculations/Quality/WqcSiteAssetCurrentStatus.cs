using System.Text.Json.Serialization;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality
{
    /// <summary>
    /// WaterQualityCentral - Site-Asset-Current-Status.
    /// </summary>
    public class WqcSiteAssetCurrentStatus
    {
        /// <summary>
        /// Gets or sets the DagId.
        /// </summary>
        public long? DagId { get; set; }

        /// <summary>
        /// Gets or sets the SiteId.
        /// </summary>
        public long SiteId { get; set; }

        /// <summary>
        /// Gets or sets the SystemId.
        /// </summary>
        public long SystemId { get; set; }

        /// <summary>
        /// Gets or sets the AssetId.
        /// </summary>
        public long AssetId { get; set; }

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
        /// Gets or sets the AssetSubTypeResourceName.
        /// </summary>
        [JsonIgnore]
        public string AssetSubTypeResourceName { get; set; }

        /// <summary>
        /// Gets or sets the AssetPerformancePct.
        /// </summary>
        public double? AssetPerformancePct { get; set; }

        /// <summary>
        /// Gets or sets the AssetPerformanceColor.
        /// </summary>
        public string AssetPerformanceColor { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcSiteAssetCurrentStatus"/>.
        /// </summary>
        public WqcSiteAssetCurrentStatus()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcSiteAssetCurrentStatus"/>.
        /// </summary>
        /// <param name="dagId">Dag identifier.</param>
        /// <param name="siteId">Site unique identifier.</param>
        /// <param name="systemId">System unique identifier.</param>
        /// <param name="assetId">Asset unique identifier.</param>
        /// <param name="assetName">Asset name.</param>
        /// <param name="assetSubTypeId">Asset subtype identifier.</param>
        /// <param name="assetSubTypeName">Asset subtype name.</param>
        /// <param name="assetPerformancePct">Performance percent.</param>
        /// <param name="assetPerformanceColor">Performance color.</param>
        public WqcSiteAssetCurrentStatus(long dagId, long siteId, long systemId, long assetId, string assetName, long assetSubTypeId, string assetSubTypeName, double assetPerformancePct, string assetPerformanceColor)
        {
            // Every argument here is non-nullable, so a row built this way always has DagId,
            // AssetSubTypeId and AssetPerformancePct set. A zero from the source is stored as 0,
            // not as null.
            DagId = dagId;
            SiteId = siteId;
            SystemId = systemId;
            AssetId = assetId;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetPerformancePct = assetPerformancePct;
            AssetPerformanceColor = assetPerformanceColor;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcSiteAssetCurrentStatus"/>.
        /// </summary>
        /// <param name="dagId">Dag identifier.</param>
        /// <param name="siteId">Site unique identifier.</param>
        /// <param name="systemId">System unique identifier.</param>
        /// <param name="assetId">Asset unique identifier.</param>
        /// <param name="assetName">Asset name.</param>
        /// <param name="assetSubTypeId">Asset subtype identifier.</param>
        /// <param name="assetSubTypeName">Asset subtype name.</param>
        /// <param name="assetSubTypeResourceName">Asset subtype resourcename.</param>
        public WqcSiteAssetCurrentStatus(long dagId, long siteId, long systemId, long assetId, string assetName, int assetSubTypeId, string assetSubTypeName, string assetSubTypeResourceName)
        {
            // This builds the asset row before any performance is known, so AssetPerformancePct
            // and AssetPerformanceColor stay null. The int subtype widens to long.
            // AssetSubTypeResourceName is set, but JsonIgnore keeps it out of System.Text.Json
            // output.
            DagId = dagId;
            SiteId = siteId;
            SystemId = systemId;
            AssetId = assetId;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetSubTypeResourceName = assetSubTypeResourceName;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="WqcSiteAssetCurrentStatus"/>.
        /// </summary>
        /// <param name="assetId">Asset unique identifier.</param>
        /// <param name="assetPerformanceColor">Performance color.</param>
        public WqcSiteAssetCurrentStatus(long assetId, string assetPerformanceColor)
        {
            // Only the id and colour are set. SiteId and SystemId stay 0 and the nullable fields
            // stay null, so this form fits a colour lookup keyed by asset alone.
            AssetId = assetId;
            AssetPerformanceColor = assetPerformanceColor;
        }
    }
}
