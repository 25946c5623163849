using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;

namespace Bratero.Modeling.UnitOperation.OTO
{
    /// <summary>
    /// Represents an OTO performance metric result
    /// </summary>
    public class OTOPerformanceMetricResult
    {
        #region Constants
        /// <summary>
        /// NaN never equals itself, so callers must test for it with double.IsNaN, not ==.
        /// </summary>
        public const double INVALID_RESULT_VALUE = Double.NaN;
        #endregion
        #region Properties
        /// <summary>
        /// Gets the Metric Category.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public OTOMetricCategory MetricCategory { get; internal set; }
        /// <summary>
        /// Gets the Metric Name.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        public string MetricName { get; internal set; }
        /// <summary>
        /// Gets the ModelID
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        public OTOMetricModelID ModelID { get; internal set; }
        /// <summary>
        /// Gets the metric result color
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public MetricColor ResultColor { get; internal set; }
        /// <summary>
        /// Gets the recommendation for the result.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        public string Recommendation { get; internal set; }
        /// <summary>
        /// Gets the metric result value (may be a aggregated string of values).
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        public object ResultValue { get; internal set; }
        /// <summary>
        /// Gets the scaled result value.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        public double ScaledResultValue { get; internal set; }
        #endregion

        #region Constructor
        /// <summary>
        /// The OTOPerformanceMetricResult
        /// </summary>
        /// <param name="pmCategory">The pmId<see cref="OTOMetricCategory"/></param>
        /// <param name="pmName">The pmName<see cref="string"/></param>
        /// <param name="resultVal">The resultVal<see cref="object"/></param>
        /// <param name="recommendation">The recommendation<see cref="string"/></param>
        /// <param name="scaledResult">The scaledResult<see cref="double"/></param>
        /// <param name="resultColor">The resultColor<see cref="MetricColor"/></param>
        public OTOPerformanceMetricResult(OTOMetricCategory pmCategory, string pmName, OTOMetricModelID modelID, MetricColor resultColor, string recommendation, object resultVal, double scaledResult)
        {
            this.MetricCategory = pmCategory;
            this.MetricName = pmName;
            this.ModelID = modelID;
            this.ResultColor = resultColor;
            this.Recommendation = recommendation;
            this.ResultValue = resultVal;
            this.ScaledResultValue = scaledResult;
        }

        /// <summary>
        /// The OTOPerformanceMetricResult
        /// </summary>
        public OTOPerformanceMetricResult() { }
        

        /// <summary>
        /// The OTOPerformanceMetricResult
        /// </summary>
        /// <param name="pmCategory">The pmId<see cref="OTOMetricCategory"/></param>
        /// <param name="pmName">The pmName<see cref="string"/></param>
        /// <param name="defaultResultVal">The ResultVal<see cref="object"/></param>
        public OTOPerformanceMetricResult(OTOMetricCategory pmCategory, string pmName, OTOMetricModelID modelID, object defaultResultVal)
        {
            // This constructor always produces an invalid, gray result with the given display
            // value.
            this.MetricCategory = pmCategory;
            this.MetricName = pmName;
            this.ModelID = modelID;
            SetInvalidResult(defaultResultVal);
        }

        /// <summary>
        /// Sets the result to be equal to some invalid value.
        /// Also sets the color to gray.
        /// </summary>
        /// <param name="defaultResultVal"></param>
        public void SetInvalidResult(object defaultResultVal)
        {
            // The scaled value becomes NaN, while ResultValue keeps the supplied placeholder for
            // display.
            this.ResultColor = MetricColor.Gray;
            this.ResultValue = defaultResultVal;
            this.ScaledResultValue = OTOPerformanceMetricResult.INVALID_RESULT_VALUE;
        }

        #endregion
    }
}
