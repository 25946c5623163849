/*
 * Pairs a port subtype with an asset subtype, optionally narrowed by context point type.
 */
namespace Bratero.IndustrialPlatform.Library.Model.AssetHarvesters
{
    public class WaterQualityEnabledPortsAndAssets
    {
        public int? CpSubTypeId { get; set; }
        public int? CpTypeId { get; set; }
        public int? AssetSubTypeId { get; set; }

        public WaterQualityEnabledPortsAndAssets() { }

        /// <summary>
        /// Leaves CpTypeId null; the three-argument overload sets all three ids.
        /// </summary>
        public WaterQualityEnabledPortsAndAssets(int portSubTypeId , int assetSubTypeId) 
        {
            CpSubTypeId = portSubTypeId;
            AssetSubTypeId = assetSubTypeId;
        }

        public WaterQualityEnabledPortsAndAssets(int portSubTypeId, int cpType, int assetSubTypeId)
        {
            CpSubTypeId = portSubTypeId;
            CpTypeId = cpType;
            AssetSubTypeId = assetSubTypeId;
        }
    }
}
