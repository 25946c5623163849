/*
 * Maps a manualcontrols document holding ManualControlData entries, for both XML and JSON.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig
{
    [XmlRoot("manualcontrols")]
    public class NxcManualControl
    {
        /// <summary>
        /// XmlElement on the list makes XmlSerializer write each entry as a repeated data element
        /// directly under manualcontrols, with no wrapper. In JSON, the data key goes through
        /// SingleOrArrayConverter.
        /// </summary>
        [XmlElement("data")]
        [JsonProperty("data")]
        [JsonConverter(typeof(SingleOrArrayConverter<ManualControlData>))]
        public List<ManualControlData> ManualControlData;
    }

    /// <summary>
    /// XmlRoot data applies only when a single entry is serialized on its own. Keys and element
    /// names match the property names except for relayName, which maps to name.
    /// </summary>
    [XmlRoot(ElementName = "data")]
    public class ManualControlData
    {
        [XmlElement("manualid")]
        [JsonProperty("manualid")]
        public string manualId { get; set; }

        [XmlElement("manualoverridetype")]
        [JsonProperty("manualoverridetype")]
        public string manualOverrideType { get; set; }

        [XmlElement("outputtype")]
        [JsonProperty("outputtype")]
        public string outputType { get; set; }

        [XmlElement("seconds")]
        [JsonProperty("seconds")]
        public string seconds { get; set; }

        [XmlElement("outputvalue")]
        [JsonProperty("outputvalue")]
        public string outputValue { get; set; }

        [XmlElement("name")]
        [JsonProperty("name")]
        public string relayName { get; set; }
    }
}
