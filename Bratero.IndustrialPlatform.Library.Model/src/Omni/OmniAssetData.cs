/*
 * OmniAssetBase identifies an asset by id, name and subtype. OmniAssetData adds its status
 * percentage and color, the assets it depends on, its measurements and where it sits (DAG, site,
 * system). It exposes the status through IOmniPerformanceDetails by mapping the interface members
 * onto AssetStatusPct and AssetStatusColor. MeasureDetails adds a site key to OmniMeasureDetail.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    public class MeasureDetails : OmniMeasureDetail
    {
            public long SiteKey { get; set; }
    }

    public class OmniAssetBase
    {
        public long AssetId { get; set; }

        public long AssetSubTypeId { get; set; }

        public string AssetName { get; set; }

        public string AssetSubTypeName { get; set; }

        /// <summary>
        /// The int subtype id widens to the long property; AssetSubTypeName is left null.
        /// </summary>
        public OmniAssetBase(long AssetKey, string assetName, int assetSubTypeId)
        {
            AssetId = AssetKey;
            AssetSubTypeId = assetSubTypeId;
            AssetName = assetName;
        }

        public OmniAssetBase()
        {
        }
    }

    public class OmniAssetData : OmniAssetBase, IOmniPerformanceDetails
    {
        public double? AssetStatusPct { get; set; }

        public StatusColor? AssetStatusColor { get; set; }
        /// <summary>
        /// Explicit implementation, reachable only through the interface; reads and writes go
        /// straight to AssetStatusPct.
        /// </summary>
        double? IOmniPerformanceDetails.StatusPct
        {
            get => this.AssetStatusPct;
            set => this.AssetStatusPct = value;
        }
        StatusColor IOmniPerformanceDetails.StatusColor
        {
            // Reading StatusColor through the interface throws InvalidOperationException while
            // AssetStatusColor is null, so it has to be set first.
            get => this.AssetStatusColor.Value;
            set => this.AssetStatusColor = value;
        }
        public IEnumerable<OmniAssetBase> DependsOn { get; set; }

        public int Order { get; set; }

        public IEnumerable<OmniAssetMeasurement> OmniAssetMeasurementData { get; set; }

        public long? DagId { get; set; }

        public long SiteId { get; set; }

        public long SystemId { get; set; }

        /// <summary>
        /// Kept in memory but excluded from JSON output.
        /// </summary>
        [JsonIgnore]
        public string AssetSubTypeResourceName { get; set; }

        public OmniAssetData()
        {
        }

        /// <summary>
        /// DependsOn, OmniAssetMeasurementData and Order are not set here. The decimal percentage
        /// is converted to double, and statusColour is cast to StatusColor with no range check: 2
        /// becomes (StatusColor)2 whether or not that value is a defined member.
        /// </summary>
        public OmniAssetData(long dagId, long siteKey, long systemKey, int assetSubTypeId, string assetSubTypeName, string assetSubTypeResourceName,
            long assetId,string assetName, decimal assetStatusPct, int statusColour)
        {
            DagId = dagId;
            SiteId = siteKey;
            SystemId = systemKey;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetSubTypeResourceName = assetSubTypeResourceName;
            AssetId = assetId;
            AssetName = assetName;
            AssetStatusPct = (double?)assetStatusPct;
            AssetStatusColor = (StatusColor?)statusColour;
        }
    }
}
