/*
 * Records that a service type is enabled for a context point, along with who created and last
 * modified the record and when.
 */
using System;
namespace Bratero.IndustrialPlatform.Library.Entity.Service
{
    public class ServiceEnablementEntity
    {
        public int ServiceTypeId { get; set; }
        public long ContextPointId { get; set;}
        public long CreatedBy {get; set;}
        public DateTime CreatedOn {get; set;}
        public long ModifiedBy {get; set;}
        public DateTime ModifiedOn {get; set;}

        public ServiceEnablementEntity() { }
        /// <summary>
        /// Shorter form for callers that know only the creation time: CreatedBy and ModifiedBy stay
        /// 0 and ModifiedOn stays DateTime.MinValue.
        /// </summary>
        public ServiceEnablementEntity(int serviceTypeId, long contextPointId, DateTime createdOn) 
        {
            ServiceTypeId = serviceTypeId;
            ContextPointId = contextPointId;
            CreatedOn = createdOn;
        }
        /// <summary>
        /// Sets every property, including the modification fields that the shorter form leaves at
        /// their defaults.
        /// </summary>
        public ServiceEnablementEntity(int serviceTypeId, long contextPointId, long createdBy, DateTime createdOn, long modifiedBy, DateTime modifiedOn) 
        {
            ServiceTypeId = serviceTypeId;
            ContextPointId = contextPointId;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }
    }
}
