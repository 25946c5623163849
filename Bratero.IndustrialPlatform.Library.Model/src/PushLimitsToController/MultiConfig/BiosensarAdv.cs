/*
 * Pairs a BiosensarSetup with a Data block under the names setup and data, using the same names
 * for XML elements and JSON keys; both members are public fields, not properties.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig
{
    [XmlRoot("biosensar_adv")]
    public class BiosensarAdv
    {
        [JsonProperty("setup")]
        [XmlElement("setup")]
        public BiosensarSetup biosensarSetup;

        [XmlElement(ElementName = "data")]
        [JsonProperty("data")]
        public Data Data;
    }
}
