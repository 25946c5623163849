/*
 * Carries one alarm change request: the user, the alarm log entry and parameter it targets, the
 * new set-point and alarm limits, and the creation and modification times. The parameterized
 * constructor copies its arguments in order and turns the integer limit type into the enum, so it
 * can be filled straight from positional column values.
 */
using System;
using Bratero.CybeDor.Azure.Core.Library.Base.Alarms;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Alarms
{
    public class AlarmChangeRequestEntity
    {
        public int AlarmChangeRequestId { get; set; }

        public int UserId { get; set; }

        public int ContAlarmLogId { get; set; }

        public short ParameterId { get; set; }

        public double? ChangedSetPointLimit { get; set; }

        public double? ChangedAlarmLimit { get; set; }

        public AlarmLimitTypes? AlarmLimitType { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public AlarmChangeRequestEntity() { }

        public AlarmChangeRequestEntity(int alarmChangeRequestId, int userId, int contAlarmLogId,
            short paramaterId, double? changedSetPointLimit, double? changedAlarmLimit, int? alarmLimitType,
            DateTime createdOn, DateTime? modifiedOn)
        {
            AlarmChangeRequestId = alarmChangeRequestId;
            UserId = userId;
            ContAlarmLogId = contAlarmLogId;
            ParameterId = paramaterId;
            ChangedSetPointLimit = changedSetPointLimit;
            ChangedAlarmLimit = changedAlarmLimit;
            // A null limit type stays null through the cast. Any other integer becomes the enum
            // value unchecked, because C# enum casts do not verify that the number is a defined
            // member.
            AlarmLimitType = (AlarmLimitTypes?)alarmLimitType;
            CreatedOn = createdOn;
            ModifiedOn = modifiedOn;
        }
    }
}
