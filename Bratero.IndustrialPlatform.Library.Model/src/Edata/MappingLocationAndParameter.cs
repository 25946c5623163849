using Bratero.CorePlatform.Library.Base.TimeSeries;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;
using Bratero.IndustrialPlatform.Library.Model.DataVisualization;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Edata
{
    /// <summary>
    /// Describes one mapping location and measurement pair, with its units and summary values for a
    /// graph.
    /// </summary>
    public class MappingLocationAndParameter
    {
        /// <summary>
        /// ContextPoint ID for the mapping location. (Required) Located in the MappingLocationMap.MappingLocationCpId table
        /// </summary>
        public long MappingLocationCpId { get; set; }

        /// <summary>
        /// Composite of the ContextPoint Ids for the Link to Graphics (Required)
        /// </summary>
        public string? MappingLocationNameCpId { get; set; }


        /// <summary>
        /// Name of ContextPoint Asset for the ContextPoint (Required)
        /// </summary>
        public string? AssetName { get; set; }

        /// <summary>
        /// In BRATERO construct it takes the ContextPoint name when Measurement is a child of the ContextPoint
        /// </summary>
        public string? ChildName { get; set; }

        /// <summary>
        /// Name of the MappingLocation (Required)
        /// </summary>
        public string? MappingLocationName { get; set; }

        /// <summary>
        /// Detailed material identifier (Required)
        /// </summary>
        public string? MappingLocationType { get; set; }

        /// <summary>
        /// Set only by the last constructor; the others leave it at zero.
        /// </summary>
        public short OriginType { get; set; }

        /// <summary>
        /// MeasurementIdTypeIdStuiId (Required)
        /// </summary>
        [JsonProperty("MeasurementIdStuiTypeIdStuiId")]
        public string? MeasurementIdStuiTypeIdStuiIdSource { get; set; }

        /// <summary>
        /// Name of the measurement (Required)
        /// </summary>
        public string? MeasurementName { get; set; }

        /// <summary>
        /// Name of the measurement source (Required)
        /// </summary>
        public string? MeasurementSource { get; set; }

        /// <summary>
        /// JsonIgnore keeps this and the marked members below out of Newtonsoft serialization, so
        /// they never reach clients.
        /// </summary>
        [JsonIgnore]
        /// <summary>
        /// Mapping Need to set from the PropertyBag. Required
        /// </summary>
        public long ToMeasurementInstanceId { get; set; }

        [JsonIgnore]

        /// <summary>
        /// The FromMeasurementInstanceId when the origin of the multiple parent MappingLocations is a multiplex parent. Required
        /// </summary>
        public long FromMeasurementInstanceId { get; set; }

        [JsonIgnore]
        /// <summary>
        /// Unit Usage Id for this measurement Sql Source to construct report: PropertyBag . Required
        /// </summary>
        public int UnitUsageId { get; set; }

        [JsonIgnore]
        /// <summary>
        /// PropertyBag Setting:  Contextpoint Measurement overrides the Default Measurement behavior for labels, units, and uomts (Required)
        /// </summary>
        public string? Units { get; set; }

        [JsonIgnore]
        /// <summary>
        /// PropertyBag Setting:  UnitLabel is the Unit Label (Required)
        /// </summary>
        public string? UnitLabel { get; set; }

        [JsonIgnore]
        /// <summary>
        /// PropertyBag Setting: Position of unitLabel (Required)
        /// </summary>
        public int UnitLabelPositionTypeId { get; set; }

        [JsonIgnore]
        /// <summary>
        /// PropertyBag Setting: Sub Unit Is the Default Sub Unit or MeasurementContext.UnitUom.  Tells ShellPortal to not display , ,
        /// </summary>
        public string? SubUnit { get; set; }

        [JsonIgnore]
        public string? StuiName { get; set; }

        [JsonIgnore]
        public int DefaultSubUnit { get; set; }

        /// <summary>
        /// Private setter; only the constructors can assign it, so other paths leave it zero.
        /// </summary>
        [JsonIgnore]
        /// <summary>
        /// To Contextpoint of MappingLocationMeasurement (Required)
        /// </summary>
        public long ToContextPointId { get; private set; }


        /// <summary>
        /// Serialized, unlike the neighbouring unit fields, so the client can see this flag.
        /// </summary>
        public bool IsSubUnitOverridenByContextPointMeasurement { get; set; } = false; //THIS PROPERTY IS NECESSARY 


        /// <summary>
        /// Site System (Required)
        /// </summary>
        [JsonIgnore]
        public string? SystemName { get; set; }



        /// <summary>
        /// In BRATERO construct it takes the ChildName when the Measurement is a child of the Child Name ContextPoint
        /// </summary>
        [JsonIgnore]
        public string? ChildResourceName { get; set; }

        /// <summary>
        /// Serialized to clients even though the related names around it are ignored.
        /// </summary>
        public int ContextPointSubTypeId { get; set; }

        [JsonIgnore]
        public string? DisplayName { get; set; }

        /// <summary>
        /// Int flag rather than bool; zero is the default.
        /// </summary>
        [JsonIgnore]
        public int UseDisplayName { get; set; } = 0;

        [JsonIgnore]
        public string? MeasurementResourceName { get; set; }


        [JsonIgnore]
        public string? StuiResourceName { get; set; }


        [JsonIgnore]
        public double? LowLowLimit { get; set; }

        [JsonIgnore]
        public double? HighHighLimit { get; set; }

        //Using this particular name allows JSON deserialization to work out of the box, otherwise we would need to do a custom implementation 
        public double? LowerLimit { get; set; }

        /// <summary>
        /// Summary statistics stay null when no readings were aggregated.
        /// </summary>
        public double? HigherLimit { get; set; }

        public int? Count { get; set; }

        public double? MinValue { get; set; }

        public double? MaxValue { get; set; }
        public double? AverageValue { get; set; }

        /// <summary>
        /// Pairs of bucket label and count; a count may be null.
        /// </summary>
        public List<KeyValuePair<string, int?>>? ValueDistribution { get; set; }



        /// <summary>
        /// The List of unit conversion available to the user does not populate when service is called.
        /// </summary>
        public List<MeasurementUnit> AvailableMeasurementUnits { get; set; } = [];

        /// <summary>
        /// Starts empty so callers can append points without a null check.
        /// </summary>
        public List<TemporalDatum> TemporalDatum { get; set; } = [];
        public MeasurementInstanceAnnotation? MeasurementInstanceAnnotation { get; set; }
        public MappingLocationAndParameter()
        {


        }

        /// <summary>
        /// Ids, names, measurement key and units are assigned; the other members keep their
        /// defaults.
        /// </summary>
        public MappingLocationAndParameter(long mappingLocationCpId, string? mappingLocationNameCpId, string? mappingLocationName, string? mappingLocationType, string? measurementIdStuiTypeIdStuiIdSource, string? parameterName, long toMeasurementInstanceId, int unitUsageId, string? units, string? unitLabel, int unitLabelPositionTypeId, string? subUnit, int defaultSubUnit)
        {
            MappingLocationCpId = mappingLocationCpId;
            MappingLocationNameCpId = mappingLocationNameCpId;
            MappingLocationName = mappingLocationName;
            MappingLocationType = mappingLocationType;
            MeasurementIdStuiTypeIdStuiIdSource = measurementIdStuiTypeIdStuiIdSource;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            UnitUsageId = unitUsageId;
            Units = units;
            UnitLabel = unitLabel;
            UnitLabelPositionTypeId = unitLabelPositionTypeId;
            SubUnit = subUnit;
            DefaultSubUnit = defaultSubUnit;
        }

        /// <summary>
        /// Names, display fields, ids, units and ToContextPointId are assigned; limits keep
        /// defaults.
        /// </summary>
        public MappingLocationAndParameter(long mappingLocationCpId, string? mappingLocationNameCpId, string? assetName, string? childName, string? childResourceName, string? mappingLocationName, string? mappingLocationType, string? measurementIdStuiTypeIdStuiIdSource, string? displayName, int useDisplayName, string? measurementName, string? measurementResourceName, string? parameterName, long toMeasurementInstanceId, int unitUsageId, string? units, string? unitLabel, int unitLabelPositionTypeId, string? subUnit, int defaultSubUnit, string? measurementSource, long toContextPointId, string? stuiName, string? stuiResourceName)
            : this(mappingLocationCpId, mappingLocationNameCpId, mappingLocationName, mappingLocationType, measurementIdStuiTypeIdStuiIdSource, parameterName, toMeasurementInstanceId, unitUsageId, units, unitLabel, unitLabelPositionTypeId, subUnit, defaultSubUnit)
        {
            MeasurementSource = measurementSource;
            ToContextPointId = toContextPointId;
            StuiName = stuiName;
            AssetName = assetName;
            ChildName = childName;
            ChildResourceName = childResourceName;
            DisplayName = displayName;
            UseDisplayName = useDisplayName;
            MeasurementName = measurementName;
            MeasurementResourceName = measurementResourceName;
            StuiResourceName = stuiResourceName;
        }

        /// <summary>
        /// Like the previous overload but also sets system name and subtype.
        /// </summary>
        public MappingLocationAndParameter(long mappingLocationCpId, string? mappingLocationNameCpId, string? systemName, string? assetName, string? childName, string? childResourceName, int contextPointSubTypeId, string? mappingLocationName, string? mappingLocationType, string? measurementIdStuiTypeIdStuiIdSource, string? displayName, int useDisplayName, string? measurementName, string? measurementResourceName, string? parameterName, long toMeasurementInstanceId, int unitUsageId, string? units, string? unitLabel, int unitLabelPositionTypeId, string? subUnit, int defaultSubUnit, string? measurementSource, long toContextPointId, string? stuiName, string? stuiResourceName)
            : this(mappingLocationCpId, mappingLocationNameCpId, assetName, childName, childResourceName, mappingLocationName, mappingLocationType, measurementIdStuiTypeIdStuiIdSource, displayName, useDisplayName, measurementName, measurementResourceName, parameterName, toMeasurementInstanceId, unitUsageId, units, unitLabel, unitLabelPositionTypeId, subUnit, defaultSubUnit, measurementSource, toContextPointId, stuiName, stuiResourceName)
        {
            SystemName = systemName;
            ContextPointSubTypeId = contextPointSubTypeId;
        }

        /// <summary>
        /// The only overload that sets FromMeasurementInstanceId and OriginType. Note
        /// measurementResourceName precedes measurementName in this signature.
        /// </summary>
        public MappingLocationAndParameter(long mappingLocationCpId, string? mappingLocationNameCpId, string? systemName, string? assetName, string? childName, string? childResourceName, int contextPointSubTypeId, string? mappingLocationName, string? mappingLocationType, string? measurementIdStuiTypeIdStuiIdSource, string? displayName, int useDisplayName, string? measurementResourceName, string? measurementName, long fromMeasurementInstanceId, long toMeasurementInstanceId, int unitUsageId, string? units, string? unitLabel, int unitLabelPositionTypeId, string? subUnit, int defaultSubUnit, string? measurementSource, long toContextPointId, string? stuiName, string? stuiResourceName, short originType)
        {
            MappingLocationCpId = mappingLocationCpId;
            MappingLocationNameCpId = mappingLocationNameCpId;
            MappingLocationType = mappingLocationType;
            MappingLocationName = mappingLocationName;
            MeasurementIdStuiTypeIdStuiIdSource = measurementIdStuiTypeIdStuiIdSource;

            MeasurementName = measurementName;
            MeasurementSource = measurementSource;

            UnitUsageId = unitUsageId;
            Units = units;
            UnitLabel = unitLabel;
            UnitLabelPositionTypeId = unitLabelPositionTypeId;
            SubUnit = subUnit;

            DefaultSubUnit = defaultSubUnit;
            ToContextPointId = toContextPointId;

            SystemName = systemName;
            AssetName = assetName;
            ChildName = childName;
            ChildResourceName = childResourceName;
            ContextPointSubTypeId = contextPointSubTypeId;
            DisplayName = displayName;
            UseDisplayName = useDisplayName;
            // MeasurementName is assigned twice with the same value; the second write has no
            // effect.
            MeasurementName = measurementName;
            MeasurementResourceName = measurementResourceName;
            StuiName = stuiName;
            StuiResourceName = stuiResourceName;

            ToMeasurementInstanceId = toMeasurementInstanceId;
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            OriginType = originType;
        }

    }
}
