/*
 * Maps one alarm level as it appears in a controller's JSON configuration, with every setting kept
 * as a string under a short lowercase key. Each AlarmLevel can carry a list of AlarmOverride
 * entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig
{
    public class AlarmLevel
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("mode")]
        public string Mode { get; set; }

        [JsonProperty("indata")]
        public string Indata { get; set; }

        [JsonProperty("setpoint")]
        public string Setpoint { get; set; }

        [JsonProperty("ondly")]
        public string Ondly { get; set; }

        [JsonProperty("alrmon")]
        public string Alrmon { get; set; }

        [JsonProperty("priority")]
        public string Priority { get; set; }

        [JsonProperty("prmode")]
        public string Prmode { get; set; }

        [JsonProperty("alrmrly")]
        public string Alrmrly { get; set; }

        [JsonProperty("evnum")]
        public string Evnum { get; set; }

        /// <summary>
        /// The ovr key binds to Override through SingleOrArrayConverter instead of the default
        /// Newtonsoft list handling.
        /// </summary>
        [JsonProperty("ovr")]
        [JsonConverter(typeof(SingleOrArrayConverter<AlarmOverride>))]
        public List<AlarmOverride> Override { get; set; }
    }

    /// <summary>
    /// Each override holds four strings under the keys alarmid, op, act and set; no value is parsed
    /// or checked here.
    /// </summary>
    public class AlarmOverride
    {
        [JsonProperty("alarmid")]
        public string Alarmid { get; set; }

        [JsonProperty("op")]
        public string Op { get; set; }

        [JsonProperty("act")]
        public string Act { get; set; }

        [JsonProperty("set")]
        public string Set { get; set; }
    }
}
