/*
 * Models a set of relay timers: FlexDaily wraps a setup object under the key setup, which holds
 * nine fixed FlexRelay slots keyed Relay1 through Relay9, each with twelve time and duration
 * pairs. With XmlSerializer the root element is named relaytimers. The JsonProperty names apply
 * only to Json.NET, so XML element names follow the C# property names instead. All values stay
 * strings, so timing values are not validated here.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    [XmlRoot("relaytimers")]
    public class FlexDaily
    {
        [JsonProperty("setup")]
        public FlexRelaySetup setup { get; set; }
    }

    /// <summary>
    /// Relays are separate properties rather than a list, so a tenth relay needs both a new
    /// property and its own JsonProperty key. An absent RelayN key leaves that slot null.
    /// </summary>
    public class FlexRelaySetup
    {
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

    public class FlexRelay
    {
        /// <summary>
        /// Fields pair by number, timeN with durationN, for N from 1 to 12; a missing pair is null
        /// rather than empty.
        /// </summary>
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
}
