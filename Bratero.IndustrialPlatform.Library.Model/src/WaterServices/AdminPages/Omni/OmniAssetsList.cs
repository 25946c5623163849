/*
 * Describes an asset entry for Omni lists: ids of the asset, its port, parent and context point,
 * type ids and coordinates. Each constructor fills a different subset, and the fields it skips
 * keep zero defaults, so zero can mean either unset or a real value.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Omni
{
    public class OmniAssetsList
    {
        public long AssetId { get; set; }
        public string AssetName { get; set; }
        public int AssetSubTypeId { get; set; }
        public long PortId { get; set; }
        public long ParentId { get; set; }
        public long ContextId { get; set; }
        public int AssetTypeId { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public OmniAssetsList()
        {

        }

        /// <summary>
        /// assetId arrives as int and widens to the long property.
        /// </summary>
        public OmniAssetsList(int assetId, string assetName)
        {
            AssetId = assetId;
            AssetName = assetName;
        }

        public OmniAssetsList(long contextpointId, int assetTypeId, int assetSubTypeId, long assetId)
        {
            ContextId = contextpointId;
            AssetTypeId = assetTypeId;
            AssetSubTypeId = assetSubTypeId;
            AssetId = assetId;
        }

        public OmniAssetsList(long contextpointId, long parentId, long assetId)
        {
            ContextId = contextpointId;
            ParentId = parentId;
            AssetId = assetId;
        }

        /// <summary>
        /// Coordinates are plain doubles with no range check.
        /// </summary>
        public OmniAssetsList(long contextpointId, long assetId, double latitude, double longitude)
        {
            ContextId = contextpointId;
            AssetId = assetId; 
            Latitude = latitude;
            Longitude = longitude;
        }
    }
}
