/*
 * Describes a subcategory under a category, with its name, resource name, modification stamp and
 * two visibility flags; the constructor copies all eight values unchanged.
 */
using System;

using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Entity.GraphExt
{
    public class SubCategoryEntity
    {
        public long CategoryId { get; set; }
        public long SubCategoryId { get; set; }

        public string SubCategoryName { get; set; }

        public string SubCategoryResourceName { get; set; }
        /// <summary>
        /// The JsonIgnore attributes keep ModifiedBy and ModifiedOn out of Newtonsoft.Json output
        /// and unset on input, while both visibility flags are still serialised.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public long ModifiedBy { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public DateTime ModifiedOn { get; set; }

        public bool IsVisible { get; set; }

        /// <summary>
        /// Independent of IsVisible; the code sets no rule linking the two flags.
        /// </summary>
        public bool IsVisibleInHarvester { get; set; }

        public SubCategoryEntity()
        {
        }

        public SubCategoryEntity(long categoryId, long subCategoryId, string subCategoryName, string subCategoryResourceName, long modifiedBy, DateTime modifiedOn, bool isVisible, bool isVisibleInHarvester)
        {
            CategoryId = categoryId;
            SubCategoryId = subCategoryId;
            SubCategoryName = subCategoryName;
            SubCategoryResourceName = subCategoryResourceName;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            IsVisible = isVisible;
            IsVisibleInHarvester = isVisibleInHarvester;
        }
    }

}
