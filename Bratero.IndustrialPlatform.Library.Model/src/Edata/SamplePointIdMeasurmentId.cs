using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.Edata
{
    /// <summary>
    /// Used to hold a combination of a Site Context Point Id, and a list of Sample Point Ids and a list of Measurment Ids.
    /// </summary>
    public class SamplePointIdMeasurmentId
    {
        /// <summary>
        /// Gets or sets the site cp identifier.
        /// </summary>
        /// <value>
        /// The site cp identifier.
        /// </value>
        public long SiteCpId { get; set; }

        /// <summary>
        /// Gets or sets the sample point ids.
        /// </summary>
        /// <value>
        /// The sample point ids.
        /// </value>
        public List<long> SamplePointIds { get; set; } = new List<long>();

        /// <summary>
        /// Gets or sets the measurement ids.
        /// </summary>
        /// <value>
        /// The measurement ids.
        /// </value>
        public List<long> MeasurementIds { get; set; } = new List<long>();

        /// <summary>
        /// Gets or sets the measurement identifier stui type identifier stui ids.
        /// </summary>
        /// <value>
        /// The measurement identifier stui type identifier stui ids.
        /// </value>
        [JsonProperty("MeasurementIdStuiTypeIdStuiIds")]
        public List<string> MeasurementIdStuiTypeIdStuiIdSources { get; set; } = new List<string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="SamplePointIdMeasurmentId"/> class.
        /// </summary>
        public SamplePointIdMeasurmentId()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SamplePointIdMeasurmentId"/> class.
        /// </summary>
        /// <param name="samplePointIds">The sample point ids.</param>
        /// <param name="measurementIds">The measurement ids.</param>
        public SamplePointIdMeasurmentId(List<long> samplePointIds, List<long> measurementIds)
        {
            // The caller's lists are stored as they are, not copied, so later changes to them show
            // through. A null argument replaces the empty list the field initializer created.
            SamplePointIds = samplePointIds;
            MeasurementIds = measurementIds;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SamplePointIdMeasurmentId"/> class.
        /// </summary>
        /// <param name="samplePointIds">The sample point ids.</param>
        /// <param name="measurementIdStuiTypeIdStuiIdSources">The measurement identifier stui type identifier stui ids.</param>
        public SamplePointIdMeasurmentId(List<long> samplePointIds, List<string> measurementIdStuiTypeIdStuiIdSources)
        {
            // MeasurementIds keeps its empty initial list in this overload. In JSON this list is
            // named MeasurementIdStuiTypeIdStuiIds, not by its property name.
            SamplePointIds = samplePointIds;
            MeasurementIdStuiTypeIdStuiIdSources = measurementIdStuiTypeIdStuiIdSources;
        }
    }
}
