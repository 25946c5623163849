/*
 * Binds alarm data records from JSON or XML under the root element set_alarms, keeping every field
 * as a string.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    [XmlRootAttribute("set_alarms")]
    public class AlarmSetting
    {
        /// <summary>
        /// Each list item is written as its own data element, with no wrapping element around the
        /// list.
        /// </summary>
        [JsonProperty("data")]
        [XmlElement("data")]
        public List<AlarmsData> Data { get; set; }
    }

    public class AlarmsData
    {
        public string id { get; set; }

        public string name { get; set; }

        /// <summary>
        /// A null units value is written as an element marked xsi:nil instead of being left out,
        /// unlike the other fields.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string units { get; set; }

        public string min { get; set; }

        public string max { get; set; }

        public string chng { get; set; }

        public string type { get; set; }

        public string fmt { get; set; }

        public string siunits { get; set; }

        public string value { get; set; }
    }
}
