/*
 * A flat row that names one asset together with its site, its CorpAccountName and a status type
 * id. There is no parameterless constructor, so every instance starts from the six values passed
 * in. The setters stay public, so any of these values can still change later.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Inventory
{
    public class InventoryAssets
    {
        public long SiteCpId { get; set; }

        public long AssetId { get; set; }

        public string CorpAccountName { get; set; }

        public string SiteName { get; set; }

        public string AssetName { get; set; }

        public int AssetStatusTypeId { get; set; }

        public InventoryAssets(long siteCpId, long assetId, string corpAccountName, string siteName, string assetName, int assetStatusTypeId)
        {
            SiteCpId = siteCpId;
            AssetId = assetId;
            CorpAccountName = corpAccountName;
            SiteName = siteName;
            AssetName = assetName;
            AssetStatusTypeId = assetStatusTypeId;
        }
    }
}
