/*
 * Id and display name of one context point subtype, used as an element of AssetTreeLibrary's
 * subtype list.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class AssetTreeLibrarySubType
    {
        public int ContextPointSubTypeId { get; set; }
        public string ContextPointSubTypeName { get; set; }
        public AssetTreeLibrarySubType()
        {

        }

        public AssetTreeLibrarySubType(int contextPointSubTypeId, string contextPointSubTypeName)
        {
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointSubTypeName = contextPointSubTypeName;
        }

    }
}
