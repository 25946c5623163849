using Bratero.CorePlatform.Library.Base.TimeSeries;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;
using Bratero.IndustrialPlatform.Library.Entity.Edata;
using Bratero.IndustrialPlatform.Library.Model.DataVisualization;
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.Edata
{
    /// <summary>
    /// Represents a Sample Point and Parameter from Cassandra for Asset.
    /// </summary>
    public class SamplePointAndParameter : SamplePointAndParameterEntity
    {
        /// <summary>
        /// Gets or sets the name of the system.
        /// </summary>
        /// <value>
        /// The name of the system.
        /// </value>
        [JsonIgnore]
        public string SystemName { get; set; }

        /// <summary>
        /// Gets or sets the name of the asset.
        /// </summary>
        /// <value>
        /// The name of the asset.
        /// </value>
        [JsonIgnore]
        public string AssetName { get; set; }

        /// <summary>
        /// Gets or sets the name of the child.
        /// </summary>
        /// <value>
        /// The name of the child.
        /// </value>
        [JsonIgnore]
        public string ChildName { get; set; }

        /// <summary>
        /// Gets or sets the name of the child resource.
        /// </summary>
        /// <value>
        /// The name of the child resource.
        /// </value>
        [JsonIgnore]
        public string ChildResourceName { get; set; }

        /// <summary>
        /// Gets or sets the context point sub type identifier.
        /// </summary>
        /// <value>
        /// The context point sub type identifier.
        /// </value>
        public int ContextPointSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the temporal datum.
        /// </summary>
        /// <value>
        /// The temporal datum.
        /// </value>
        public List<TemporalDatum> TemporalDatum { get; set; } = new List<TemporalDatum>();

        /// <summary>
        /// Gets or sets the name of the display.
        /// </summary>
        /// <value>
        /// The name of the display.
        /// </value>
        [JsonIgnore]
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the use display name.
        /// </summary>
        /// <value>
        /// The use display name.
        /// </value>
        [JsonIgnore]
        public int UseDisplayName { get; set; }

        /// <summary>
        /// Gets or sets the name of the measurement.
        /// </summary>
        /// <value>
        /// The name of the measurement.
        /// </value>
        [JsonIgnore]
        public string MeasurementName { get; set; }

        /// <summary>
        /// Gets or sets the name of the measurement resource.
        /// </summary>
        /// <value>
        /// The name of the measurement resource.
        /// </value>
        [JsonIgnore]
        public string MeasurementResourceName { get; set; }

        /// <summary>
        /// Gets or sets the name of the stui resource.
        /// </summary>
        /// <value>
        /// The name of the stui resource.
        /// </value>
        [JsonIgnore]
        public string StuiResourceName { get; set; }

        /// <summary>
        /// Gets or sets the low low limit.
        /// </summary>
        /// <value>
        /// The low low limit.
        /// </value>
        public double? LowLowLimit { get; set; }

        /// <summary>
        /// Gets or sets the high high limit.
        /// </summary>
        /// <value>
        /// The high high limit.
        /// </value>
        public double? HighHighLimit { get; set; }

        /// <summary>
        /// Gets or sets the lower limit.
        /// </summary>
        /// <value>
        /// The lower limit.
        /// </value>
        public double? LowerLimit { get; set; }

        /// <summary>
        /// Gets or sets the higher limit.
        /// </summary>
        /// <value>
        /// The higher limit.
        /// </value>
        public double? HigherLimit { get; set; }

        /// <summary>
        /// Gets or sets the count.
        /// </summary>
        /// <value>
        /// The count.
        /// </value>
        public int? Count { get; set; }

        /// <summary>
        /// Gets or sets the minimum value.
        /// </summary>
        /// <value>
        /// The minimum value.
        /// </value>
        public double? MinValue { get; set; }

        /// <summary>
        /// Gets or sets the maximum value.
        /// </summary>
        /// <value>
        /// The maximum value.
        /// </value>
        public double? MaxValue { get; set; }

        /// <summary>
        /// Gets or sets the average value.
        /// </summary>
        /// <value>
        /// The average value.
        /// </value>
        public double? AverageValue { get; set; }

        /// <summary>
        /// Gets or sets the value distribution.
        /// </summary>
        /// <value>
        /// The value distribution.
        /// </value>
        public List<KeyValuePair<string, int?>> ValueDistribution { get; set; }

        /// <summary>
        /// Gets or sets the measurement instance annotation.
        /// </summary>
        /// <value>
        /// The measurement instance annotation.
        /// </value>
        public MeasurementInstanceAnnotation MeasurementInstanceAnnotation { get; set; }

        /// <summary>
        /// Gets or sets the to measurement instance identifier.
        /// </summary>
        /// <value>
        /// To measurement instance identifier.
        /// </value>
        public long ToMeasurementInstanceId { get; set; }

        /// <summary>
        /// Gets or sets the available measurement units.
        /// </summary>
        /// <value>
        /// The available measurement units.
        /// </value>
        public List<MeasurementUnit> AvailableMeasurementUnits { get; set; } = new List<MeasurementUnit>();

        /// <summary>
        /// Initializes a new instance of the <see cref="SamplePointAndParameter"/> class.
        /// </summary>
        public SamplePointAndParameter() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SamplePointAndParameter"/> class.
        /// </summary>
        /// <param name="dataSourceCpId">The data source cp identifier.</param>
        /// <param name="samplePointNameCpId">The sample point name cp identifier.</param>
        /// <param name="samplePointName">Name of the sample point.</param>
        /// <param name="samplePointType">Type of the sample point.</param>
        /// <param name="measurementIdStuiTypeIdStuiIdSource">The measurement identifier stui type identifier stui identifier source.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="fromMeasurementInstanceId">From measurement instance identifier.</param>
        /// <param name="unitUsageId">The unit usage identifier.</param>
        /// <param name="units">The units.</param>
        /// <param name="unitLabel">The unit label.</param>
        /// <param name="unitLabelPositionTypeId">The unit label position type identifier.</param>
        /// <param name="subUnit">The sub unit.</param>
        /// <param name="defaultSubUnit">The default sub unit.</param>
        public SamplePointAndParameter(long dataSourceCpId, string samplePointNameCpId, string samplePointName, string samplePointType, string measurementIdStuiTypeIdStuiIdSource, string parameterName, long fromMeasurementInstanceId, int unitUsageId, string units, string unitLabel, int unitLabelPositionTypeId, string subUnit, int defaultSubUnit) :
            base(dataSourceCpId, samplePointNameCpId, samplePointName, samplePointType, measurementIdStuiTypeIdStuiIdSource, parameterName, fromMeasurementInstanceId, unitUsageId, units, unitLabel, unitLabelPositionTypeId, subUnit, defaultSubUnit)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SamplePointAndParameter" /> class.
        /// </summary>
        /// <param name="dataSourceCpId">The data source cp identifier.</param>
        /// <param name="samplePointNameCpId">The sample point name cp identifier.</param>
        /// <param name="assetName">Name of the asset.</param>
        /// <param name="childName">Name of the child.</param>
        /// <param name="childResourceName">Name of the child resource.</param>
        /// <param name="samplePointName">Name of the sample point.</param>
        /// <param name="samplePointType">Type of the sample point.</param>
        /// <param name="measurementIdStuiTypeIdStuiIdSource">The measurement identifier stui type identifier stui identifier source.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="useDisplayName">Name of the use display.</param>
        /// <param name="measurementName">Name of the measurement.</param>
        /// <param name="measurementResourceName">Name of the measurement resource.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="fromMeasurementInstanceId">From measurement instance identifier.</param>
        /// <param name="unitUsageId">The unit usage identifier.</param>
        /// <param name="units">The units.</param>
        /// <param name="unitLabel">The unit label.</param>
        /// <param name="unitLabelPositionTypeId">The unit label position type identifier.</param>
        /// <param name="subUnit">The sub unit.</param>
        /// <param name="defaultSubUnit">The default sub unit.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="toContextPointId">To context point identifier.</param>
        /// <param name="stuiName">Name of the stui.</param>
        /// <param name="stuiResourceName">Name of the stui resource.</param>
        public SamplePointAndParameter(long dataSourceCpId, string samplePointNameCpId, string assetName, string childName, string childResourceName, string samplePointName, string samplePointType, string measurementIdStuiTypeIdStuiIdSource, string displayName, int useDisplayName, string measurementName, string measurementResourceName, string parameterName, long fromMeasurementInstanceId, int unitUsageId, string units, string unitLabel, int unitLabelPositionTypeId, string subUnit, int defaultSubUnit, string measurementSource, long toContextPointId, string stuiName, string stuiResourceName) :
            base(dataSourceCpId, samplePointNameCpId, samplePointName, samplePointType, measurementIdStuiTypeIdStuiIdSource, parameterName, fromMeasurementInstanceId, unitUsageId, units, unitLabel, unitLabelPositionTypeId, subUnit, defaultSubUnit, measurementSource, toContextPointId, stuiName)
        {
            // Only the base constructor receives the sample point, measurement and unit arguments;
            // this body fills in just the display-side names the base does not take. SystemName
            // and ContextPointSubTypeId stay at their defaults of null and 0, and
            // ToMeasurementInstanceId stays 0.
            AssetName = assetName;
            ChildName = childName;
            ChildResourceName = childResourceName;
            DisplayName = displayName;
            // UseDisplayName is an int rather than a bool, so callers compare it against a number.
            // Like the other names here it is marked JsonIgnore, so it never appears in serialized
            // output.
            UseDisplayName = useDisplayName;
            MeasurementName = measurementName;
            MeasurementResourceName = measurementResourceName;
            // StuiResourceName is set here, while stuiName goes only to the base constructor. The
            // two values are therefore held in different classes.
            StuiResourceName = stuiResourceName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SamplePointAndParameter"/> class.
        /// </summary>
        /// <param name="dataSourceCpId">The data source cp identifier.</param>
        /// <param name="samplePointNameCpId">The sample point name cp identifier.</param>
        /// <param name="systemName">Name of the system.</param>
        /// <param name="assetName">Name of the asset.</param>
        /// <param name="childName">Name of the child.</param>
        /// <param name="childResourceName">Name of the child resource.</param>
        /// <param name="contextPointSubTypeId">The context point sub type identifier.</param>
        /// <param name="samplePointName">Name of the sample point.</param>
        /// <param name="samplePointType">Type of the sample point.</param>
        /// <param name="measurementIdStuiTypeIdStuiIdSource">The measurement identifier stui type identifier stui identifier source.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="useDisplayName">Name of the use display.</param>
        /// <param name="measurementName">Name of the measurement.</param>
        /// <param name="measurementResourceName">Name of the measurement resource.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="fromMeasurementInstanceId">From measurement instance identifier.</param>
        /// <param name="unitUsageId">The unit usage identifier.</param>
        /// <param name="units">The units.</param>
        /// <param name="unitLabel">The unit label.</param>
        /// <param name="unitLabelPositionTypeId">The unit label position type identifier.</param>
        /// <param name="subUnit">The sub unit.</param>
        /// <param name="defaultSubUnit">The default sub unit.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="toContextPointId">To context point identifier.</param>
        /// <param name="stuiName">Name of the stui.</param>
        /// <param name="stuiResourceName">Name of the stui resource.</param>
        public SamplePointAndParameter(long dataSourceCpId, string samplePointNameCpId, string systemName, string assetName, string childName, string childResourceName, int contextPointSubTypeId, string samplePointName, string samplePointType, string measurementIdStuiTypeIdStuiIdSource, string displayName, int useDisplayName, string measurementName, string measurementResourceName, string parameterName, long fromMeasurementInstanceId, int unitUsageId, string units, string unitLabel, int unitLabelPositionTypeId, string subUnit, int defaultSubUnit, string measurementSource, long toContextPointId, string stuiName, string stuiResourceName) :
            base(dataSourceCpId, samplePointNameCpId, samplePointName, samplePointType, measurementIdStuiTypeIdStuiIdSource, parameterName, fromMeasurementInstanceId, unitUsageId, units, unitLabel, unitLabelPositionTypeId, subUnit, defaultSubUnit, measurementSource, toContextPointId, stuiName)
        {
            // This overload adds SystemName and ContextPointSubTypeId to the fields the shorter
            // overload sets. ContextPointSubTypeId is the only field in this list that is
            // serialized, because it has no JsonIgnore.
            SystemName = systemName;
            AssetName = assetName;
            ChildName = childName;
            ChildResourceName = childResourceName;
            ContextPointSubTypeId = contextPointSubTypeId;
            DisplayName = displayName;
            UseDisplayName = useDisplayName;
            MeasurementName = measurementName;
            MeasurementResourceName = measurementResourceName;
            StuiResourceName = stuiResourceName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SamplePointAndParameter"/> class.
        /// </summary>
        /// <param name="dataSourceCpId">The data source cp identifier.</param>
        /// <param name="samplePointNameCpId">The sample point name cp identifier.</param>
        /// <param name="systemName">Name of the system.</param>
        /// <param name="assetName">Name of the asset.</param>
        /// <param name="childName">Name of the child.</param>
        /// <param name="childResourceName">Name of the child resource.</param>
        /// <param name="contextPointSubTypeId">The context point sub type identifier.</param>
        /// <param name="samplePointName">Name of the sample point.</param>
        /// <param name="samplePointType">Type of the sample point.</param>
        /// <param name="measurementIdStuiTypeIdStuiIdSource">The measurement identifier stui type identifier stui identifier source.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="useDisplayName">Name of the use display.</param>
        /// <param name="measurementName">Name of the measurement.</param>
        /// <param name="measurementResourceName">Name of the measurement resource.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="fromMeasurementInstanceId">From measurement instance identifier.</param>
        /// <param name="toMeasurementInstanceId">To measurement instance identifier.</param>
        /// <param name="unitUsageId">The unit usage identifier.</param>
        /// <param name="units">The units.</param>
        /// <param name="unitLabel">The unit label.</param>
        /// <param name="unitLabelPositionTypeId">The unit label position type identifier.</param>
        /// <param name="subUnit">The sub unit.</param>
        /// <param name="defaultSubUnit">The default sub unit.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="toContextPointId">To context point identifier.</param>
        /// <param name="stuiName">Name of the stui.</param>
        /// <param name="stuiResourceName">Name of the stui resource.</param>
        public SamplePointAndParameter(long dataSourceCpId, string samplePointNameCpId, string systemName, string assetName, string childName, string childResourceName, int contextPointSubTypeId, string samplePointName, string samplePointType, string measurementIdStuiTypeIdStuiIdSource, string displayName, int useDisplayName, string measurementName, string measurementResourceName, string parameterName, long fromMeasurementInstanceId, long toMeasurementInstanceId, int unitUsageId, string units, string unitLabel, int unitLabelPositionTypeId, string subUnit, int defaultSubUnit, string measurementSource, long toContextPointId, string stuiName, string stuiResourceName) :
            base(dataSourceCpId, samplePointNameCpId, samplePointName, samplePointType, measurementIdStuiTypeIdStuiIdSource, parameterName, fromMeasurementInstanceId, unitUsageId, units, unitLabel, unitLabelPositionTypeId, subUnit, defaultSubUnit, measurementSource, toContextPointId, stuiName)
        {
            // This overload matches the previous one except that it also sets
            // ToMeasurementInstanceId. The other overloads leave that id at 0, so 0 here means no
            // target instance was supplied.
            SystemName = systemName;
            AssetName = assetName;
            ChildName = childName;
            ChildResourceName = childResourceName;
            ContextPointSubTypeId = contextPointSubTypeId;
            DisplayName = displayName;
            UseDisplayName = useDisplayName;
            MeasurementName = measurementName;
            MeasurementResourceName = measurementResourceName;
            StuiResourceName = stuiResourceName;
            // ToMeasurementInstanceId is serialized; fromMeasurementInstanceId is passed only to
            // the base constructor.
            ToMeasurementInstanceId = toMeasurementInstanceId;
        }
    }
}
