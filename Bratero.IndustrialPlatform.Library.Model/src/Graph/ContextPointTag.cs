/*
 * Model-layer subclass of ContextPointTagEntity with no added members; its constructor passes to
 * the entity, which casts tagTypeId to ContextPointTagType.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{

    public class ContextPointTag : ContextPointTagEntity
    {
        public ContextPointTag()
        { }

        public ContextPointTag(long tagId, long contextPointId, int tagTypeId, string tagName, string tagValue, DateTime modifiedOn, long modifiedBy)
            : base(tagId, contextPointId, tagTypeId, tagName, tagValue, modifiedOn, modifiedBy)
        { }
    }
}
