/*
 * Envelope that pairs a message of any type T with ApplicationProperties. ApplicationProperties
 * keeps four strings: client id, telemetry form, message name and message type.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class PrivateI3Main<T>
    {
        public T MainMessage { get; set; }
        public ApplicationProperties ApplicationProperties { get; set; }
    }

    public class ApplicationProperties
    {
        public string clientId { get; set; }
        public string telemetryForm { get; set; }
        public string messageName { get; set; }
        public string messageType { get; set; }
    }
}
