/*
 * Adds an area name and its resource name to the category area entity. Every other constructor
 * value is passed to the base unchanged.
 */
using Bratero.IndustrialPlatform.Library.Entity.GraphExt;
using Bratero.IndustrialPlatform.Library.Base.Graph;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.GraphExt
{
    public class CategoryArea : CategoryAreaEntity
    {
        public string AreaName { get; set; }
        public string AreaNameResourceName { get; set; }

        public CategoryArea() { }

        /// <summary>
        /// areaName and areaNameResourceName are stored here, while the rest go to
        /// CategoryAreaEntity. Both new parameters are strings, as are areaTypeName and
        /// areaTypeResourceName next to them, so a swap compiles without error.
        /// </summary>
        public CategoryArea(long categoryId, long subCategoryId, AreaOrGroupType areaOrGroupTypeId,
            string areaTypeName, string areaTypeResourceName, string areaName, string areaNameResourceName, long modifiedBy, DateTime modifiedOn, bool isActive)
            : base(categoryId, subCategoryId, areaOrGroupTypeId, areaTypeName, areaTypeResourceName, modifiedBy, modifiedOn, isActive)
        {
            AreaName = areaName;
            AreaNameResourceName = areaNameResourceName;
        }
    }
}
