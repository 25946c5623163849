using Bratero.IndustrialPlatform.Library.Base.Graph;
using Newtonsoft.Json;
using System;
namespace Bratero.IndustrialPlatform.Library.Entity.GraphExt
{
    /// <summary>
    /// CategoryEntity stores information about Category/SubCategory.
    /// </summary>
    public class CategoryEntity
    {
        /// <summary>
        /// Gets or sets CategoryId
        /// </summary>
        /// <value>
        /// CategoryId corresponds to Id of the Category.
        /// </value>
        public long CategoryId { get; set; }

        /// <summary>
        /// Gets or sets CategoryName
        /// </summary>
        /// <value>
        /// CategoryName corresponds to Name of the Category.
        /// </value>
        public string CategoryName { get; set; }

        /// <summary>
        /// Gets or sets CategoryTypeId
        /// </summary>
        /// <value>
        /// CategoryTypeId corresponds to Id of the category type.
        /// </value>
        public CategoryType CategoryTypeId { get; set; }

        /// <summary>
        /// Gets or sets CategoryResourceName
        /// </summary>
        /// <value>
        /// CategoryResourceName corresponds to Resource Name of the category.
        /// </value>
        public string CategoryResourceName { get; set; }

        /// <summary>
        /// Gets or sets ModifiedBy
        /// </summary>
        /// <value>
        /// ModifiedBy corresponds to Id of the user who modified the category.
        /// </value>
        [JsonIgnore]
        public long ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets ModifiedOn
        /// </summary>
        /// <value>
        /// ModifiedOn corresponds to Datetime when category was modified.
        /// </value>
        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets IsVisible
        /// </summary>
        /// <value>
        /// IsVisible corresponds to bool flag about if the category is
        /// visible or not.
        /// </value>
        public bool IsVisible { get; set; }

        /// <summary>
        /// Gets or sets IsVisibleInHarvester
        /// </summary>
        /// <value>
        /// IsVisibleInHarvester corresponds to bool flag about if the category
        /// is visible or not in harvester.
        /// </value>
        public bool IsVisibleInHarvester { get; set; }

        /// <summary>
        /// Gets or sets CategoryOrder
        /// </summary>
        /// <value>
        /// CategoryOrder provides order in which category should be displayed.
        /// </value>
        public int CategoryOrder { get; set; }

        /// <summary>
        /// Gets or sets CategoryIconFileName
        /// </summary>
        /// <value>
        /// CategoryIconFileName corresponds to Icon file name.
        /// </value>
        public string CategoryIconFileName { get; set; }
        /// <summary>
        /// Parameterless form. Unlike the mapping entity, the two visibility flags on a category
        /// are not JsonIgnore, so they travel in JSON. Only ModifiedBy and ModifiedOn are left out
        /// of it.
        /// </summary>
        public CategoryEntity() { }

        /// <summary>
        /// CategoryEntity constructor thats initializes all the memebers of the class.
        /// </summary>
        /// <param name="categoryId"></param>
        /// <param name="categoryName"></param>
        /// <param name="categoryTypeId"></param>
        /// <param name="categoryResourceName"></param>
        /// <param name="modifiedBy"></param>
        /// <param name="modifiedOn"></param>
        /// <param name="isVisible"></param>
        /// <param name="isVisibleInHarvester"></param>
        /// <param name="categoryOrder"></param>
        /// <param name="categoryIconFileName"></param>
        public CategoryEntity
        (
            long categoryId,
            string categoryName,
            CategoryType categoryTypeId,
            string categoryResourceName,
            long modifiedBy,
            DateTime modifiedOn,
            bool isVisible,
            bool isVisibleInHarvester,
            int categoryOrder,
            string categoryIconFileName
        )
        {
            // Assigns every field. CategoryOrder is stored as given, with no check for duplicate
            // or negative order values.
            CategoryId = categoryId;
            CategoryName = categoryName;
            CategoryTypeId = categoryTypeId;
            CategoryResourceName = categoryResourceName;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            IsVisible = isVisible;
            IsVisibleInHarvester = isVisibleInHarvester;
            CategoryOrder = categoryOrder;
            CategoryIconFileName = categoryIconFileName;
        }
    }
}
