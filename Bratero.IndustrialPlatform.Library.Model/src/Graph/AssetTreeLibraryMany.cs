/*
 * Flat form of an asset library entry holding one type, subtype and category per object, whereas
 * AssetTreeLibrary nests many subtypes under one type.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.IndustrialPlatform.Library.Base.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class AssetTreeLibraryMany
    {
        public ContextPointType ContextPointType { get; set; }
        /// <summary>
        /// Derived on each read from ContextPointType, so it cannot drift from the enum value.
        /// </summary>
        public string ContextPointTypePrettyName { get { return ContextPointType.ToString(); } }
        public string CategoryName { get; set; }
        public string CategoryResourceName { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public string ContextPointSubTypeName { get; set; }
        public CategoryType CategoryType { get; set; }
        public string CategoryTypeName { get { return CategoryType.ToString(); } }
        public AssetTreeLibraryMany()
        {
        }
        /// <summary>
        /// Casts the raw ids to ContextPointType and CategoryType without checking them, so an id
        /// with no enum member is kept and its pretty name reads as digits.
        /// </summary>
        public AssetTreeLibraryMany(int contextPointTypeId, int contextPointSubTypeId, string categoryName, string categoryResourceName, string contextPointSubTypeName, int categoryTypeId)
        {
            ContextPointType = (ContextPointType)contextPointTypeId;
            CategoryName = categoryName;
            CategoryResourceName = categoryResourceName;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointSubTypeName = contextPointSubTypeName;
            CategoryType = (CategoryType)categoryTypeId;
        }
    }
}
