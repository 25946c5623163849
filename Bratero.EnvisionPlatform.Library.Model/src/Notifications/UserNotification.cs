using System;

namespace Bratero.EnvisionPlatform.Library.Model.Notifications
{
    /// <summary>
    /// Defines the User notification entity
    /// </summary>
    public class UserNotification : Entity.Notifications.UserNotificationEntity
    {
        /// <summary>
        /// Initializes an instance of the UserNotification class
        /// </summary>
        public UserNotification() { }

        /// <summary>
        /// A null notifiedOn is kept as null.
        /// </summary>
        public UserNotification(int notificationId, int userId, DateTime? notifiedOn)
        {
            this.NotificationId = notificationId;
            this.UserId = userId;
            this.NotifiedOn = notifiedOn;
        }
    }
}
