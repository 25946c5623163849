/*
 * Three nesting levels: FEDSiteNotifications holds named FEDNotifications groups, each with its
 * own IsEnabled flag and a list of subscriptions.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class FEDNotifications
    {
        public string Name { get; set; }
        public bool IsEnabled { get; set; }
        public List<FEDNotificationSubscription> Notifications { get; set; }
    }

    public class FEDNotificationSubscription : NotificationSubscription
    {
        /// <summary>
        /// Adds a per-subscription switch on top of NotificationSubscription, separate from the
        /// group's IsEnabled.
        /// </summary>
        public bool IsEnabled { get; set; }
    }

    public class FEDSiteNotifications
    {
        public string Name { get; set; }
        public List<FEDNotifications> SiteNotifications { get; set; }
    }
}
