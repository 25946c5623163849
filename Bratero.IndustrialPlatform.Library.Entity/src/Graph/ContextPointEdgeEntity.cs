/*
 * Represents a directed link from a context point to a child, with an edge type, a modification
 * stamp and a position in the asset tree. The full constructor casts the integer edge type to
 * ContextPointEdgeType without checking its range.
 */
using Bratero.IndustrialPlatform.Library.Base.Graph;

using System;

namespace Bratero.IndustrialPlatform.Library.Entity.Graph
{
    public class ContextPointEdgeEntity
    {
        public long ContextPointId { get; set; }
        public long ChildId { get; set; }
        public ContextPointEdgeType ContextPointEdgeType { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }

        public int AssetTreeOrder { get; set; }

        public ContextPointEdgeEntity()
        {

        }

        public ContextPointEdgeEntity(long contextPointId, long childId, int contextPointEdgeType, DateTime modifiedOn, long modifiedBy, int assetTreeOrder)
        {
            ContextPointId = contextPointId;
            ChildId = childId;
            ContextPointEdgeType = (ContextPointEdgeType)contextPointEdgeType;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
            AssetTreeOrder = assetTreeOrder;
        }
        /// <summary>
        /// Sets only the two ids. The edge type keeps the enum's zero value, and ModifiedOn,
        /// ModifiedBy and AssetTreeOrder stay at their defaults.
        /// </summary>
        public ContextPointEdgeEntity(long contextPointId, long childId)
        {
            ContextPointId = contextPointId;
            ChildId = childId;
        }
    }
}
