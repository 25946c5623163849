/*
 * One user's name and email with the notification categories they hold, as
 * UserNotificationConfiguration trees.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class UserNotificationSubscription
    {
        public long UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public List<UserNotificationConfiguration> Category { get; set; }
    }
}
