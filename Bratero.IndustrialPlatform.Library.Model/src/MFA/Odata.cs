/*
 * Generic OData response envelope pairing the odata.context string with a typed value payload.
 */
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.MFA
{
    public class Odata<T>
    {
        [JsonProperty("odata.context")]
        public string Metadata { get; set; }
        public T value { get; set; }
    }
}
