/*
 * Wraps the subcategory entity with no added state. Its constructors only pass their arguments to
 * the base in the same order.
 */
using Bratero.IndustrialPlatform.Library.Entity.GraphExt;
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.CorePlatform.Library.Base.Graph;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.GraphExt
{
    public class SubCategory : SubCategoryEntity
    {
        public SubCategory() { }

        public SubCategory(long categoryId, long subCategoryId, string subCategoryName, string subCategoryResourceName,
            long modifiedBy, DateTime modifiedOn, bool isVisible, bool isVisibleInHarvester)
            : base(categoryId, subCategoryId, subCategoryName, subCategoryResourceName, modifiedBy, modifiedOn, isVisible, isVisibleInHarvester)
        {
        }
    }
}
