/*
 * Carries one asset's performance result and its measurements, shaped for Newtonsoft JSON output.
 * The four constructors each fill a different subset of fields, so which fields are null or
 * default depends on the constructor chosen. None of them sets the measurements list,
 * RecommendationCount or HasAIGeneratedActionLog, which keep their defaults unless assigned.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Performance
{
    public class WqcPerformanceAsset
    {
        /// <summary>
        /// JsonIgnore keeps DagId, SiteId, SystemId and AssetSubTypeResourceName out of serialized
        /// JSON and leaves them unset on deserialization.
        /// </summary>
        [JsonIgnore]
        public long? DagId { get; set; }
        [JsonIgnore]
        public long? SiteId { get; set; }
        [JsonIgnore]
        public long? SystemId { get; set; }
        public long AssetId { get; set; }
        public string AssetName { get; set; }
        public long? AssetSubTypeId { get; set; }
        public string AssetSubTypeName { get; set; }
        [JsonIgnore]
        public string? AssetSubTypeResourceName { get; set; }
        public double? AssetPerformancePct { get; set; }
        /// <summary>
        /// Not nullable, so when a constructor without a date is used it serializes as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime AssetPerformanceDate { get; set; }
        public string AssetPerformanceColor { get; set; }
        public decimal? AssetOfflineDays { get; set; }
        public bool HasAIGeneratedActionLog { get; set; }
        public DateTime? MostRecentOffline { get; set; }
        /// <summary>
        /// Starts as an empty list, so it is never null unless reassigned.
        /// </summary>
        public List<WqcPerformanceMeasurement> WqcPerformanceMeasurements { get; set; } = new List<WqcPerformanceMeasurement>();
        public int RecommendationCount { get; set; }
        public WqcPerformanceAsset() { }

        /// <summary>
        /// Sets the offline days and the most recent offline time, but leaves SystemId null and
        /// AssetPerformanceDate at its default.
        /// </summary>
        public WqcPerformanceAsset(long? dagId, long? siteId, long assetId, string assetName, long? assetSubTypeId,
                                 string assetSubTypeName, double? assetPerformancePct, string assetPeformanceColor,
                                 decimal? assetOfflineDays,
                                 DateTime? mostRecentOffline)
        {
            DagId = dagId;
            SiteId = siteId;
            AssetId = assetId;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetPerformancePct = assetPerformancePct;
            AssetPerformanceColor = assetPeformanceColor;
            AssetOfflineDays = assetOfflineDays;
            MostRecentOffline = mostRecentOffline;
        }

        /// <summary>
        /// Adds SystemId; the offline fields stay null and the date stays at its default.
        /// </summary>
        public WqcPerformanceAsset(long? dagId, long? siteId, long? systemId, long assetId, string assetName, long? assetSubTypeId,
                                 string assetSubTypeName, double? assetPerformancePct, string assetPeformanceColor)
        {
            DagId = dagId;
            SiteId = siteId;
            SystemId = systemId;
            AssetId = assetId;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetPerformancePct = assetPerformancePct;
            AssetPerformanceColor = assetPeformanceColor;
        }

        /// <summary>
        /// Same as the previous overload plus AssetPerformanceDate, which comes before the color
        /// argument.
        /// </summary>
        public WqcPerformanceAsset(long? dagId, long? siteId, long? systemId, long assetId, string assetName, long? assetSubTypeId,
                                string assetSubTypeName, double? assetPerformancePct, DateTime assetPerformanceDate, string assetPeformanceColor)
        {
            DagId = dagId;
            SiteId = siteId;
            SystemId = systemId;
            AssetId = assetId;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetPerformancePct = assetPerformancePct;
            AssetPerformanceDate = assetPerformanceDate;
            AssetPerformanceColor = assetPeformanceColor;
        }

        /// <summary>
        /// Like the systemId overload but without dagId, so DagId stays null.
        /// </summary>
        public WqcPerformanceAsset(long? siteId, long? systemId, long assetId, string assetName, long? assetSubTypeId,
                                 string assetSubTypeName, double? assetPerformancePct, string assetPeformanceColor)
        {
            SiteId = siteId;
            SystemId = systemId;
            AssetId = assetId;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            AssetPerformancePct = assetPerformancePct;
            AssetPerformanceColor = assetPeformanceColor;
        }
    }
}
