namespace Bratero.IndustrialPlatform.Library.Model.AssetHarvesters
{
    /// <summary>
    /// Represents the category sub category.
    /// </summary>
    public class CategorySubCategory
    {
        /// <summary>
        /// Gets or sets the category identifier.
        /// </summary>
        /// <value>
        /// The category identifier.
        /// </value>
        public long CategoryId { get; set; }

        /// <summary>
        /// Gets or sets the name of the category.
        /// </summary>
        /// <value>
        /// The name of the category.
        /// </value>
        public string CategoryName { get; set; }

        /// <summary>
        /// Gets or sets the sub category identifier.
        /// </summary>
        /// <value>
        /// The sub category identifier.
        /// </value>
        public long SubCategoryId { get; set; }

        /// <summary>
        /// Gets or sets the name of the sub category.
        /// </summary>
        /// <value>
        /// The name of the sub category.
        /// </value>
        public string SubCategoryName { get; set; }

        /// <summary>
        /// Gets or sets the context point type identifier.
        /// </summary>
        /// <value>
        /// The context point type identifier.
        /// </value>
        public int ContextPointTypeId { get; set; }

        /// <summary>
        /// Gets or sets the context point sub type identifier.
        /// </summary>
        /// <value>
        /// The context point sub type identifier.
        /// </value>
        public int ContextPointSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the name of the context point sub type.
        /// </summary>
        /// <value>
        /// The name of the context point sub type.
        /// </value>
        public string ContextPointSubTypeName { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CategorySubCategory"/> class.
        /// </summary>
        public CategorySubCategory()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CategorySubCategory"/> class.
        /// </summary>
        /// <param name="categoryId">The category identifier.</param>
        /// <param name="categoryName">Name of the category.</param>
        /// <param name="subCategoryId">The sub category identifier.</param>
        /// <param name="subCategoryName">Name of the sub category.</param>
        /// <param name="contextPointTypeId">The context point type identifier.</param>
        /// <param name="contextPointSubTypeId">The context point sub type identifier.</param>
        /// <param name="contextPointSubTypeName">Name of the context point sub type.</param>
        public CategorySubCategory(long categoryId, string categoryName, long subCategoryId, string subCategoryName, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName)
        {
            // Holds one flat row linking a category and sub-category to a single context point
            // type and sub-type.
            CategoryId = categoryId;
            CategoryName = categoryName;
            SubCategoryId = subCategoryId;
            SubCategoryName = subCategoryName;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointSubTypeName = contextPointSubTypeName;
        }
    }
}
