/*
 * Adds three child lists to the category entity, and these are not filled by any constructor here.
 * All constructor values go to CategoryEntity.
 */
using Bratero.IndustrialPlatform.Library.Entity.GraphExt;
using Bratero.IndustrialPlatform.Library.Base.Graph;
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.GraphExt
{
    public class Category : CategoryEntity
    {
        /// <summary>
        /// The three lists have no initializer, so they are null until assigned.
        /// </summary>
        public List<SubCategory> SubCategories { get; set; }
        public List<CategoryArea> CategoryAreas { get; set; }
        public List<CategoryContextPointSubTypeMap> CategoryContextPointSubTypeMaps { get; set; }

        public Category() { }

        /// <summary>
        /// The parameters are in a different order from the base call. isVisibleInHarvester and
        /// categoryOrder are swapped when passed to CategoryEntity, so any change to either
        /// signature must keep this mapping.
        /// </summary>
        public Category(long categoryId, string categoryName, CategoryType categoryTypeId, string categoryResourceName,
            long modifiedBy, DateTime modifiedOn, bool isVisible, int categoryOrder, bool isVisibleInHarvester, string categoryIconFileName)
            : base(categoryId, categoryName, categoryTypeId, categoryResourceName, modifiedBy, modifiedOn, isVisible, isVisibleInHarvester, categoryOrder, categoryIconFileName)
        {
        }
    }
}
