/*
 * Holds one tag attached to a context point: the tag's own id, the owning context point id, a tag
 * type, a name-value pair of strings and a modification stamp.
 */
using System;
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.IndustrialPlatform.Library.Entity.Graph
{
    public class ContextPointTagEntity
    {
        public long ContextPointTagId { get; set; }
        public long ContextPointId { get; set; }
        public ContextPointTagType ContextPointTagTypeId { get; set; }
        public string TagName { get; set; }
        public string TagValue { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }

        public ContextPointTagEntity()
        {

        }

        public ContextPointTagEntity(long tagId, long contextPointId, int tagTypeId, string tagName, string tagValue, DateTime modifiedOn, long modifiedBy)
        {
            ContextPointTagId = tagId;
            ContextPointId = contextPointId;
            // The integer tag type is cast to ContextPointTagType without checking that it names a
            // defined member.
            ContextPointTagTypeId = (ContextPointTagType)tagTypeId;
            TagName = tagName;
            TagValue = tagValue;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
        }
    }
}
