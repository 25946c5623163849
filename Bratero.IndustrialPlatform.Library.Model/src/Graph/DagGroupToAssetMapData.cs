/*
 * Groups a list of asset details under one group's context point id and name.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Graph;

public class DagGroupToAssetMapData
{
    public long? GroupCpId { get; set; }

    public string GroupName { get; set; } = null!;

    public List<DagGroupToAssetMapDetails> DagGroupToAssetMapDetails { get; set; } = null!;

}
