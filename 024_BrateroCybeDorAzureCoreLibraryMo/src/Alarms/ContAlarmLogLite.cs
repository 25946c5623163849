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
    }
}
