/*
 * Extends the service enablement entity with a readable ServiceTypeName, which both
 * argument-taking constructors derive from the integer id after passing the other values to the
 * base.
 */
using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.IndustrialPlatform.Library.Entity.Service;

namespace Bratero.IndustrialPlatform.Library.Model.Service
{
    public class ServiceEnabled : ServiceEnablementEntity
    {
        public string? ServiceTypeName { get; set; }
        public ServiceEnabled() { }
        public ServiceEnabled(int serviceTypeId, long contextPointId, DateTime createdOn) : base(serviceTypeId, contextPointId, createdOn) 
        {
            // The cast never throws, so an id outside the enum still yields a string rather than
            // an error.
            ServiceTypeName = ((ServiceType)serviceTypeId).ToString();
        }
        public ServiceEnabled(int serviceTypeId, long contextPointId, long createdBy, DateTime createdOn, long modifiedBy, DateTime modifiedOn) : base(serviceTypeId, contextPointId, createdBy, createdOn, modifiedBy, modifiedOn) 
        {
            ServiceTypeName = ((ServiceType)serviceTypeId).ToString();
        }
    }
}
