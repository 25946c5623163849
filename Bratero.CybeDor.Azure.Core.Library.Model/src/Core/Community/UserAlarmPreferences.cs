namespace Bratero.CybeDor.Azure.Core.Library.Model.Core.Community
{
    using Entity.Core.Community;

    /// <summary>Defines the Alarms and Alert Preferences that is hold by an individual user.</summary>
    public class UserAlarmPreferences : UserAlarmPreferencesEntity
    {
        /// <summary>Initializes a new instance of the <see cref="UserAlarmPreferences"/> class.</summary>
        public UserAlarmPreferences()
        {
            // Intentionally empty.
        }

        /// <summary>Initializes a new instance of the <see cref="UserAlarmPreferences"/> class.</summary>
        /// <param name="userId">Unique identifier of User.</param>
        /// <param name="receiveSuperCriticalAlarms">Flag indicating if the user wants to receive Super Critical Alarms.</param>
        /// <param name="receiveCriticalAlarms">Flag indicating if the user wants to receive Critical Alarms.</param>
        /// <param name="receiveNonCriticalAlarms">Flag indicating if the user wants to receive Non Critical Alarms.</param>
        /// <param name="receiveEmailNotifications">Flag indicating if the user wants to receive Alarms and Alert Notifications via email.</param>
        /// <param name="userImagePath">Profile picture that the user uses as his identifier.</param>
        public UserAlarmPreferences(long userId, bool receiveSuperCriticalAlarms, bool receiveCriticalAlarms, bool receiveNonCriticalAlarms, bool receiveEmailNotifications, string userImagePath)
            : base(userId, receiveSuperCriticalAlarms, receiveCriticalAlarms, receiveNonCriticalAlarms, receiveEmailNotifications, userImagePath)
        {
            // Intentionally empty.
        }
    }
}
