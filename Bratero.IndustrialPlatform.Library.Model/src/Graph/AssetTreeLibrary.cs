/*
 * Groups one context point type and its category with the list of subtypes that belong to it, and
 * also exposes the two enums as text.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.IndustrialPlatform.Library.Base.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class AssetTreeLibrary
    {
        public ContextPointType ContextPointType { get; set; }
        /// <summary>
        /// Enum ToString gives the member name, or the number as text when the value names no
        /// member.
        /// </summary>
        public string ContextPointTypePrettyName { get { return ContextPointType.ToString(); } }
        public string CategoryName { get; set; }
        public string CategoryResourceName { get; set; }
        public CategoryType CategoryType { get; set; }
        public string CategoryTypeName { get { return CategoryType.ToString(); } }
        /// <summary>
        /// Starts empty, so subtypes can be added without a null check.
        /// </summary>
        public List<AssetTreeLibrarySubType> AssetTreeLibrarySubTypes { get; set; } = new List<AssetTreeLibrarySubType>();

        public AssetTreeLibrary()
        {

        }

        public AssetTreeLibrary(ContextPointType contextPointType, string categoryName, string categoryResourceName, string contextPointSubTypeName, CategoryType categoryType)
        {
            ContextPointType = contextPointType;
            CategoryName = categoryName;
            CategoryResourceName = categoryResourceName;
            CategoryType = categoryType;
        }
    }
}
