/*
 * Holds alarm levels and their overrides read from JSON, all values as strings; the C# names match
 * the JSON keys except Level and Override.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class Alarms
    {
        /// <summary>
        /// The converter attribute hands this key to SingleOrArrayConverter instead of Json.NET's
        /// default list reading.
        /// </summary>
        [JsonProperty("level")]
        [JsonConverter(typeof(SingleOrArrayConverter<AlarmLevel>))]
        public List<AlarmLevel> Level { get; set; }
    }

    public class AlarmLevel
    {
        public string id { get; set; }
        public string name { get; set; }
        public string mode { get; set; }
        public string indata { get; set; }
        public string setpoint { get; set; }
        public string ondly { get; set; }
        public string alrmon { get; set; }
        public string priority { get; set; }
        public string prmode { get; set; }
        public string alrmrly { get; set; }
        public string evnum { get; set; }

        /// <summary>
        /// Read from the ovr key through the same converter as Level.
        /// </summary>
        [JsonProperty("ovr")]
        [JsonConverter(typeof(SingleOrArrayConverter<AlarmOverride>))]
        public List<AlarmOverride> Override { get; set; }
    }

    public class AlarmOverride
    {
        public string alarmid { get; set; }
        public string op { get; set; }
        public string act { get; set; }
        public string set { get; set; }
    }
}
