using Bratero.IndustrialPlatform.Library.Base.Graph;
using Bratero.IndustrialPlatform.Library.Entity.GraphExt;
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.AssetHarvesters
{
    /// <summary>
    /// Represent Category Translations
    /// For SPs NoSql
    /// </summary>
    public class CategoryTranslation : CategoryEntity
    {
        /// <summary>
        /// Gets/Sets the translatedNames.
        /// </summary>
        /// <value>
        /// The translatedNames.
        /// </value>
        public  Dictionary<string, string> TranslatedNames { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryTranslation" /> class.
        /// </summary>
        public CategoryTranslation() : base() { }
        /// <summary>
        /// Initializes a new instance of the CategoryTranslation class.
        /// </summary>
        /// <param name="categoryId">The category identifier.</param>
        /// <param name="categoryName">Category name.</param>
        /// <param name="categoryTypeId">The category type identifier.</param>
        /// <param name="categoryResourceName">Name of the category resource.</param>
        /// <param name="modifiedBy">The modified by.</param>
        /// <param name="modifiedOn">The modified on.</param>
        /// <param name="isVisible">is Visible</param>
        /// <param name="isVisibleInHarvester">is visible in Harvester</param>
        /// <param name="categoryOrder">CategoryOrder</param>
        /// <param name="categoryIconFileName">CategoryIconFileName</param>
        public CategoryTranslation(long categoryId, string categoryName, CategoryType categoryTypeId,
            string categoryResourceName, long modifiedBy, DateTime modifiedOn, bool isVisible, bool isVisibleInHarvester, int categoryOrder, string categoryIconFileName) 
            : base(categoryId, categoryName, categoryTypeId, categoryResourceName, modifiedBy, modifiedOn, isVisible, isVisibleInHarvester, categoryOrder, categoryIconFileName)
        {
        }
    }
}
