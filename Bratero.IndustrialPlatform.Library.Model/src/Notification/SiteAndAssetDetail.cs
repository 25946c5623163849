/*
 * Holds an asset and the site it belongs to.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class SiteAndAssetDetail
    {
        /// <summary>
        /// Takes the asset first and the site second, although it assigns the site first.
        /// assetSubTypeId is not set here and stays 0 until assigned.
        /// </summary>
        public SiteAndAssetDetail(long _assetId, string _assetName, long _siteId, string _siteName)
        {
            this.siteId = _siteId;
            this.siteName = _siteName;
            this.assetId = _assetId;
            this.assetName = _assetName;
        }

        public long siteId { get; set; }
        public string siteName { get; set; }
        public long assetId { get; set; }
        public int assetSubTypeId { get; set; }
        public string assetName { get; set; }
    }
}
