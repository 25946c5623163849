/*
 * A plain data holder with no logic. None of its members raises change notification, so a bound
 * page only shows new values after it rebinds or is given a new instance.
 */
namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// The signed-in user's profile and alarm notification choices, as the user profile page
    /// shows and saves them.
    /// </summary>
    public class UserProfileNotificationSetting
    {
        public string UserName { get; set; }

        public string EmailAddress { get; set; }

        public string Role { get; set; }

        public string Company { get; set; }

        public string CountryName { get; set; }

        public string RegionName { get; set; }

        /// <summary>
        /// Kept as its own value; nothing here builds it from CountryName and RegionName, so
        /// whoever changes either one must set this too.
        /// </summary>
        public string RegionAndCountryName { get; set; }

        public string Mobile { get; set; }

        public string Phone { get; set; }

        public bool IsCustomer { get; set; }

        public string UserImagePath { get; set; }

        public string AppCenterDeviceId { get; set; }

        public string AppVersion { get; set; }

        /// <summary>
        /// The three severity flags and the email flag are independent; any mix, including all
        /// false, is allowed.
        /// </summary>
        public bool DoReceiveSuperCriticalAlarms { get; set; }

        public bool DoReceiveCriticalAlarms { get; set; }

        public bool DoReceiveNonCriticalAlarms { get; set; }

        public bool DoReceiveEmailNotifications { get; set; }
    }
}
