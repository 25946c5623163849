/*
 * Links a user to notification names kept in a HashSet, so adding the same name twice keeps one
 * entry.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.Users;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class UserNotifications
    {
        public User user { get; set; }
        public HashSet<string> notificationList { get; set; }
    }
}
