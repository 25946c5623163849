using Bratero.CybeDor.Azure.Core.Library.Entity.Alarms;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Alarms
{
    /// <summary>
    /// Model-layer type over the set point change request entity, adding no members of its own.
    /// </summary>
    public class AlarmSetPointChangeRequest : AlarmSetPointChangeRequestEntity
    {
        public AlarmSetPointChangeRequest()
        {
        }
    }
}
