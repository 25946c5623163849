/*
 * Holds an IP and a MAC address as strings, and each is left out of the serialized contract when
 * it is null.
 */
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    [DataContract]
    public class Communication
    {
        [DataMember(EmitDefaultValue = false)]
        public string IPAddress { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string MacAddress { get; set; }
    }
}
