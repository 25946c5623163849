/*
 * A snooze model that only forwards its constructor arguments to the entity base; the empty
 * constructor leaves every field at its default.
 */
using Bratero.CybeDor.Azure.Core.Library.Entity.Alarms;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    public class AlarmSnooze : AlarmSnoozeEntity
    {
        public AlarmSnooze() { }
        /// <summary>
        /// Of the dates, only modifiedOn may be null.
        /// </summary>
        public AlarmSnooze(int snoozeAlarmId, int userId, int controllerId, bool isAlarmSnooze, int snoozeDuration, DateTime snoozeExpireTime, DateTime createdOn, DateTime? modifiedOn) : base(snoozeAlarmId, userId, controllerId, isAlarmSnooze, snoozeDuration, snoozeExpireTime, createdOn, modifiedOn)
        {
        }
    }
}
