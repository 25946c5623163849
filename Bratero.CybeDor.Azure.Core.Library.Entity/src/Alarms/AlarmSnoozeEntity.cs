/*
 * Stores a user's alarm snooze for one controller: whether it is snoozed, for how long, when it
 * expires, and when the row was created or changed.
 */
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Alarms
{
    public class AlarmSnoozeEntity
    {
        public int SnoozeAlarmId { get; set; }

        public int UserId { get; set; }

        public int ControllerId { get; set; }

        public bool IsAlarmSnoozed { get; set; }

        /// <summary>
        /// The constructor stores the duration and the expiry time independently. It neither
        /// derives SnoozeExpireTime from SnoozeDuration nor checks that they agree, so callers must
        /// keep the two consistent.
        /// </summary>
        public int SnoozeDuration { get; set; }

        public DateTime SnoozeExpireTime { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public AlarmSnoozeEntity() { }

        public AlarmSnoozeEntity(int snoozeAlarmId,int userId,int controllerId,
            bool isAlarmSnooze,int snoozeDuration,DateTime snoozeExpireTime,
            DateTime createdOn,DateTime? modifiedOn)
        {
            SnoozeAlarmId = snoozeAlarmId;
            UserId = userId;
            ControllerId = controllerId;
            IsAlarmSnoozed = isAlarmSnooze;
            SnoozeDuration = snoozeDuration;
            SnoozeExpireTime = snoozeExpireTime;
            CreatedOn = createdOn;
            ModifiedOn = modifiedOn;
        }
    }
}
