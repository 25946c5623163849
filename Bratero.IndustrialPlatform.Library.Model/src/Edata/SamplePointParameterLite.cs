using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.Edata
{
    /// <summary>
    /// Represents a lite sample point parameter.
    /// </summary>
    public class SamplePointParameterLite
    {
        /// <summary>
        /// Gets or sets the datasource cp identifier.
        /// </summary>
        /// <value>
        /// The datasource cp identifier.
        /// </value>
        public long DatasourceCpId { get; set; }

        /// <summary>
        /// Gets or sets the sample point name cp identifier.
        /// </summary>
        /// <value>
        /// The sample point name cp identifier.
        /// </value>
        public string SamplePointNameCpId { get; set; }

        /// <summary>
        /// Gets or sets the name of the sample point.
        /// </summary>
        /// <value>
        /// The name of the sample point.
        /// </value>
        public string SamplePointName { get; set; }

        /// <summary>
        /// Gets or sets the type of the sample point.
        /// </summary>
        /// <value>
        /// The type of the sample point.
        /// </value>
        public string SamplePointType { get; set; }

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
        /// Gets or sets the name of the stui.
        /// </summary>
        /// <value>
        /// The name of the stui.
        /// </value>
        [JsonIgnore]
        public string StuiName { get; set; }

        /// <summary>
        /// Gets or sets the name of the stui resource.
        /// </summary>
        /// <value>
        /// The name of the stui resource.
        /// </value>
        [JsonIgnore]
        public string StuiResourceName { get; set; }

        /// <summary>
        /// Gets or sets the name of the parameter.
        /// </summary>
        /// <value>
        /// The name of the parameter.
        /// </value>
        public string ParameterName { get; set; }

        /// <summary>
        /// Gets or sets the measurement identifier stui type identifier stui identifier.
        /// </summary>
        /// <value>
        /// The measurement identifier stui type identifier stui identifier.
        /// </value>
        public string MeasurementIdStuiTypeIdStuiId { get; set; }

        /// <summary>
        /// Gets or sets the measurement source.
        /// </summary>
        /// <value>
        /// The measurement source.
        /// </value>
        public string MeasurementSource { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SamplePointParameterLite"/> class.
        /// </summary>
        public SamplePointParameterLite()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SamplePointParameterLite"/> class.
        /// </summary>
        /// <param name="datasourceCpId">The datasource cp identifier.</param>
        /// <param name="samplePointNameCpId">The sample point name cp identifier.</param>
        /// <param name="samplePointName">Name of the sample point.</param>
        /// <param name="samplePointType">Type of the sample point.</param>
        /// <param name="measurementIdStuiTypeIdStuiId">The measurement identifier stui type identifier stui identifier.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        public SamplePointParameterLite(long datasourceCpId, string samplePointNameCpId, string samplePointName, string samplePointType, string measurementIdStuiTypeIdStuiId, string parameterName)
        {
            // This short overload leaves every display and resource name null, UseDisplayName at
            // 0, and MeasurementSource null.
            DatasourceCpId = datasourceCpId;
            SamplePointNameCpId = samplePointNameCpId;
            SamplePointName = samplePointName;
            SamplePointType = samplePointType;
            MeasurementIdStuiTypeIdStuiId = measurementIdStuiTypeIdStuiId;
            ParameterName = parameterName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SamplePointParameterLite"/> class.
        /// </summary>
        /// <param name="datasourceCpId">The datasource cp identifier.</param>
        /// <param name="samplePointNameCpId">The sample point name cp identifier.</param>
        /// <param name="assetName">Name of the asset.</param>
        /// <param name="childName">Name of the child.</param>
        /// <param name="childResourceName">Name of the child resource.</param>
        /// <param name="samplePointName">Name of the sample point.</param>
        /// <param name="samplePointType">Type of the sample point.</param>
        /// <param name="measurementIdStuiTypeIdStuiId">The measurement identifier stui type identifier stui identifier.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="useDisplayName">Name of the use display.</param>
        /// <param name="measurementName">Name of the measurement.</param>
        /// <param name="measurementResourceName">Name of the measurement resource.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="stuiName">Name of the stui.</param>
        /// <param name="stuiResourceName">Name of the stui resource.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        public SamplePointParameterLite(long datasourceCpId, string samplePointNameCpId, string assetName, string childName, string childResourceName, string samplePointName, string samplePointType, string measurementIdStuiTypeIdStuiId, string displayName, int useDisplayName, string measurementName, string measurementResourceName, string measurementSource, string stuiName, string stuiResourceName, string parameterName)
        {
            // Every name that is not an identifier is JsonIgnore, so a serialized instance carries
            // only the ids, the sample point name and type, the parameter name and the measurement
            // source.
            DatasourceCpId = datasourceCpId;
            SamplePointNameCpId = samplePointNameCpId;
            AssetName = assetName;
            ChildName = childName;
            ChildResourceName = childResourceName;
            SamplePointName = samplePointName;
            SamplePointType = samplePointType;
            MeasurementIdStuiTypeIdStuiId = measurementIdStuiTypeIdStuiId;
            DisplayName = displayName;
            UseDisplayName = useDisplayName;
            MeasurementName = measurementName;
            MeasurementResourceName = measurementResourceName;
            MeasurementSource = measurementSource;
            StuiName = stuiName;
            StuiResourceName = stuiResourceName;
            ParameterName = parameterName;
        }
    }
}
