/*
 * Adds message type fields to UniversalTemplateContent. The JSON key "msg" maps to MessageType,
 * while MsgType keeps its own name.
 */
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class UniversalTemplate<T> : UniversalTemplateContent<T>
    {
        [JsonProperty(PropertyName = "msg")]
        public string MessageType { get; set; }
        public string MsgType { get; set; }
    }
}
