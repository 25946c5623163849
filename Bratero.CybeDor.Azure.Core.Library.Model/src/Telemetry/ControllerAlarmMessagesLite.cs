using Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Telemetry
{
    /// <summary>
    /// Model-layer type over the reduced controller alarm message entity, adding no members of its own.
    /// </summary>
    public class ControllerAlarmMessagesLite : ControllerAlarmMessagesLiteEntity
    {
        public ControllerAlarmMessagesLite()
        {
        }
    }
}
