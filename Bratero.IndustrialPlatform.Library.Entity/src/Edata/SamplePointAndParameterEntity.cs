using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Entity.Edata
{
    /// <summary>
    /// One sample point paired with one measured parameter and its unit settings.
    /// </summary>
    public class SamplePointAndParameterEntity
    {
        /// <summary>
        /// data source cp id
        /// </summary>
        public long DataSourceCpId { get; set; }

        /// <summary>
        /// Sample point name cp id
        /// </summary>
        public string SamplePointNameCpId { get; set; }

        /// <summary>
        /// Sample point name
        /// </summary>
        public string SamplePointName { get; set; }

        /// <summary>
        /// Sample point type
        /// </summary>
        public string SamplePointType { get; set; }

        /// <summary>
        /// Measurement id STUI type id STUI id
        /// </summary>
        [JsonProperty("MeasurementIdStuiTypeIdStuiId")]
        public string MeasurementIdStuiTypeIdStuiIdSource { get; set; }

        /// <summary>
        /// Parameter name
        /// </summary>
        public string ParameterName { get; set; }

        /// <summary>
        /// Measurement source
        /// </summary>
        public string MeasurementSource { get; set; }

        /// <summary>
        /// From measurement instance id
        /// </summary>
        public long FromMeasurementInstanceId { get; set; }

        /// <summary>
        /// Unit usage id
        /// </summary>

        public int UnitUsageId { get; set; }

        /// <summary>
        /// Units
        /// </summary>
        public string Units { get; set; }

        /// <summary>
        /// Unit label
        /// </summary>
        public string UnitLabel { get; set; }

        /// <summary>
        /// Unit label position type
        /// </summary>
        public int UnitLabelPositionTypeId { get; set; }

        /// <summary>
        /// Sub unit
        /// </summary>
        public string SubUnit { get; set; }

        /// <summary>
        /// Stui name
        /// </summary>
        public string StuiName { get; set; }

        /// <summary>
        /// Default sub unit
        /// </summary>
        public int DefaultSubUnit { get; set; }

        /// <summary>
        /// To context point ID
        /// </summary>
        [JsonProperty]
        public long ToContextPointId { get; private set; }

        /// <summary>
        /// Is sub unit overriden by context point measurement
        /// </summary>
        public bool IsSubUnitOverridenByContextPointMeasurement { get; set; }

        /// <summary>
        /// Parameterless constructor for serializers. The reference-type members start as null even
        /// though they are declared non-nullable.
        /// </summary>
        public SamplePointAndParameterEntity()
        {
        }

        /// <summary>
        /// Shorter form: MeasurementSource and StuiName stay null, and ToContextPointId stays 0.
        /// </summary>
        public SamplePointAndParameterEntity(long dataSourceCpId, string samplePointNameCpId, string samplePointName, string samplePointType, string measurementIdStuiTypeIdStuiIdSource, string parameterName,
                long fromMeasurementInstanceId, int unitUsageId, string units, string unitLabel, int unitLabelPositionTypeId, string subUnit,
                int defaultSubUnit)
        {
            DataSourceCpId = dataSourceCpId;
            SamplePointNameCpId = samplePointNameCpId;
            SamplePointName = samplePointName;
            SamplePointType = samplePointType;
            // Kept exactly as passed. The combined key is not split into its parts here.
            MeasurementIdStuiTypeIdStuiIdSource = measurementIdStuiTypeIdStuiIdSource;
            ParameterName = parameterName;
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            UnitUsageId = unitUsageId;
            Units = units;
            UnitLabel = unitLabel;
            UnitLabelPositionTypeId = unitLabelPositionTypeId;
            SubUnit = subUnit;
            DefaultSubUnit = defaultSubUnit;
        }

        /// <summary>
        /// Full form that adds the measurement source, the target context point and the STUI name.
        /// This is the only constructor that sets ToContextPointId.
        /// </summary>
        public SamplePointAndParameterEntity(long dataSourceCpId, string samplePointNameCpId, string samplePointName, string samplePointType, string measurementIdStuiTypeIdStuiIdSource, string parameterName,
            long fromMeasurementInstanceId, int unitUsageId, string units, string unitLabel, int unitLabelPositionTypeId, string subUnit, int defaultSubUnit, string measurementSource, long toContextPointId, string stuiName)
        {
            DataSourceCpId = dataSourceCpId;
            SamplePointNameCpId = samplePointNameCpId;
            SamplePointName = samplePointName;
            SamplePointType = samplePointType;
            MeasurementIdStuiTypeIdStuiIdSource = measurementIdStuiTypeIdStuiIdSource;
            ParameterName = parameterName;
            MeasurementSource = measurementSource;
            FromMeasurementInstanceId = fromMeasurementInstanceId;
            UnitUsageId = unitUsageId;
            Units = units;
            UnitLabel = unitLabel;
            UnitLabelPositionTypeId = unitLabelPositionTypeId;
            SubUnit = subUnit;
            DefaultSubUnit = defaultSubUnit;
            // This is the only place in the class that assigns this property, because its setter
            // is private.
            ToContextPointId = toContextPointId;
            StuiName = stuiName;
        }
    }
}
