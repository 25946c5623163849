/*
 * Extends AdvisoryIdentity with a delivery method and the template string used for that method.
 */
using Bratero.CorePlatform.Library.Model.Notifications;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class NotificationFormat : AdvisoryIdentity
    {
        public DeliveryMethod DeliveryMethod { get; set; }
        public string Template { get; set; }
    }
}
