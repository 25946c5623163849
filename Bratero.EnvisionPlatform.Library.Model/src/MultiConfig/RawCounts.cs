/*
 * Holds the raw_counts section as a list under the key data. RawCountsData has no attributes, so
 * Newtonsoft matches each JSON key to the property with the same name and ignores case when
 * reading.
 */
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class RawCounts
    {
        [Newtonsoft.Json.JsonProperty("data")]
        public List<RawCountsData> Data { get; set; }
    }

    public class RawCountsData
    {
        public string id { get; set; }
        public string name { get; set; }
        public string min { get; set; }
        public string max { get; set; }
        public string node { get; set; }
        public string reg { get; set; }
        public string rtype { get; set; }
        public string conn { get; set; }
        public string fresh { get; set; }
        public string type { get; set; }
        public string fmt { get; set; }
    }
}
