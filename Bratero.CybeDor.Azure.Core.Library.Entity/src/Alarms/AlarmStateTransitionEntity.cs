/*
 * Records one change of an alarm's detection state at a point in time, with the limit and value at
 * that change. Unlike the current-state record, it keeps no start, data or visit times. The state
 * integer is cast unchecked.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Alarms;
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Alarms
{
    public class AlarmStateTransitionEntity
    {
        public long AlarmId { get; set; }
        public AlarmDetectionState State { get; set; }
        public DateTime Timestamp { get; set; }
        public double Limit { get; set; }
        public double Value { get; set; }

        public AlarmStateTransitionEntity() { }
        public AlarmStateTransitionEntity(long alarmId, int state, DateTime timestamp, double limit, double value)
        {
            AlarmId = alarmId;
            State = (AlarmDetectionState)state;
            Timestamp = timestamp;
            Limit = limit;
            Value = value;
        }
    }
}
