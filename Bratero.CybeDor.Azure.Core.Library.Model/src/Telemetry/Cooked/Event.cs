using System.Linq;
using Newtonsoft.Json;
using Bratero.CybeDor.Azure.Core.Library.Model.Alarms;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// This class is projected from network bytes to generate the event JSON data model
    /// </summary>
    public class Event
    {
        /// <summary>
        /// The controller's primary key id of the alarm message
        /// Or the Gateway Event's primary key id
        /// </summary>
        [JsonProperty("id")]
        public int? ControllerAlarmMessageId { get; set; }

        /// <summary>
        /// The unqiue alarm code assingned by controller companies
        /// </summary>
        [JsonProperty("code")]
        public int? Code { get; set; }
       
        /// <summary>
        /// The alarm text description supplied by either the controller company or the platform
        /// </summary>
        [JsonProperty("text")]
        public string Text { get; set; }

        /// <summary>
        /// The extra alarm information supplied by controller company
        /// </summary>
        [JsonProperty("info")]
        public string AdditionalInfo { get; set; }

        /// <summary>
        /// The next three tags are optional; the Event(code, text) constructor never sets them.
        /// </summary>
        [JsonProperty("iTag")]
        public string InputTag { get; set; }

        [JsonProperty("oTag")]
        public string OutputTag { get; set; }

        [JsonProperty("dTag")]
        public string DeviceTag { get; set; }

        /// <summary>
        /// Nullable so an absent value is left out of the JSON instead of written as 0.
        /// </summary>
        [JsonProperty("iValue")]
        public double? InputValue { get; set; }

        [JsonProperty("oValue")]
        public double? OutputValue { get; set; }

        [JsonProperty("alarmDetail")]
        public AlarmDetail AlarmDetail { get; set; }

        /// <summary>
        /// Parameterless constructor for JSON deserialization.
        /// </summary>
        public Event()
        {
        }

        public Event(string text)
        {
            Text = text;
        }

        /// <summary>
        /// Sets Code and Text only; ControllerAlarmMessageId stays null.
        /// </summary>
        public Event(int code, string text)
        {
            Code = code;
            Text = text;
        }
    }
}
