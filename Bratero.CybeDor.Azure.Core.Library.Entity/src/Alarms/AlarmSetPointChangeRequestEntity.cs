/*
 * Carries a request that changes only the set point of a parameter tied to an alarm log entry,
 * with the requesting user and times. Unlike the full change request, ModifiedOn is required here.
 * An object built with the parameterless constructor keeps ModifiedOn at DateTime.MinValue until
 * it is set, while the set point stays nullable.
 */
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Alarms
{
    public class AlarmSetPointChangeRequestEntity
    {
        public int SetPointChangeId { get; set; }

        public int UserId { get; set; }

        public int ContAlarmLogId { get; set; }

        public short ParameterId { get; set; }

        public double? ChangedSetPointLimit { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

        public AlarmSetPointChangeRequestEntity() { }

        public AlarmSetPointChangeRequestEntity(int setPointChangeId,int userId,int contAlarmLogId,
            short parameterId,double? changedSetPointLimit, DateTime createdOn,DateTime modifiedOn)
        {
            SetPointChangeId = setPointChangeId;
            UserId = userId;
            ContAlarmLogId = contAlarmLogId;
            ParameterId = parameterId;
            ChangedSetPointLimit = changedSetPointLimit;
            CreatedOn = createdOn;
            ModifiedOn = modifiedOn;
        }
    }
}
