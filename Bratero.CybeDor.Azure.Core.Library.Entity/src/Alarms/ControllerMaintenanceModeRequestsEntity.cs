/*
 * Records a request to put a controller into maintenance mode: which controller, who asked, when
 * they asked and the end date. The constructor copies all five values without checking that
 * EndDate comes after RequestedOn.
 */
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Alarms
{
    public class ControllerMaintenanceModeRequestsEntity
    {
        public int RequestId { get; set; }

        public int ControllerId { get; set; }

        public int RequestedBy { get; set; }

        public DateTime EndDate { get; set; }

        public DateTime RequestedOn { get; set; }

        public ControllerMaintenanceModeRequestsEntity() { }
        public ControllerMaintenanceModeRequestsEntity(int requestId, int controllerId, int requestedBy,DateTime endDate,DateTime requestedOn)
        {
            RequestId = requestId;
            ControllerId = controllerId;
            RequestedBy = requestedBy;
            EndDate = endDate;
            RequestedOn = requestedOn;
        }
    }
}
