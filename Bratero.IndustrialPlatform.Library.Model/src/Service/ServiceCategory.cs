/*
 * Extends the service category and asset classification entities with constructors that pass every
 * value straight to the base classes. ServiceCategory also adds two lists, one of context point
 * type maps and one of classifications, which neither constructor sets.
 */
using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.IndustrialPlatform.Library.Entity.Service;

namespace Bratero.IndustrialPlatform.Library.Model.Service
{
    public class ServiceCategory : ServiceCategoryEntity
    {
        /// <summary>
        /// Not initialised by either constructor, so it stays null until a caller assigns it, and
        /// readers must handle null.
        /// </summary>
        public List<ServiceContextPointTypeMap> AssetTypes { get; set; }
        public List<ServiceCategoryAssetClassification> AssetClassifications { get; set; }

        public ServiceCategory() { }
        public ServiceCategory(long serviceCategoryId, ServiceType serviceTypeId, string categoryName, string categoryResourceName, long sortOrder, long modifiedBy, DateTime modifiedOn, bool isActive)
            : base(serviceCategoryId, serviceTypeId, categoryName, categoryResourceName, sortOrder, modifiedBy, modifiedOn, isActive) 
        {
        }
    }

    public class ServiceCategoryAssetClassification : ServiceCategoryAssetClassificationEntity
    {
        public ServiceCategoryAssetClassification() { }
        /// <summary>
        /// Forwards all eight arguments to the entity base unchanged; assetClassificationName is
        /// the only nullable one.
        /// </summary>
        public ServiceCategoryAssetClassification(long serviceCategoryId, string? assetClassificationName, string assetClassificationResourceName, int assetClassificationValueId,
                                                     long sortOrder, long modifiedBy, DateTime modifiedOn, bool isActive)
            : base(serviceCategoryId, assetClassificationName, assetClassificationResourceName, assetClassificationValueId, sortOrder, modifiedBy, modifiedOn, isActive) 
        {
        }
    }
}
