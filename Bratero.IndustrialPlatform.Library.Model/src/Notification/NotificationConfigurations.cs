/*
 * One notification category with its subscribed users. TotalUsers is set on its own and is not
 * derived from Users.Count.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class NotificationConfigurations
    {
        public UserNotificationConfiguration Category { get; set; }
        public List<UserNotificationSubscription> Users { get; set; }
        public int TotalUsers { get; set; }
    }
}
