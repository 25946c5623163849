using Bratero.CybeDor.Azure.Core.Library.Entity.Alarms;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Alarms
{
    /// <summary>
    /// Model-layer type over the alarm message history entity, adding no members of its own.
    /// </summary>
    public class SACAlarmMessageHistory : SACAlarmMessageHistoryEntity
    {
        public SACAlarmMessageHistory()
        {
        }
    }
}
