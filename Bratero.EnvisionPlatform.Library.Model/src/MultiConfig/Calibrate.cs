/*
 * Binds calibration entries from JSON: each entry has command and response settings, a list of
 * overrides and a list of items, all held as strings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class Calibrate
    {
        /// <summary>
        /// Read through SingleOrArrayConverter rather than Json.NET's default list handling.
        /// </summary>
        [JsonProperty("cal")]
        [JsonConverter(typeof(SingleOrArrayConverter<CalibrateCal>))]
        public List<CalibrateCal> cal { get; set; }
    }

    public class CalibrateCal
    {
        public string id { get; set; }
        public string name { get; set; }
        public string cmdnode { get; set; }
        public string cmdreg { get; set; }
        public string cmdrtype { get; set; }
        public string respnode { get; set; }
        public string respreg { get; set; }
        public string resprtype { get; set; }
        public string abort { get; set; }
        public string priority { get; set; }

        /// <summary>
        /// No JsonProperty is needed here because the property name already matches the ovr key.
        /// </summary>
        [JsonConverter(typeof(SingleOrArrayConverter<CalibrateOvr>))]
        public List<CalibrateOvr> ovr { get; set; }

        /// <summary>
        /// Unlike cal and ovr, this list has no converter, so Json.NET's default list reading
        /// applies and expects a JSON array under calitem.
        /// </summary>
        [JsonProperty("calitem")]
        public List<CalibrateCalItem> calItem { get; set; }
    }

    public class CalibrateOvr
    {
        public string op { get; set; }
        public string act { get; set; }
    }

    public class CalibrateCalItem
    {
        /// <summary>
        /// The command, link and response fields are plain strings with no checks here.
        /// </summary>
        public string id { get; set; }
        public string command { get; set; }
        public string text2 { get; set; }
        public string text3 { get; set; }
        public string icon { get; set; }
        public string sk1 { get; set; }
        public string sk2 { get; set; }
        public string link1 { get; set; }
        public string link2 { get; set; }
        public string logcode { get; set; }
        public string logtext { get; set; }
        public string response1 { get; set; }
        public string response2 { get; set; }
    }
}
