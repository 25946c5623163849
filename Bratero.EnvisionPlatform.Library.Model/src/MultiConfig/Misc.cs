/*
 * Holds a list of MiscData entries under the JSON key data, each with its settings and a value,
 * all kept as strings with no check that value lies between min and max.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class Misc
    {
        [JsonProperty("data")]
        public List<MiscData> Data { get; set; }
    }

    public class MiscData
    {
        public string id { get; set; }
        public string name { get; set; }
        public string min { get; set; }
        public string max { get; set; }
        public string chng { get; set; }
        public string type { get; set; }
        public string fmt { get; set; }
        public string node { get; set; }
        public string reg { get; set; }
        public string rtype { get; set; }
        public string value { get; set; }
    }
}
