/*
 * Describes a gateway through its app name and version, interfaces, router, module, SIM details
 * and ARP entries. JsonProperty maps Macs to the JSON key Interfaces and SimInfo to sim. Because
 * of this, renaming either property leaves the key used in JSON unchanged.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class Gateway
    {
        public string appName { get; set; }
        public string appVersion { get; set; }
        [JsonProperty(PropertyName = "Interfaces")]
        public List<MacInfo> Macs { get; set; }
        public Router Router { get; set; }
        public Module Module { get; set; }
        [JsonProperty(PropertyName = "sim")]
        public Sim SimInfo { get; set; }
        public List<ArpTable> ArpTable { get; set; }
        public string Type { get; set; }
    }
}
