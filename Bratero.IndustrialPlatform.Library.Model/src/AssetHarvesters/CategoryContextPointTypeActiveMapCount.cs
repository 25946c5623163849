namespace Bratero.IndustrialPlatform.Library.Model.AssetHarvesters
{
    /// <summary>
    /// Represents the category context point type mapping count.
    /// </summary>
    public class CategoryContextPointTypeActiveMapCount
    {
        /// <summary>
        /// Gets or sets the Site CpId.
        /// </summary>
        /// <value>
        /// The Site CpId.
        /// </value>
        public long SiteCpId { get; set; }

        /// <summary>
        /// Gets or sets the name of the site.
        /// </summary>
        /// <value>
        /// The name of the site.
        /// </value>
        public string SiteName { get; set; }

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
        /// Gets or sets the sub category identifier..
        /// </summary>
        /// <value>
        /// The sub category identifier..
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
        /// Gets or sets the context point type count.
        /// </summary>
        /// <value>
        /// The context point type count.
        /// </value>
        public long ContextPointTypeCount { get; set; }

        /// <summary>
        /// Gets or sets the mapped context point type count.
        /// </summary>
        /// <value>
        /// The mapped context point type count.
        /// </value>
        public long MappedContextPointTypeCount { get; set; }

        /// <summary>
        /// Checks all contextpointType is mapped.
        /// </summary>
        /// <value>
        ///   <c>true</c> if all contextpointType are mapped; otherwise, <c>false</c>.
        /// </value>
        public bool AllContextPointTypeMapped { get; set; } 
        
        /// <summary>
        /// Gets or sets the category icon file name.
        /// </summary>
        /// <value>
        /// The category icon file name.
        /// </value>
        public string CategoryIconFileName { get; set; }

        /// <summary>
        /// gets or sets the category order. 
        /// </summary>
        /// <value>
        /// The category order.
        /// </value>
        public int CategoryOrder { get; set; }

        /// <summary>
        /// gets or sets the ContextPointTypeId. 
        /// </summary>
        /// <value>
        /// The context point type identifier.
        /// </value>
        public int ContextPointTypeId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryContextPointTypeActiveMapCount"/> class.
        /// </summary>
        public CategoryContextPointTypeActiveMapCount()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryContextPointTypeActiveMapCount"/> class.
        /// </summary>
        /// <param name="siteCpId">The site identifier.</param>
        /// <param name="siteName">Name of the site.</param>
        /// <param name="categoryId">The category identifier.</param>
        /// <param name="categoryName">Name of the category.</param>
        /// <param name="subCategoryId">The sub category identifier.</param>
        /// <param name="subCategoryName">Name of the sub category.</param>
        /// <param name="contextpointtypeCount">The context point type count.</param>
        /// <param name="mappedcontextpointtypeCount">The mapped context point type count.</param>
        /// <param name="categoryIconFileName">The category icon file name.</param>
        /// <param name="categoryOrder">The category order</param>
        /// <param name="allcontextpointtypeMapped">All context point types are mapped</param>
        /// <param name="contextPointTypeId">contextpoint type Id</param>
        public CategoryContextPointTypeActiveMapCount(long siteCpId, string siteName, long categoryId, string categoryName, long subCategoryId, string subCategoryName, int contextpointtypeCount, int mappedcontextpointtypeCount, string categoryIconFileName, int categoryOrder, bool allcontextpointtypeMapped, int contextPointTypeId)
        {
            // The counts are passed as int but stored as long.
            SiteCpId = siteCpId;
            SiteName = siteName;
            CategoryId = categoryId;
            CategoryName = categoryName;
            SubCategoryId = subCategoryId;
            SubCategoryName = subCategoryName;
            ContextPointTypeCount = contextpointtypeCount;
            MappedContextPointTypeCount = mappedcontextpointtypeCount;
            CategoryIconFileName = categoryIconFileName;
            CategoryOrder = categoryOrder;
            // AllContextPointTypeMapped is stored as passed in and is not checked against the two
            // counts.
            AllContextPointTypeMapped = allcontextpointtypeMapped;
            ContextPointTypeId = contextPointTypeId;
        }
    }
}
