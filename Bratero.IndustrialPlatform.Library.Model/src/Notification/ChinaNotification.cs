/*
 * Carries a notification request: source, id, service account, channel, a list of notification
 * type strings, and the Email payload defined alongside.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification;

public class ChinaNotification
{
    public string source { get; set; }
    public string notificationId { get; set; }
    public string serviceAccountName { get; set; }
    public string notificationChannel { get; set; }
    public List<string> notificationTypes { get; set; }
    public Email email { get; set; }
}
