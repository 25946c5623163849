using System.Linq;
using Newtonsoft.Json;
using Bratero.CybeDor.Azure.Core.Library;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Iot
{
    /// <summary>
    /// This class is projected from network bytes to generate the message type JSON data model
    /// </summary>
    public sealed class CgwMessageTypeOnly
    {
        /// <summary>
        /// The message type as Event or Inventory
        /// </summary>
        [JsonProperty(PropertyName = "messageType")]
        public string MessageType{ get; set; }
    }
}
