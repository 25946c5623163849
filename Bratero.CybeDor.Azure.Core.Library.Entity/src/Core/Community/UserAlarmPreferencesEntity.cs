/*
 * Holds one user's alarm and notification choices as a plain record: three alarm-level switches,
 * an email switch and an image path, keyed by the user id. The parameterless constructor leaves
 * every flag false and the path null. The full constructor copies its six arguments in order
 * without checks.
 */
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Core.Community
{
    public class UserAlarmPreferencesEntity
    {
        public long UserId { get; set; }

        public bool ReceiveSuperCriticalAlarms { get; set; }

        public bool ReceiveCriticalAlarms { get; set; }

        public bool ReceiveNonCriticalAlarms { get; set; }

        public bool ReceiveEmailNotifications { get; set; }

        /// <summary>
        /// StringLength is only checked when a DataAnnotations validator runs; a longer path is
        /// stored as given and never cut.
        /// </summary>
        [StringLength(200)]
        public string UserImagePath { get; set; }
        
        public UserAlarmPreferencesEntity() { }

        public UserAlarmPreferencesEntity(long userId, bool receiveSuperCriticalAlarms, bool receiveCriticalAlarms, bool receiveNonCriticalAlarms, bool receiveEmailNotifications, string userImagePath)
        {
            UserId = userId;
            ReceiveSuperCriticalAlarms = receiveSuperCriticalAlarms;
            ReceiveCriticalAlarms = receiveCriticalAlarms;
            ReceiveNonCriticalAlarms = receiveNonCriticalAlarms;
            ReceiveEmailNotifications = receiveEmailNotifications;
            UserImagePath = userImagePath;
        }
    }
}
