/*
 * Holds only a new alarm limit and its type. Unlike the full change request, both values are
 * non-nullable here, and the constructor casts the integer type to the enum without checking it.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Alarms;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Alarms
{
    public class AlarmLimitChangeRequestLiteEntity
    {
        public double ChangedAlarmLimit { get; set; }

        public AlarmLimitTypes AlarmLimitType { get; set; }

        public AlarmLimitChangeRequestLiteEntity() { }

        public AlarmLimitChangeRequestLiteEntity(double changedAlarmLimit,int alarmLimitType)
        {
            ChangedAlarmLimit = changedAlarmLimit;
            AlarmLimitType = (AlarmLimitTypes)alarmLimitType;
        }
    }
}
