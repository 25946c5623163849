using Bratero.IndustrialPlatform.Library.Base.Users;

namespace Bratero.IndustrialPlatform.Library.Entity.Users
{
    /// <summary>
    /// One email notification preference of a user: the preference type and whether it is on.
    /// </summary>
    public class UserNotificationPreferenceEntity
    {
        public NotificationPreferenceType NotificationPreferenceTypeId { get; set; }
        public bool IsEnabled { get; set; }
    }
}
