/*
 * Pairs an Id with a NotificationContextualizedEventIdentity.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class UserNotificationSubscriptionEntity
    {
        public string Id { get; set; }
        public NotificationContextualizedEventIdentity ContextualizedEventIdentity { get; set; }
    }
}
