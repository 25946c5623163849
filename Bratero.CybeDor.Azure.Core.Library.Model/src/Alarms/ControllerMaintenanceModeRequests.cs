using Bratero.CybeDor.Azure.Core.Library.Entity.Alarms;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Alarms
{
    /// <summary>
    /// Model-layer type over the maintenance mode request entity, adding no members of its own.
    /// </summary>
    public class ControllerMaintenanceModeRequests : ControllerMaintenanceModeRequestsEntity
    {
        public ControllerMaintenanceModeRequests()
        {
        }
    }
}
