/*
 * Pairs one asset's context point id and name with the id and name of its system, as a small
 * lookup record.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class AssetDetailsLite
    {
        public long AssetCpId { get; set; }
        public string AssetName { get; set; }
        public long SystemCpId { get; set; }
        public string SystemName { get; set; }

        public AssetDetailsLite()
        {
        }

        public AssetDetailsLite(long assetCpId, string assetName, long systemCpId, string systemName)
        {
            AssetCpId = assetCpId;
            AssetName = assetName;
            SystemCpId = systemCpId;
            SystemName = systemName;
        }
    }
}
