/*
 * Holds one parent-to-child link between two alarms, identified by AlarmId and ChildAlarmId, with
 * who last changed it and when. Both constructors only set these four values.
 */
using System;
namespace Bratero.CybeDor.Azure.Core.Library.Entity.Alarms
{
    public class AlarmEdgeEntity
    {
        public long AlarmId { get; set; }
        public long ChildAlarmId { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }

        public AlarmEdgeEntity() { }
        public AlarmEdgeEntity(long alarmId, long childAlarmId, DateTime modifiedOn, long modifiedBy)
        {
            AlarmId = alarmId;
            ChildAlarmId = childAlarmId;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
        }
    }
}
