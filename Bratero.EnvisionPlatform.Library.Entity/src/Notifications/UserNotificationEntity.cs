/*
 * Records a notification id against a user id, with an optional time; NotifiedOn stays null until
 * set, and only the parameterless constructor exists.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Notifications
{
    /// <summary>
    /// Entity class holding UserNotification details.
    /// </summary>
    public class UserNotificationEntity
    {
        public int NotificationId { get; set; }

        public int UserId { get; set; }

        public DateTime? NotifiedOn { get; set; }

        public UserNotificationEntity()
        {
        }
    }
}
