/*
 * Extends the category-to-subtype map entity with the subtype's name and a list of its properties.
 * The name is set by the full constructor. The property list is left for the caller to set.
 */
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.IndustrialPlatform.Library.Entity.GraphExt;
using Bratero.CorePlatform.Library.Base.Graph;
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.GraphExt
{
    public class CategoryContextPointSubTypeMap : CategoryContextPointSubTypeMapEntity
    {
        /// <summary>
        /// Not assigned by either constructor, so it is null until a caller sets it.
        /// </summary>
        public List<ContextPointSubTypeProperty> ContextPointSubTypeProperties { get; set; }
        public string ContextPointSubTypeName { get; set; }

        public CategoryContextPointSubTypeMap() { }

        /// <summary>
        /// Every argument except contextPointSubTypeName is passed to the base. The name is stored
        /// only on this class, because the base call does not take it.
        /// </summary>
        public CategoryContextPointSubTypeMap(long categoryContextPointSubTypeMapId, long categoryId, long subCategoryId,
            ContextPointType contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, long createdBy, DateTime createdOn, bool isVisible, bool isVisibleInHarvester)
            : base(categoryContextPointSubTypeMapId, categoryId, subCategoryId, contextPointTypeId, contextPointSubTypeId, createdBy, createdOn, isVisible, isVisibleInHarvester)
        {
            ContextPointSubTypeName = contextPointSubTypeName;
        }
    }
}
