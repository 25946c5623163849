/*
 * Model-layer form of the edge entity, taking a point id, child id, edge type, audit fields and
 * tree order; the constructors forward to the base unchanged.
 */
using Bratero.IndustrialPlatform.Library.Entity.Graph;
using System;


namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class ContextPointEdge : ContextPointEdgeEntity
    {
        public ContextPointEdge():base()
        {
        }

        public ContextPointEdge(
            long contextPointId, 
            long childId, 
            int contextPointEdgeType, 
            DateTime modifiedOn, 
            long modifiedBy, 
            int assetTreeOrder) 
            : base(contextPointId,childId,contextPointEdgeType,modifiedOn,modifiedBy,assetTreeOrder) {}

    }
}
