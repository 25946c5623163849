/*
 * Links a user to a context point as an alarm recipient, tagged with the alarm source and audit
 * fields. The constructor casts the integer source to AlarmSource without a range check, so an
 * undefined number is stored as it is rather than rejected.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Alarms;
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Alarms
{
    public class AlarmRecipientEntity
    {
        public long ContextPointId { get; set; }
        public long UserId { get; set; }
        public AlarmSource AlarmSource { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }

        public AlarmRecipientEntity() { }
        public AlarmRecipientEntity(long contextPointId, long userId, int alarmSource,
            DateTime modifiedOn, long modifiedBy)
        {
            ContextPointId = contextPointId;
            UserId = userId;
            AlarmSource = (AlarmSource)alarmSource;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
        }
    }
}
