/*
 * A subscription reduced to an Id and a ContextualizedEventIdentity; the empty constructor leaves
 * both null.
 */
using Bratero.CorePlatform.Library.Model.Notifications;
namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class OmniNotificationSubscription
    {
        public OmniNotificationSubscription()
        {
        }
        public string Id { get; set; }
        public ContextualizedEventIdentity ContextualizedEventIdentity { get; set; }
    }
}
