/*
 * Carries one asset's id, name and status, and the system it belongs to, for listing under a
 * group.
 */
using Newtonsoft.Json;
using CorePlatformBase = Bratero.CorePlatform.Library.Base;

namespace Bratero.IndustrialPlatform.Library.Model.Graph;

public class DagGroupToAssetMapDetails
{
    public long AssetCpId { get; set; }

    public string AssetName { get; set; } = null!;

    public int? AssetStatusTypeId { get; set; }

    [JsonIgnore]
    public CorePlatformBase.Graph.ContextPointStatusType AssetStatusType { get; set; }

    /// <summary>
    /// The enum itself is excluded from JSON, so this read-only text is how the status name is
    /// serialized. ToString gives plain digits for a value with no enum member.
    /// </summary>
    public string AssetStatusTypePrettyName => AssetStatusType.ToString();

    public long? SystemCpId { get; set; }

    public string? SystemName { get; set; }

    public int? SystemSubTypeId { get; set; }

    public string? SystemSubTypeName { get; set; }
}
