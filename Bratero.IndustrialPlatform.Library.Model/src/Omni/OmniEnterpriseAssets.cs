/*
 * Top-level list of asset groups, which starts empty.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Omni
{

    public class OmniEnterpriseAssets
    {

        public List<OmniEnterpriseViewAssetDetails> Assets { get; set; } = new();
    }
}
