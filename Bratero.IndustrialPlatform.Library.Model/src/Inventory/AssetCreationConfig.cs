namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    /// <summary>
    /// The asset creation configuration carried with an asset's metadata
    /// (InventoryConfigUtilityModel names it fully qualified in this namespace). No caller reads
    /// its members, and none of the first commit's files holds it.
    /// </summary>
    public class AssetCreationConfig
    {
    }
}
