/*
 * Maps a service type to a context point type and subtype, with a service category id and a sort
 * order, and carries creation and modification times, a modifier id and an active flag.
 */
using Bratero.CorePlatform.Library.Base;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.WaterServices;
using Newtonsoft.Json;
using System;
namespace Bratero.IndustrialPlatform.Library.Entity.Service
{
    public class ServiceContextPointTypeMapEntity
    {
        public ServiceType ServiceTypeId { get; set; }
        public ContextPointType ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public long ServiceCategoryId { get; set; }
        public long SortOrder { get; set; }
        /// <summary>
        /// The Newtonsoft JsonIgnore attribute keeps CreatedOn, ModifiedBy, ModifiedOn and IsActive
        /// out of JSON written or read by that serializer, so after deserializing they hold their
        /// default values.
        /// </summary>
        [JsonIgnore]public DateTime CreatedOn {get; set;}
        [JsonIgnore] public long ModifiedBy { get; set; }
        [JsonIgnore] public DateTime ModifiedOn { get; set; }
        [JsonIgnore] public bool IsActive { get; set; }
        public ServiceContextPointTypeMapEntity() { }
        /// <summary>
        /// Copies each argument to its property without checks; the enum arguments are stored as
        /// given, even when a value is not a defined member.
        /// </summary>
        public ServiceContextPointTypeMapEntity(ServiceType serviceTypeId, ContextPointType contextPointTypeId, int contextPointSubTypeId,
            long serviceCategoryId, long sortOrder, DateTime createdOn, long modifiedBy, DateTime modifiedOn, bool isActive)
        {
            ServiceTypeId = serviceTypeId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ServiceCategoryId = serviceCategoryId;
            SortOrder = sortOrder;
            CreatedOn = createdOn;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            IsActive = isActive;
        }
    }
}
