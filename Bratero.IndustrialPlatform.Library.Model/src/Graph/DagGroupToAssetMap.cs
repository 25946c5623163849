/*
 * Extends the group-to-asset map entity with the asset's status, kept both as a nullable numeric
 * id and as a status enum that JSON serialization skips, so only the numeric id travels over JSON.
 */
#nullable enable
using Bratero.IndustrialPlatform.Library.Entity.Graph;
using Newtonsoft.Json;
using CorePlatformBase = Bratero.CorePlatform.Library.Base;

namespace Bratero.IndustrialPlatform.Library.Model.Graph;

public class DagGroupToAssetMap: DagGroupToAssetMapEntity
{
    public int? AssetStatusTypeId { get; set; }

    [JsonIgnore]
    public CorePlatformBase.Graph.ContextPointStatusType AssetStatusType { get; set; }

    public DagGroupToAssetMap()
    {

    }

    public DagGroupToAssetMap(long dagGroupToAssetMapId, long assetCpId, string assetName,
        long groupCpId, string groupName, int groupSubTypeId, string groupSubTypeName, long? systemCpId, string systemName, 
        int? systemSubTypeId, string systemSubTypeName) : base(dagGroupToAssetMapId, assetCpId, assetName, groupCpId, groupName, 
        groupSubTypeId, groupSubTypeName, systemCpId, systemName, systemSubTypeId, systemSubTypeName)
    {
        
    }

    /// <summary>
    /// Differs from the previous overload only by assetStatusTypeId after assetName. It sets both
    /// status forms, while the shorter overload leaves the id null and the enum at its default.
    /// </summary>
    public DagGroupToAssetMap(long dagGroupToAssetMapId, long assetCpId, string assetName, int assetStatusTypeId,
        long groupCpId, string groupName, int groupSubTypeId, string groupSubTypeName, long? systemCpId, string systemName, 
        int? systemSubTypeId, string systemSubTypeName) : base(dagGroupToAssetMapId, assetCpId, assetName, groupCpId, groupName, 
        groupSubTypeId, groupSubTypeName, systemCpId, systemName, systemSubTypeId, systemSubTypeName)
    {
        AssetStatusTypeId = assetStatusTypeId;
        // The cast does not check the value, so an id with no matching enum member is stored as
        // is.
        AssetStatusType = (CorePlatformBase.Graph.ContextPointStatusType)assetStatusTypeId;
    }

}
