/*
 * Maps one asset context point to the group and system it belongs to, with an id, name, subtype id
 * and subtype name for each. The asset id is required, but every group and system field may be
 * null, so an asset with no group or system still fits in one row. The constructor copies all
 * eleven values unchanged.
 */
namespace Bratero.IndustrialPlatform.Library.Entity.Graph
{
    public class DagGroupToAssetMapEntity
    {
        public long DagGroupToAssetMapId { get; set; }

        public long AssetCpId { get; set; }

        public string AssetName { get; set; }

        /// <summary>
        /// A nullable long, so null marks an asset with no group rather than a group with id zero.
        /// </summary>
        public long? GroupCpId { get; set; }

        public string GroupName { get; set; }

        public int?  GroupSubTypeId { get; set; }

        public string GroupSubTypeName { get; set; }

        public long? SystemCpId { get; set; }

        public string SystemName { get; set; }

        public int? SystemSubTypeId { get; set; }

        public string SystemSubTypeName { get; set; }

        public DagGroupToAssetMapEntity()
        {
        }

        public DagGroupToAssetMapEntity(long dagGroupToAssetMapId, long assetCpId, string assetName, long? groupCpId, string groupName, int? groupSubTypeId, string groupSubTypeName, long? systemCpId, string systemName, int? systemSubTypeId, string systemSubTypeName)
        {
            DagGroupToAssetMapId = dagGroupToAssetMapId;
            AssetCpId = assetCpId;
            AssetName = assetName;
            GroupCpId = groupCpId;
            GroupName = groupName;
            GroupSubTypeId = groupSubTypeId;
            GroupSubTypeName = groupSubTypeName;
            SystemCpId = systemCpId;
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
            SystemSubTypeName = systemSubTypeName;
        }
    }
}
