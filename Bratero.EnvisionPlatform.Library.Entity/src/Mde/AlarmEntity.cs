/*
 * Holds one alarm record: its id, the parameter reading and entry it refers to, a limit setting
 * code, the message, creation time and two flags. The full constructor copies each argument into
 * the matching property.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding Alarm details.
    /// </summary>
    public class AlarmEntity
    {
        public int AlarmId { get; set; }

        public long ParameterReadingId { get; set; }

        public string LimitSettingCode { get; set; }

        public string AlarmMessage { get; set; }

        public DateTime CreatedOn { get; set; }

        public bool Status { get; set; }

        public bool IsEnabled { get; set; }

        public int ParameterEntryId { get; set; }

        /// <summary>
        /// The empty constructor leaves CreatedOn at DateTime.MinValue, the ints at 0, the flags
        /// false and the strings null.
        /// </summary>
        public AlarmEntity()
        {
        }

        public AlarmEntity(int alarmId, long parameterReadingId, string limitSettingCode, string alarmMessage, DateTime createdOn, bool status, bool isEnabled, int parameterEntryId)
        {
            AlarmId = alarmId;
            ParameterReadingId = parameterReadingId;
            LimitSettingCode = limitSettingCode;
            AlarmMessage = alarmMessage;
            CreatedOn = createdOn;
            Status = status;
            IsEnabled = isEnabled;
            ParameterEntryId = parameterEntryId;
        }
    }
}
