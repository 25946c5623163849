/*
 * Describes interval controls as a list of IntervalControl entries under the JSON key control.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig
{
    public  class Interval
    {
        /// <summary>
        /// This list is read and written through SingleOrArrayConverter. Its C# name,
        /// IntervalControls, differs from the JSON key control, so code and payloads refer to it by
        /// different names.
        /// </summary>
        [JsonProperty("control")]
        [JsonConverter(typeof(SingleOrArrayConverter<IntervalControl>))]
        public List<IntervalControl> IntervalControls { get; set; }
    }

    /// <summary>
    /// Each entry keeps all of its settings as strings, setpoint, range, mode, priority and output
    /// among them, so no value is parsed or range-checked when it is read.
    /// </summary>
    public class IntervalControl
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("samp")]
        public string Samp { get; set; }

        [JsonProperty("meas")]
        public string Meas { get; set; }

        [JsonProperty("avmeas")]
        public string Avmeas { get; set; }

        [JsonProperty("avtim")]
        public string Avtim { get; set; }

        [JsonProperty("setpoint")]
        public string Setpoint { get; set; }

        [JsonProperty("range")]
        public string Range { get; set; }

        [JsonProperty("mode")]
        public string Mode { get; set; }

        [JsonProperty("monitor")]
        public string Monitor { get; set; }

        [JsonProperty("maxfrac")]
        public string Maxfrac { get; set; }

        [JsonProperty("minfeed")]
        public string Minfeed { get; set; }

        [JsonProperty("evnum")]
        public string Evnum { get; set; }

        [JsonProperty("priority")]
        public string Priority { get; set; }

        [JsonProperty("output")]
        public string Output { get; set; }

    }
  
}
