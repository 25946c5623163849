namespace Bratero.IndustrialPlatform.Library.Model.AssetHarvesters
{
    /// <summary>
    /// Represents the category asset mapping count.
    /// </summary>
    public class CategoryAssetActiveMapCount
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
        /// Gets or sets the asset count.
        /// </summary>
        /// <value>
        /// The asset count.
        /// </value>
        public long AssetCount { get; set; }

        /// <summary>
        /// Gets or sets the mapped asset count.
        /// </summary>
        /// <value>
        /// The mapped asset count.
        /// </value>
        public long MappedAssetCount { get; set; }

        /// <summary>
        /// Checks all assets are mapped.
        /// </summary>
        /// <value>
        ///   <c>true</c> if all assets are mapped; otherwise, <c>false</c>.
        /// </value>
        public bool AllAssetsMapped { get; set; } 
        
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
        /// Initializes a new instance of the <see cref="CategoryAssetActiveMapCount"/> class.
        /// </summary>
        public CategoryAssetActiveMapCount()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryAssetActiveMapCount"/> class.
        /// </summary>
        /// <param name="siteCpId">The site identifier.</param>
        /// <param name="siteName">Name of the site.</param>
        /// <param name="categoryId">The category identifier.</param>
        /// <param name="categoryName">Name of the category.</param>
        /// <param name="subCategoryId">The sub category identifier.</param>
        /// <param name="subCategoryName">Name of the sub category.</param>
        /// <param name="assetCount">The asset count.</param>
        /// <param name="mappedAssetCount">The mapped asset count.</param>
        /// <param name="categoryIconFileName">The category icon file name.</param>
        /// <param name="categoryOrder">The category order</param>
        /// <param name="allAssetsMapped">All assets are mapped</param>
        public CategoryAssetActiveMapCount(long siteCpId, string siteName, long categoryId, string categoryName, long subCategoryId, string subCategoryName, int assetCount, int mappedAssetCount, string categoryIconFileName, int categoryOrder, bool allAssetsMapped)
        {
            // The counts come in as int and are stored in long properties.
            SiteCpId = siteCpId;
            SiteName = siteName;
            CategoryId = categoryId;
            CategoryName = categoryName;
            SubCategoryId = subCategoryId;
            SubCategoryName = subCategoryName;
            AssetCount = assetCount;
            MappedAssetCount = mappedAssetCount;
            CategoryIconFileName = categoryIconFileName;
            CategoryOrder = categoryOrder;
            // AllAssetsMapped is taken as given and not worked out from AssetCount and
            // MappedAssetCount, so a caller can pass a value that does not match them.
            AllAssetsMapped = allAssetsMapped;
        }
    }
}
