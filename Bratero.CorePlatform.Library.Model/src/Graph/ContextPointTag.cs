/*
 * Model for a tag on a context point: tag id, owning point id, tag type, name, value and
 * modification stamp, all stored in ContextPointTagEntity through its constructor.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Entity.Graph;
using System;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    /// <summary>
    /// Context Point Tag Model
    /// </summary>
    public class ContextPointTag : ContextPointTagEntity
    {
        public ContextPointTag()
        {
        }

        public ContextPointTag(long tagId, long contextPointId, int tagTypeId, string tagName, string tagValue, DateTime modifiedOn, long modifiedBy)
            : base(tagId, contextPointId, tagTypeId, tagName, tagValue, modifiedOn, modifiedBy)
        {
        }
    }
}
