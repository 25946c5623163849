/*
 * Models manual control entries for both XmlSerializer and Json.NET. The root element
 * manualcontrols holds repeated data elements with no wrapper, each a ManualControlData with its
 * own element and key names. ManualControlData is a public field rather than a property, which
 * both serializers still handle because it is public.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    [XmlRoot("manualcontrols")]
    public class NxcManualControl
    {
        [XmlElement("data")]
        [JsonProperty("data")]
        [JsonConverter(typeof(SingleOrArrayConverter<ManualControlData>))]
        public List<ManualControlData> ManualControlData;
    }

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

        /// <summary>
        /// Both the XML element and the JSON key name map to relayName, so renaming the property
        /// leaves the serialized name unchanged.
        /// </summary>
        [XmlElement("name")]
        [JsonProperty("name")]
        public string relayName { get; set; }
    }
}
