using System;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public partial class ContextPointGraph
    {
        /// <summary>
        /// The constructor that the category overload and ContextPointGraphMany chain to: the
        /// context point fields go to the base, a missing parent or id becomes 0 and missing dates
        /// become DateTime.MinValue.
        /// </summary>
        public ContextPointGraph(long? parentId, long? contextPointId, string contextPointName, int contextPointStatusTypeId, int? contextPointTypeId,
            int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string sourceIdentifier, DateTime? createdOn, DateTime? retiredOn,
            long? modifiedBy, DateTime? modifiedOn, int assetTreeOrder, bool canReadWrite, long dagId)
            : base(contextPointId.GetValueOrDefault(), contextPointName, contextPointStatusTypeId, contextPointTypeId.GetValueOrDefault(),
                contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId, sourceIdentifier,
                createdOn.GetValueOrDefault(), retiredOn.GetValueOrDefault(), modifiedBy.GetValueOrDefault(), modifiedOn.GetValueOrDefault(), canReadWrite, dagId)
        {
            ContextPointIdParent = parentId.GetValueOrDefault();
            AssetTreeOrder = assetTreeOrder;
        }
    }
}
