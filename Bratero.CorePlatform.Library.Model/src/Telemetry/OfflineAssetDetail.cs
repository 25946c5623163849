/*
 * Per-asset offline summary holding the asset and site ids, the asset subtype id and a fractional
 * count of offline days. The four-argument constructor sets all of them at once, while the
 * parameterless one leaves each at zero for setters to fill.
 */
namespace Bratero.CorePlatform.Library.Model.Telemetry
{
    public class OfflineAssetDetail
    {
        public long AssetId { get; set; }
        public long SiteId { get; set; }
        public double OfflineNoOfDays { get; set; }
        public int AssetSubTypeId { get; set; }
        public OfflineAssetDetail()
        { 
        
        }
        public OfflineAssetDetail(long assetId,
                                    long siteId,
                                    double offlineNoOfDays,
                                    int assetSubTypeId)
        {
            AssetId = assetId;
            SiteId = siteId;
            OfflineNoOfDays = offlineNoOfDays;
            AssetSubTypeId = assetSubTypeId;
        }
    }
}
