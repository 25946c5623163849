using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Hierarchy
{
    /// <summary>
    /// Facility and system that a controller belongs to, with the controller's technology type.
    /// </summary>
    public class FacilityAndSystemForControllerEntity
    {
        public int FacilityId { get; set; }

        /// <summary>
        /// 101 allows two 50-character values joined by one separator character.
        /// </summary>
        [StringLength(101)]
        public string SoldToShipTo { get; set; }

        public int SystemId { get; set; }

        public string SystemName { get; set; }

        public ControllerTechnologyType ConTechId { get; set; }

        public FacilityAndSystemForControllerEntity() { }

        /// <summary>
        /// The technology id arrives as a short and is cast to the enum unchecked.
        /// </summary>
        public FacilityAndSystemForControllerEntity(int facilityId, string soldToShipTo, int systemId, string systemName, short conTechId)
        {
            FacilityId = facilityId;
            SoldToShipTo = soldToShipTo;
            SystemId = systemId;
            SystemName = systemName;
            ConTechId = (ControllerTechnologyType)conTechId;
        }
    }
}
