/*
 * Pairs an id with the list of configurable asset properties.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    public class OmniLimits
    {
        public string Id { get; set; }

        public List<AssetConfigurations> configurations { get; set; }

    }
}
