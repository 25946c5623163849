using System;
using Bratero.CybeDor.Azure.Core.Library.Entity.Alarms;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Alarms
{
    /// <summary>
    /// Model-layer type over the controller alarm log entity, adding no members of its own.
    /// </summary>
    public class ContAlarmLogLite : ContAlarmLogLiteEntity
    {
        public ContAlarmLogLite()
        {
        }

        public ContAlarmLogLite(int contAlarmLogID, int alarmId, int controllerId, int ctrlAlarmMsgId,
            string alarm, DateTime? alarmTime, double? value, byte? status, byte? criticality, DateTime? clearedOn)
            : base(contAlarmLogID, alarmId, controllerId, ctrlAlarmMsgId, alarm, alarmTime, value, status, criticality, clearedOn)
        {
        }
    }
}
