/*
 * Extends the notification message entity with constructors that fill its inherited fields.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Notifications
{
    /// <summary>
    /// Defines the Notification message entity
    /// </summary>
    public class NotificationMessage : Bratero.EnvisionPlatform.Library.Entity.Notifications.NotificationMessageEntity
    {
        /// <summary>
        /// Initializes an instance of the NotificationMessage class
        /// </summary>
        public NotificationMessage() { }

        /// <summary>
        /// Copies each argument into the same-named inherited property without checking it;
        /// minVersion and maxVersion stay strings, so no version comparison happens here, while the
        /// parameterless constructor leaves every field at its default.
        /// </summary>
        public NotificationMessage(int notificationId, Base.Tco.NotificationType notificationType, string title, string description, Base.Tco.NotificationFrequency frequency, string minVersion, string maxVersion)
        {
            this.NotificationId = notificationId;
            this.NotificationType = notificationType;
            this.Title = title;
            this.Description = description;
            this.Frequency = frequency;
            this.MinVersion = minVersion;
            this.MaxVersion = maxVersion;
        }
    }
}
