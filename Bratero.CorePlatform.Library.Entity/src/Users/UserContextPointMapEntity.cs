/*
 * Maps a user to a context point and to that point's parent, with each point's type, a read-write
 * flag and creation audit fields. The constructor receives both types as integers and casts them
 * to the same enum.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using System;

namespace Bratero.CorePlatform.Library.Entity.Users
{
    public class UserContextPointMapEntity
    {
        public long UserId { get; set; }
        public long ContextPointIdParent { get; set; }
        public ContextPointType ContextPointTypeParent { get; set; }
        public long ContextPointId { get; set; }
        public ContextPointType ContextPointType { get; set; }
        /// <summary>
        /// This is false after the empty constructor, so a new map reads as not read-write until it
        /// is set.
        /// </summary>
        public bool CanReadWrite { get; set; }
        public DateTime CreatedOn { get; set; }
        public long CreatedBy { get; set; }

        public UserContextPointMapEntity() { }

        public UserContextPointMapEntity
            (
            long userId,
            long contextPointIdParent,
            int contextPointTypeParent,
            long contextPointId,
            int contextPointTypeId,
            bool canReadWrite,
            DateTime createdOn,
            long createdBy
            )
        {
            UserId = userId;
            ContextPointIdParent = contextPointIdParent;
            // The cast passes out-of-range numbers through unchecked.
            ContextPointTypeParent = (ContextPointType)contextPointTypeParent;
            ContextPointId = contextPointId;
            ContextPointType = (ContextPointType)contextPointTypeId;
            CanReadWrite = canReadWrite;
            CreatedOn = createdOn;
            CreatedBy = createdBy;
        }
    }
}
