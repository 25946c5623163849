/*
 * Pairs an Id with a list of UserNotificationConfiguration entries named Updates.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class NotificationUserConfiguration
    {
        public long Id { get; set; }
        public List<UserNotificationConfiguration> Updates { get; set; }
    }
}
