/*
 * Holds five JSON values as strings: the keys p1 and p2 map to TrasarValue and TagValue, and cond,
 * ph and orp map to the other three.
 */
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig
{
  public  class LiveData
    {
        [JsonProperty("p1")]
        public string TrasarValue { get; set; }

        [JsonProperty("p2")]
        public string TagValue { get; set; }

        [JsonProperty("cond")]
        public string Conductivity { get; set; }

        [JsonProperty("ph")]
        public string Ph { get; set; }

        [JsonProperty("orp")]
        public string Orp { get; set; }
    }
}
