/*
 * Lightweight row of a controller alarm log. It holds ids for the log entry, alarm, controller and
 * controller message, the alarm text, when the alarm occurred and was cleared, and its value,
 * status and criticality.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Alarms;
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Alarms
{
    public class ContAlarmLogLiteEntity
    {
        public int ContAlarmLogID { get; set; }
        public int AlarmID { get; set; }
        public int ControllerID { get; set; }
        public int CtrlAlarmMsgId { get; set; }

        [StringLength(500)]
        public string Alarm { get; set; }
        public DateTime? AlarmTime { get; set; }
        public double? Value { get; set; }
        public byte? Status { get; set; }
        public AlarmCriticality? Criticality { get; set; }
        public DateTime? ClearedOn { get; set; }

        public ContAlarmLogLiteEntity() { }

        public ContAlarmLogLiteEntity(int contAlarmLogID, int alarmId, int controllerId, int ctrlAlarmMsgId,
            string alarm, DateTime? alarmTime, double? value, byte? status, byte? criticality, DateTime? clearedOn)
        {
            ContAlarmLogID = contAlarmLogID;
            AlarmID = alarmId;
            ControllerID = controllerId;
            CtrlAlarmMsgId = ctrlAlarmMsgId;
            Alarm = alarm;
            AlarmTime = alarmTime;
            Value = value;
            Status = status;
            // A null byte stays a null criticality. Otherwise the byte is cast to the enum; for
            // example, 2 becomes (AlarmCriticality)2 whether or not such a member is defined.
            Criticality = criticality == null ?
                null : (AlarmCriticality?)criticality.GetValueOrDefault();
            ClearedOn = clearedOn;
        }
    }
}
