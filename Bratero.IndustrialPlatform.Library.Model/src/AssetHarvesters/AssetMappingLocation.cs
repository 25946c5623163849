/*
 * Holds an asset context point id, a mapping location context point id and an asset sub type id,
 * set once by the constructor and mutable afterwards.
 */
namespace Bratero.IndustrialPlatform.Library.Model.AssetHarvesters
{
    public class AssetMappingLocation
    {
        public AssetMappingLocation(long assetContextPointId, long mappingLocationCpId, int assetSubTypeId)
        { 
            AssetContextPointId = assetContextPointId;
            MappingLocationCpId = mappingLocationCpId;
            AssetSubTypeId = assetSubTypeId;
        }
        public long AssetContextPointId { get; set; }
        public long MappingLocationCpId { get; set; }
        public int AssetSubTypeId { get; set; }
    }
}
