using System.Linq;
using Newtonsoft.Json;
using Bratero.CybeDor.Azure.Core.Library.Base.Identity;
using Bratero.CybeDor.Azure.Core.Library;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// This class is projected from network bytes to generate the measurement data model while cooking raw
    /// messages. After the raw messages are delivered to Cloud OS, each measurement tag, which was described in
    /// the packet header table, will be populated as a collection of this class and packed to the Cooked payload.
    /// </summary>
    public class CookedMeasurement
    {
        /// <summary>
        /// The unique measurement id, which would be the primary key to the measurement map and mapped to the channel
        /// specified in the network bytes.
        /// The measurement Id would be be 1-based. e.g. If there are 3 measurement tags/chanells, the 
        /// id will be 1, 2 and 3 for those based on the wire protocol
        /// </summary>
        [JsonIgnore]
        [JsonProperty("id")]
        public long MeasurementId { get; set; }

        /// <summary>
        /// The tag name of the measurement which is retreived from the measurement map
        /// based on the measurement (channel) Id
        /// </summary>
        [JsonProperty("tag")]
        public string TagName { get; set; }

        /// <summary>
        /// The numeric value of the measurement (if the measurement type is a numeric value)
        /// </summary>
        [JsonProperty("v")]
        public double? NumericValue { get; set; }

        /// <summary>
        /// if calculated, original value from input port before applying HW scale factor
        /// </summary>
        [JsonProperty("uncalc")]
        public double? UnscaledValue { get; set; }

        /// <summary>
        /// if calculated, this value represents number of parts per million by volume
        /// </summary>
        [JsonProperty("calc")]
        public double? ScaledValue { get; set; }

        /// <summary>
        /// The text value of the measurement (if the measurement type is normally a numeric value, but 
        /// it has a string state assigned for a special condition)
        /// </summary>
        [JsonProperty("t")]
        public string TextValue { get; set; }

        /// <summary>
        /// Parameterless constructor for JSON deserialization.
        /// </summary>
        public CookedMeasurement()
        {
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="copyFrom"></param>
        public CookedMeasurement(CookedMeasurement copyFrom)
        {
            // copyFrom must not be null. UnscaledValue and ScaledValue are not copied and stay
            // null.
            this.UpdateThisFrom(copyFrom);
        }

        /// <summary>
        /// Numeric form; TextValue stays null.
        /// </summary>
        public CookedMeasurement(long measurementId, double value)
        {
            MeasurementId = measurementId;
            NumericValue = value;
        }

        public CookedMeasurement(long measurementId, string tagName, double value)
        {
            MeasurementId = measurementId;
            TagName = tagName;
            NumericValue = value;
        }

        /// <summary>
        /// Text form; NumericValue stays null.
        /// </summary>
        public CookedMeasurement(long measurementId, string value)
        {
            MeasurementId = measurementId;
            TextValue = value;
        }

        public CookedMeasurement(long measurementId, string tagName, string value)
        {
            MeasurementId = measurementId;
            TagName = tagName;
            TextValue = value;
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="measurementToCopyFrom"></param>
        public void UpdateThisFrom(CookedMeasurement measurementToCopyFrom)
        {
            // Overwrites four fields. UnscaledValue and ScaledValue keep their current values, so
            // the object can end up mixing values from two measurements.
            MeasurementId = measurementToCopyFrom.MeasurementId;
            TagName = measurementToCopyFrom.TagName;
            NumericValue = measurementToCopyFrom.NumericValue;
            TextValue = measurementToCopyFrom.TextValue;
        }
    }
}
