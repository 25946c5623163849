/*
 * Records an alarm sent to a user: the alarm, its detection state at that moment, the time, and
 * the limit and value involved. The integer state is cast to AlarmDetectionState unchecked, and
 * every other argument is copied as given.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Alarms;
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Alarms
{
    public class AlarmSentEntity
    {
        public long AlarmId { get; set; }

        public AlarmDetectionState State { get; set; }

        public DateTime Timestamp { get; set; }

        public long UserId { get; set; }

        public double Limit { get; set; }

        public double Value { get; set; }

        public AlarmSentEntity() { }

        public AlarmSentEntity(long alarmId, int state, DateTime timestamp, long userId, double limit, double value)
        {
            AlarmId = alarmId;
            State = (AlarmDetectionState)state;
            Timestamp = timestamp;
            UserId = userId;
            Limit = limit;
            Value = value;
        }
    }
}
