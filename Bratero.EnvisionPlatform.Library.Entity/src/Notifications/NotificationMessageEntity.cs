
/*
 * Holds one notification message: an id, a type, title and description, a frequency, and a version
 * range kept as strings. Only the parameterless constructor exists, so callers set each property
 * directly.
 */
namespace Bratero.EnvisionPlatform.Library.Entity.Notifications
{
    /// <summary>
    /// Entity class holding NotificationMessage details.
    /// </summary>
    public class NotificationMessageEntity
    {
        public int NotificationId { get; set; }

        /// <summary>
        /// An unset enum property holds the value 0 of its type.
        /// </summary>
        public Base.Tco.NotificationType NotificationType { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public Base.Tco.NotificationFrequency Frequency { get; set; }

        /// <summary>
        /// MinVersion and MaxVersion are plain strings; nothing here compares or parses them.
        /// </summary>
        public string MinVersion { get; set; }

        public string MaxVersion { get; set; }

        public NotificationMessageEntity()
        {
        }
    }
}
