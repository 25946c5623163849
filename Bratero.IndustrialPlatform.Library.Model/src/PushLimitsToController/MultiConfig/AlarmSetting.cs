/*
 * Shapes a set_alarms document as a list of AlarmsData entries, for both XML and JSON.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig
{
    /// <summary>
    /// These properties carry no attributes, so both serializers use the lowercase property names
    /// exactly as written.
    /// </summary>
    public class AlarmsData
    {
        public string id { get; set; }

        public string name { get; set; }

        public string min { get; set; }

        public string max { get; set; }

        public string chng { get; set; }

        public string type { get; set; }

        public string fmt { get; set; }

        public string siunits { get; set; }

        public string value { get; set; }
    }

    [XmlRoot("set_alarms")]
    public class AlarmSetting
    {
        /// <summary>
        /// XmlElement on a list makes XmlSerializer write each entry as a repeated data element
        /// directly under set_alarms, with no wrapping element.
        /// </summary>
        [JsonProperty("data")]
        [XmlElement("data")]
        public List<AlarmsData> Data { get; set; }
    }
}
