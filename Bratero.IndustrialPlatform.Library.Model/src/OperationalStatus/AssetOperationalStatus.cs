/*
 * Combines a Dag context point id and a site name with an asset property record and an offline
 * configuration, giving one operational-status entry per asset.
 */
using Bratero.CorePlatform.Library.Model.Graph.AssetProperties;

namespace Bratero.IndustrialPlatform.Library.Model.OperationalStatus;

public class AssetOperationalStatus
{
    public long DagContextPointId { get; set; }
    public string SiteName { get; set; }
    public AtbAssetProperty AtbAssetProperty { get; set; }
    public Graph.OfflineConfiguration OfflineConfiguration { get; set; }
}
