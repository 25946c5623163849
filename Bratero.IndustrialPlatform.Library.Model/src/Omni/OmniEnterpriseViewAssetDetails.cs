/*
 * Groups asset details under one asset subtype id and name; the list starts empty.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Omni
{

    public class OmniEnterpriseViewAssetDetails
    {
        public long AssetSubTypeId { get; set; }

        public string AssetSubTypeName { get; set; }

        public List<OmniAssetDetails> AssetDetails { get; set; } = new();
    }
}
