/*
 * Carries one measurement's performance result for an asset, with its limits, latest reading and
 * port identifiers, shaped for Newtonsoft JSON output. DisplayId is computed on each read from the
 * measurement, port subtype, measurement key and stui fields rather than stored, so it changes
 * whenever those properties change. The two constructors fill overlapping subsets, and neither
 * sets the port fields, the reading fields or UniqueId.
 */
using System;
using System.Resources;
using Bratero.CorePlatform.Library.Model.Limits;
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Performance
{
    public class WqcPerformanceMeasurement
    {
        /// <summary>
        /// Read-only, so Newtonsoft writes it but does not set it when reading JSON.
        /// </summary>
        public string? DisplayId
        {
            get
            {
                // Concatenates MeasurementId, PortSubTypeId (0 when null) and MeasurementKey (0
                // when null) as digits without separators, then appends StuiId and StuiTypeId
                // after underscores. Example: MeasurementId 12, PortSubTypeId null, MeasurementKey
                // 7, StuiId 3 and StuiTypeId 4 give "1207_3_4". A null MeasurementId adds nothing,
                // and a null StuiId leaves an empty part, as in "1207__4".
                return string.Format("{0}_{1}_{2}", MeasurementId.ToString() + (PortSubTypeId is null ? 0 : PortSubTypeId).ToString() + (MeasurementKey is null ? 0 : MeasurementKey).ToString(), StuiId, StuiTypeId);
            }
        }
        /// <summary>
        /// JsonIgnore keeps DagId, SiteId, SystemId, AssetId and the two resource-name fields out
        /// of JSON.
        /// </summary>
        [JsonIgnore]
        public long? DagId { get; set; }
        [JsonIgnore]
        public long? SiteId { get; set; }
        [JsonIgnore]
        public long? SystemId { get; set; }
        [JsonIgnore]
        public long AssetId { get; set; }
        /// <summary>
        /// Long here, though both constructors take an int for it.
        /// </summary>
        public long AssetSubTypeId { get; set; }
        [JsonIgnore]
        public string? AssetSubTypeResourceName { get; set; }
        public long? MeasurementId { get; set; }
        public string? MeasurementName { get; set; }
        [JsonIgnore]
        public string? MeasurementResourceName { get; set; }
        public long? StuiId { get; set; }
        public string? StuiName { get; set; }
        public long? StuiTypeId { get; set; }
        public string? StuiTypeName { get; set; }
        public string? DisplayName { get; set; }
        public double? MeasurementPerformancePct { get; set; }
        public string? MeasurementPerformanceColor { get; set; }
        public double? MeasurementHighLimit { get; set; }
        public double? MeasurementLowLimit { get; set; }
        public string? Datasource { get; set; }
        public long? RelatedMeasurementId { get; set; }
        public string? ConditionSourceType { get; set; }
        public string? LastReadingStatus { get; set; }
        public string? CurrentValue { get; set; }
        public DateTime? LastReadingDateTime { get; set; }
        public long? PortSubTypeId { get; set; }
        public long? PortKey { get; set; }
        public long? MeasurementKey { get; set; }
        public Guid UniqueId {get;set;}
        public WqcPerformanceMeasurement() { }
        /// <summary>
        /// Leaves DagId, MeasurementKey and the port fields null, so DisplayId uses 0 for the port
        /// subtype and key parts.
        /// </summary>
        public WqcPerformanceMeasurement(string displayId, long? siteId, long? systemId, long assetId, int assetSubTypeId, long? measurementId,
                                 string measurementName, long? stuidId, string stuiName, long? stuiTypeId, string stuiTypeName, long? relatedMeasurementId,string displayName, double? measurementPerformancePct,
                                 string measurementPerformanceColor, double? measurementHighLimit, double? measurementLowLimit,
                                 string datasource,string conditionSourceType)
        {
            SiteId = siteId;
            SystemId = systemId;
            AssetId = assetId;
            AssetSubTypeId = assetSubTypeId;
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            StuiId = stuidId;
            StuiName = stuiName;
            StuiTypeId = stuiTypeId;
            StuiTypeName = stuiTypeName;
            DisplayName = displayName;
            RelatedMeasurementId = relatedMeasurementId;
            MeasurementPerformancePct = measurementPerformancePct;
            MeasurementPerformanceColor = measurementPerformanceColor;
            MeasurementHighLimit = measurementHighLimit;
            MeasurementLowLimit = measurementLowLimit;
            Datasource = datasource;
            ConditionSourceType = conditionSourceType;          
        }

        /// <summary>
        /// Sets DagId and MeasurementKey, which feeds DisplayId, but leaves DisplayName and
        /// ConditionSourceType null.
        /// </summary>
        public WqcPerformanceMeasurement(long? dagId, long? siteId, long? systemId, long assetId, int assetSubTypeId, long? measurementId, long? measurementKey,
                                 string measurementName, long? stuidId, string stuiName, long? stuiTypeId, string stuiTypeName, long? relatedMeasurementId, double? measurementPerformancePct,
                                 string measurementPerformanceColor, double? measurementHighLimit, double? measurementLowLimit,
                                 string datasource)
        {
            DagId = dagId;
            SiteId = siteId;
            SystemId = systemId;
            AssetId = assetId;
            AssetSubTypeId = assetSubTypeId;
            MeasurementId = measurementId;
            MeasurementKey = measurementKey;
            MeasurementName = measurementName;
            StuiId = stuidId;
            StuiName = stuiName;
            StuiTypeId = stuiTypeId;
            StuiTypeName = stuiTypeName;
            RelatedMeasurementId = relatedMeasurementId;
            MeasurementPerformancePct = measurementPerformancePct;
            MeasurementPerformanceColor = measurementPerformanceColor;
            MeasurementHighLimit = measurementHighLimit;
            MeasurementLowLimit = measurementLowLimit;
            Datasource = datasource;
        }
    }
}
