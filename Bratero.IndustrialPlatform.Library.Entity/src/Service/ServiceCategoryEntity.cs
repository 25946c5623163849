using Bratero.CorePlatform.Library.Base.WaterServices;
using Newtonsoft.Json;
using System;
namespace Bratero.IndustrialPlatform.Library.Entity.Service
{
    /// <summary>
    /// A category of a service type, with its resource name and sort order. As in
    /// ServiceContextPointTypeMapEntity, the audit and active fields are not carried in JSON.
    /// </summary>
    public class ServiceCategoryEntity
    {
        public long ServiceCategoryId { get; set; }
        public ServiceType ServiceTypeId { get; set; }
        public string CategoryName { get; set; }
        public string CategoryResourceName { get; set; }
        public long SortOrder { get; set; }
        [JsonIgnore] public long ModifiedBy { get; set; }
        [JsonIgnore] public DateTime ModifiedOn { get; set; }
        [JsonIgnore] public bool IsActive { get; set; }
        public ServiceCategoryEntity() { }
        public ServiceCategoryEntity(long serviceCategoryId, ServiceType serviceTypeId, string categoryName, string categoryResourceName,
            long sortOrder, long modifiedBy, DateTime modifiedOn, bool isActive)
        {
            ServiceCategoryId = serviceCategoryId;
            ServiceTypeId = serviceTypeId;
            CategoryName = categoryName;
            CategoryResourceName = categoryResourceName;
            SortOrder = sortOrder;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            IsActive = isActive;
        }
    }
}
