/*
 * Holds the current detection state of one alarm: the state, when it began, the times of the last
 * data and the last visit, and the limit and value in effect. The constructor casts the integer
 * state to the enum without validation and copies every other argument as given.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Alarms;
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Alarms
{
    public class AlarmStateEntity
    {
        public long AlarmId { get; set; }

        public AlarmDetectionState State { get; set; }

        public DateTime StateStart { get; set;  }

        public DateTime LastData { get; set; }

        public DateTime LastVisit { get; set; }

        public double Limit { get; set; }

        public double Value { get; set; }

        public AlarmStateEntity() { }

        public AlarmStateEntity(long alarmId, int state, DateTime stateStart, DateTime lastData, DateTime lastVisit, double limit, double value)
        {
            AlarmId = alarmId;
            State = (AlarmDetectionState)state;
            StateStart = stateStart;
            LastData = lastData;
            LastVisit = lastVisit;
            Limit = limit;
            Value = value;
        }
    }
}
