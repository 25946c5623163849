/*
 * Holds one tag on a context point: the tag's own id, the owning context point id, the tag type,
 * name, value and modification audit.
 */
#nullable enable
using Bratero.CorePlatform.Library.Base.Graph;
using System;
namespace Bratero.CorePlatform.Library.Entity.Graph
{
    public class ContextPointTagEntity
    {
        public long ContextPointTagId
        {
            get; set;
        }
        public long ContextPointId
        {
            get; set;
        }
        /// <summary>
        /// Enum-typed despite the Id suffix. The constructor takes a plain int and casts it here.
        /// </summary>
        public ContextPointTagType ContextPointTagTypeId
        {
            get; set;
        }       
        public string? TagName
        {
            get; set;
        }
        public string? TagValue
        {
            get; set;
        }
        public DateTime ModifiedOn
        {
            get; set;
        }
        public long ModifiedBy
        {
            get; set;
        }
        public ContextPointTagEntity()
        {
        }
        public ContextPointTagEntity(long tagId, long contextPointId, int tagTypeId, string? tagName, string? tagValue
            , DateTime modifiedOn, long modifiedBy)
        {
            ContextPointTagId = tagId;
            ContextPointId = contextPointId;
            // Unchecked cast: an int with no named ContextPointTagType member is stored as that
            // number rather than rejected.
            ContextPointTagTypeId =(ContextPointTagType) tagTypeId; 
            TagName = tagName;
            TagValue = tagValue;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
        }
    }
}
