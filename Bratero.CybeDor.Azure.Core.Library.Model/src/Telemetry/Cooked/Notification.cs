/*
 * Describes a message meant for a named queue and notifier. The body is held as an already
 * serialized JSON string, so callers pass any object and it is converted once at assignment.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Cooked
{
    public class Notification
    {
        [JsonProperty("queue")]
        public string QueueToNotify { get; set; }

        [JsonProperty("ifier")]
        public string NotifierName { get; set; }

        [JsonProperty("msgBody")]
        public string MessageBody { get; set; }

        /// <summary>
        /// default constructor for deserialization
        /// </summary>
        public Notification()
        {
        }

        /// <summary>
        /// Assigns the body through SetMessageBody, so the constructor and later updates store the
        /// body in the same serialized form.
        /// </summary>
        public Notification(string queueToNotify, string notifierName, object messageBody)
        {
            QueueToNotify = queueToNotify;
            NotifierName = notifierName;
            SetMessageBody(messageBody);
        }

        public void SetMessageBody(object messageBody)
        {
            // Serializing here means the body appears as an escaped string inside the outer
            // Notification JSON. A null body becomes the text "null".
            MessageBody = JsonConvert.SerializeObject(messageBody);
        }
    }
}
