/*
 * Ties an asset CpId to two pieces of core telemetry configuration: its ContextPointMetadata and
 * its AssetCreationConfig. Either one may be null until it is assigned.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;

namespace Bratero.IndustrialPlatform.Library.Model.Inventory
{
    public class InventoryConfigUtilityModel
    {
        public long AssetCpId { get; set; }

        public ContextPointMetadata ContextPointMetadata { get; set; }

        public Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig.AssetCreationConfig AssetCreationConfig { get; set; }
    }
}
