/*
 * Holds one audit row for a change to an edge between a context point and its child: the current
 * and prior endpoints, edge type, asset tree order and modification details, with the child's type
 * ids, the operation name and the row's creation time. Each current value sits beside its Old
 * counterpart, so comparing the two shows what the operation altered. The single 19-argument
 * constructor is the only way to build one.
 */
namespace Bratero.CorePlatform.Library.Model.Monitoring.AuditTrial
{
    public class ContextPointEdgesChange
    {
        /// <summary>
        /// Arguments come in current-then-old pairs of the same type, so swapping two neighbours
        /// still compiles and silently reverses the change; check the order when editing a call.
        /// Only the audit id, operation and creation time are non-nullable.
        /// </summary>
        public ContextPointEdgesChange(long _contextPointEdges_Audit_Id, long? _contextPointId, long? _oldContextPointId, long? _childId, long? _oldChildId, int? _contextPointTypeId, int? _contextPointSubTypeId, int? _childContextPointTypeId, int? _childContextPointSubTypeId, int? _edgeType, int? _oldEdgeType, int? _assetTreeOrder, int? _oldAssetTreeOrder, long? _modifiedBy, long? _oldModifiedBy, DateTime? _modifiedOn, DateTime? _oldModifiedOn, string _operation, DateTime _createdOn)
        {
            ContextPointEdges_Audit_Id = _contextPointEdges_Audit_Id;
            ContextPointId = _contextPointId;
            OldContextPointId = _oldContextPointId;
            ChildId = _childId;
            OldChildId = _oldChildId;
            ContextPointTypeId = _contextPointTypeId;
            ContextPointSubTypeId = _contextPointSubTypeId;
            ChildContextPointTypeId = _childContextPointTypeId;
            ChildContextPointSubTypeId = _childContextPointSubTypeId;
            EdgeType = _edgeType;
            OldEdgeType = _oldEdgeType;
            AssetTreeOrder = _assetTreeOrder;
            OldAssetTreeOrder = _oldAssetTreeOrder;
            ModifiedBy = _modifiedBy;
            OldModifiedBy = _oldModifiedBy;
            ModifiedOn = _modifiedOn;
            OldModifiedOn = _oldModifiedOn;
            Operation = _operation;
            CreatedOn = _createdOn;
        }

        /// <summary>
        /// Identifies the audit row itself, not the context point whose edge changed.
        /// </summary>
        public long ContextPointEdges_Audit_Id { get; set; }
        public long? ContextPointId { get; set; }
        public long? OldContextPointId { get; set; }
        public long? ChildId { get; set; }
        public long? OldChildId { get; set; }
        public int? ContextPointTypeId { get; set; }
        public int? ContextPointSubTypeId { get; set; }
        public int? ChildContextPointTypeId { get; set; }
        public int? ChildContextPointSubTypeId { get; set; }
        public int? EdgeType { get; set; }
        public int? OldEdgeType { get; set; }
        public int? AssetTreeOrder { get; set; }
        public int? OldAssetTreeOrder { get; set; }
        public long? ModifiedBy { get; set; }
        public long? OldModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public DateTime? OldModifiedOn { get; set; }
        public string Operation { get; set; }
        public DateTime CreatedOn { get; set; }

    }
}
