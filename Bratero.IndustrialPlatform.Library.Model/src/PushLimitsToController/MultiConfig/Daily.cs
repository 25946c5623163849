/*
 * Models relay timer settings. FlexDaily holds one FlexRelaySetup, which holds up to nine
 * FlexRelay schedules. Each schedule has up to twelve time and duration pairs plus nxttime and
 * nxtday, all kept as strings.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig
{
    /// <summary>
    /// The XML root is relaytimers, but setup has only a JSON name, so XmlSerializer writes it
    /// under its property name, setup.
    /// </summary>
    [XmlRoot("relaytimers")]
    public class FlexDaily
    {
        [JsonProperty("setup")]
        public FlexRelaySetup setup { get; set; }
    }

    /// <summary>
    /// Lowercase property names with no attributes become the keys as written. Each timeN is paired
    /// with durationN for N from 1 to 12, and any slot left unset stays null.
    /// </summary>
    public class FlexRelay
    {
        public string every { get; set; }
        public string day { get; set; }
        public string user { get; set; }
        public string rate { get; set; }
        public string rst { get; set; }
        public string time1 { get; set; }
        public string duration1 { get; set; }
        public string time2 { get; set; }
        public string duration2 { get; set; }
        public string time3 { get; set; }
        public string duration3 { get; set; }
        public string time4 { get; set; }
        public string duration4 { get; set; }
        public string time5 { get; set; }
        public string duration5 { get; set; }
        public string time6 { get; set; }
        public string duration6 { get; set; }
        public string time7 { get; set; }
        public string duration7 { get; set; }
        public string time8 { get; set; }
        public string duration8 { get; set; }
        public string time9 { get; set; }
        public string duration9 { get; set; }
        public string time10 { get; set; }
        public string duration10 { get; set; }
        public string time11 { get; set; }
        public string duration11 { get; set; }
        public string time12 { get; set; }
        public string duration12 { get; set; }
        public string nxttime { get; set; }
        public string nxtday { get; set; }
    }

    public class FlexRelaySetup
    {
        /// <summary>
        /// The JSON keys are Relay1 to Relay9 with a capital R, while XmlSerializer, having no
        /// XmlElement to go by, uses the lowercase property names relay1 to relay9.
        /// </summary>
        [JsonProperty("Relay1")]
        public FlexRelay relay1 { get; set; }

        [JsonProperty("Relay2")]
        public FlexRelay relay2 { get; set; }

        [JsonProperty("Relay3")]
        public FlexRelay relay3 { get; set; }

        [JsonProperty("Relay4")]
        public FlexRelay relay4 { get; set; }

        [JsonProperty("Relay5")]
        public FlexRelay relay5 { get; set; }

        [JsonProperty("Relay6")]
        public FlexRelay relay6 { get; set; }

        [JsonProperty("Relay7")]
        public FlexRelay relay7 { get; set; }

        [JsonProperty("Relay8")]
        public FlexRelay relay8 { get; set; }

        [JsonProperty("Relay9")]
        public FlexRelay relay9 { get; set; }
    }
}
