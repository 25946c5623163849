/*
 * Holds an offline count per site and asset type, stored as a double. The three-argument
 * constructor leaves AssetCpId at zero unless it is assigned afterwards.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.OfflineStatus
{
    public class OfflineAssetCount
    {
        public OfflineAssetCount()
        {
        }

        public OfflineAssetCount(long siteId, long assetTypeId, double overallOfflineCount)
        {
            SiteId = siteId;
            AssetTypeId = assetTypeId;
            OverallOfflineCount = overallOfflineCount;
        }

        //DB Storable Object
        public long SiteId { get; set; }
        public long AssetCpId { get; set; }
        public long AssetTypeId { get; set; }
        public double OverallOfflineCount { get; set; }
    }
}
