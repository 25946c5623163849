/*
 * Pairs a data source with a model id, stored in JSON as "DataSource" and "modelId".
 */
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model
{
    public class NxcDSLPUModelMap
    {   
        [JsonProperty(PropertyName = "DataSource")]
        public string DataSource { get; set; }
        [JsonProperty(PropertyName = "modelId")]
        public string ModelId { get; set; }
    }
}
