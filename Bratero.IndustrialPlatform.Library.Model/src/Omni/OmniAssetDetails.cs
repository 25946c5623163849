/*
 * Status counts for a set of assets, with top and bottom lists that start empty rather than null.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    public class OmniAssetDetails
    {
        public OmniAssetStatusCounts AssetStatusCounts { get; set; }

        public List<OmniTopBottomSiteDetailsModel> TopAssets { get; set; } = new();

        public List<OmniTopBottomSiteDetailsModel> BottomAssets { get; set; } = new();
    }
}
