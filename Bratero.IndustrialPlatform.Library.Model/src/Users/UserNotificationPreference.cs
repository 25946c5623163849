/*
 * Groups one user's id with the list of that user's notification preference entities.
 */
using Bratero.IndustrialPlatform.Library.Entity.Users;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Users
{
    public class UserNotificationPreference
    {
        public long UserId { get; set; }
        public List<UserNotificationPreferenceEntity> UserNotificationPreferences { get; set; }
    }
}
