/*
 * Raw fields of one push notification: event id and type, timestamp and signature as strings, the
 * XML payload and an error message.
 */
namespace Bratero.CorePlatform.Library.Model.Cada.ATandT.PushNotifications
{
    public class NotificationDetails
    {
        public string EventId { get; set; }
        public string EventType { get; set; }
        public string Timestamp { get; set; }
        public string Signature { get; set; }
        public string XmlData { get; set; }
        public string ErrorMessage { get; set; }
    }
}
