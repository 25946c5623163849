/*
 * Carries the outcome of one performance metric: its category, name, model id, a color rating,
 * recommendation text, the raw result value and a scaled number. Json.NET serializes each property
 * and writes MetricCategory and ResultColor as enum names rather than numbers.
 */
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;
using Bratero.Modeling.Species;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Bratero.Modeling.UnitOperation.Cwo
{
    public class PerformanceMetricResult
    {
        /// <summary>
        /// Because this value is NaN, ScaledResultValue == INVALID_RESULT_VALUE is always false;
        /// use double.IsNaN to test for it.
        /// </summary>
        public const double INVALID_RESULT_VALUE = double.NaN;

        [JsonProperty]
        [JsonConverter(typeof(StringEnumConverter))]
        public MetricCategory MetricCategory { get; internal set; }
        [JsonProperty]
        public string MetricName { get; internal set; }
        [JsonProperty]
        public MetricModelID ModelID { get; internal set; }
        [JsonProperty]
        [JsonConverter(typeof(StringEnumConverter))]
        public MetricColor ResultColor { get; internal set; }
        [JsonProperty]
        public string Recommendation { get; internal set; }
        [JsonProperty]
        public object ResultValue { get; internal set; }
        [JsonProperty]
        public double ScaledResultValue { get; internal set; }

        public PerformanceMetricResult(MetricCategory pmCategory, string pmName, MetricModelID modelID, MetricColor resultColor, string recommendation, object resultVal, double scaledResult)
        {
            MetricCategory = pmCategory;
            MetricName = pmName;
            ModelID = modelID;
            ResultColor = resultColor;
            Recommendation = recommendation;
            ResultValue = resultVal;
            ScaledResultValue = scaledResult;
        }

        public PerformanceMetricResult()
        {
        }

        /// <summary>
        /// Starts the result in the invalid state, and Recommendation stays null until the metric
        /// sets it.
        /// </summary>
        public PerformanceMetricResult(MetricCategory pmCategory, string pmName, MetricModelID modelID, object defaultResultVal)
        {
            MetricCategory = pmCategory;
            MetricName = pmName;
            ModelID = modelID;

            SetInvalidResult(defaultResultVal);
        }

        /// <summary>
        /// Marks the result as unusable by setting a Gray color, a NaN scaled value and
        /// defaultResultVal as the raw value. Category, name, model id and recommendation are left
        /// as they are.
        /// </summary>
        public void SetInvalidResult(object defaultResultVal)
        {
            ResultColor = MetricColor.Gray;
            ResultValue = defaultResultVal;
            ScaledResultValue = INVALID_RESULT_VALUE;
        }
    }
}
