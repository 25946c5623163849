/*
 * Holds a single MocControl under the JSON key control, whose property names match JSON keys
 * directly. Value and units pairs, such as operatingpressurevalue and operatingpressureunits, are
 * separate strings, so unit conversion is left to the caller. Each boilerconfigurator and
 * makeupwater entry is its own string, so nothing here enforces that only one option in a group is
 * chosen.
 */
using Newtonsoft.Json;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class Moc
    {
        [JsonProperty("control")]
        public MocControl control { get; set; }
    }

    public class MocControl
    {
        public string operatingpressurevalue { get; set; }
        public string operatingpressureunits { get; set; }
        public string averagesteamloadvalue { get; set; }
        public string averagesteamloadunits { get; set; }
        public string targetcycles { get; set; }
        public string deaerator { get; set; }
        public string boilerconfiguratorwatertube { get; set; }
        public string boilerconfiguratorfiretube { get; set; }
        public string boilerconfiguratoroncethrough { get; set; }
        public string makeupwaterzeolite { get; set; }
        public string makeupwaterlimesoftener { get; set; }
        public string makeupwaterlimesoftenercold { get; set; }
        public string makeupwaterlimesoftenerwarm { get; set; }
        public string makeupwaterhotprocess { get; set; }
        public string makeupwaterhotprocessvented { get; set; }
        public string makeupwaterdemineralizer { get; set; }
        public string makeupwaterro { get; set; }
        public string makeupwaterdealkalizer { get; set; }
        public string makeupwaterdealkalizeranion { get; set; }
        public string makeupwaterdealkalizercation { get; set; }
        public string makeupwateredi { get; set; }
    }
}
