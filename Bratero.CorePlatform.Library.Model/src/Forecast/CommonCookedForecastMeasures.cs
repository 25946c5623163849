/*
 * Defines a forecast document that extends the common cooked telemetry base with an id, a
 * partition value, the time the forecast was made, and a list of forecasted measures. Each measure
 * carries its identifiers, tag and display name, accuracy, confidence and interval, plus a time
 * series of values.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Forecast
{
    /// <summary>
    /// Under DataContract serialization only the members marked DataMember are written or read.
    /// </summary>
    [DataContract]
    public class CommonCookedForecastMeasures : CommonCookedBase
    {
        [DataMember]
        public string? id { get; set; }

        [DataMember]
        public long PartitionBy { get; set; }

        [DataMember]
        public System.DateTime ForecastAsOf { get; set; }

        [DataMember]
        public List<ForecastMeasure> ForecastMeasures { get; set; }
    }

    [DataContract]
    public class ForecastMeasure
    {
        [DataMember]
        public long MeasurementInstanceId { get; set; }

        [DataMember]
        public int MeasureId { get; set; }

        [DataMember]
        public int? StuiTypeId { get; set; }

        [DataMember]
        public int? StuiId { get; set; }

        [DataMember]
        public string Tag { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public int Instance { get; set; }

        /// <summary>
        /// One entry per forecast point; each entry pairs a date with a numeric value and optional
        /// text.
        /// </summary>
        [DataMember]
        public List<ForecastMeasureValue> ForecastMeasureValues { get; set; }

        [DataMember]
        public Base.Forecast.Accuracy Accuracy { get; set; }

        [DataMember]
        public Base.Forecast.Confidence Confidence { get; set; }

        [DataMember]
        public Interval.Interval Interval { get; set; }
    }

    [DataContract]
    public class ForecastMeasureValue
    {
        [DataMember]
        public DateTime MeasureDate { get; set; }

        [DataMember]
        public double Value { get; set; }

        /// <summary>
        /// Nullable, so a point may carry only its numeric value.
        /// </summary>
        [DataMember]
        public string? ValueText { get; set; }
    }
}
