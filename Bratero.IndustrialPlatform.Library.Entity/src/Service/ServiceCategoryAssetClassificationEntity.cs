using Newtonsoft.Json;
using System;
namespace Bratero.IndustrialPlatform.Library.Entity.Service
{
    /// <summary>
    /// An asset classification value within a service category, with its resource name and sort
    /// order. As in ServiceContextPointTypeMapEntity, the audit and active fields are not carried
    /// in JSON.
    /// </summary>
    public class ServiceCategoryAssetClassificationEntity
    {
        public long ServiceCategoryId { get; set; }
        public string? AssetClassificationName { get; set; }
        public string AssetClassificationResourceName { get; set; }
        public int AssetClassificationValueId { get; set; }
        public long SortOrder { get; set; }
        [JsonIgnore] public long ModifiedBy { get; set; }
        [JsonIgnore] public DateTime ModifiedOn { get; set; }
        [JsonIgnore] public bool IsActive { get; set; }
        public ServiceCategoryAssetClassificationEntity() { }
        public ServiceCategoryAssetClassificationEntity(long serviceCategoryId, string? assetClassificationName, string assetClassificationResourceName,
            int assetClassificationValueId, long sortOrder, long modifiedBy, DateTime modifiedOn, bool isActive)
        {
            ServiceCategoryId = serviceCategoryId;
            AssetClassificationName = assetClassificationName;
            AssetClassificationResourceName = assetClassificationResourceName;
            AssetClassificationValueId = assetClassificationValueId;
            SortOrder = sortOrder;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            IsActive = isActive;
        }
    }
}
