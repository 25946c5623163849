using Bratero.CybeDor.Azure.Core.Library.Entity.Alarms;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Alarms
{
    /// <summary>
    /// Model-layer type over the alarm limit change entity, adding no members of its own.
    /// </summary>
    public class AlarmLimitChangeRequestLite : AlarmLimitChangeRequestLiteEntity
    {
        public AlarmLimitChangeRequestLite()
        {
        }
    }
}
