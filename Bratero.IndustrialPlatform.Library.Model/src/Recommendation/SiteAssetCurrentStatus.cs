/*
 * Describes one asset's current performance within a site and system, with its subtype and a
 * display color. Newtonsoft serialization skips the subtype resource name. The id and performance
 * properties are nullable, but both constructors take non-nullable arguments, so an object built
 * through either constructor has values there.
 */
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.Recommendation
{
    public class SiteAssetCurrentStatus
    {
        public long? DagId { get; set; }
        public long SiteId { get; set; }
        public long SystemId { get; set; }
        public long AssetId { get; set; }
        public string AssetName { get; set; }

        public long? AssetSubTypeId { get; set; }
        public string AssetSubTypeName { get; set; }
        /// <summary>
        /// JsonIgnore keeps this property out of both serialized and deserialized JSON, so it only
        /// ever holds what code assigns.
        /// </summary>
        [JsonIgnore]
        public string AssetSubTypeResourceName { get; set; }

        public double? AssetPerformancePct { get; set; }
        public string AssetPerformanceColor { get; set; }

        public string AssociatedSoldto { get; set; }

        public SiteAssetCurrentStatus() { }

        public SiteAssetCurrentStatus(long dagId, long siteId, long systemId, long assetId, string assetName, long assetSubTypeId, string assetSubTypeName, string assetSubTypeResourceName, double assetPerformancePct, string assetPerformanceColor)
        {
            DagId = dagId;
            SiteId = siteId;
            SystemId = systemId;
            AssetId = assetId;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetSubTypeResourceName = assetSubTypeResourceName;
            AssetPerformancePct = assetPerformancePct;
            AssetPerformanceColor = assetPerformanceColor;
        }
        /// <summary>
        /// Differs from the overload above only in taking assetSubTypeId as an int. A call that
        /// passes an int there binds here, and one that passes a long binds above; both assign the
        /// same properties. Neither constructor sets AssociatedSoldto, which stays null.
        /// </summary>
        public SiteAssetCurrentStatus(long dagId, long siteKey, long systemKey, long assetId, string assetName, int assetSubTypeId, string assetSubTypeName, string assetSubTypeResourceName, double assetStatusPct, string statusColour)
        {
            DagId = dagId;
            SiteId = siteKey;
            SystemId = systemKey;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetSubTypeResourceName = assetSubTypeResourceName;
            AssetId = assetId;
            AssetName = assetName;
            AssetPerformancePct = assetStatusPct;
            AssetPerformanceColor = statusColour;
        }

    }
}
