/*
 * Links a user id to a group id with flags and audit fields; JsonIgnore leaves the audit fields
 * out of Newtonsoft JSON.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Core.Grouping;
using Newtonsoft.Json;
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Core.Grouping
{
    public class GroupMemberEntity
    {
        public int GroupId { get; set; }

        public long UserId { get; set; }

        public GroupMemberFlags Flags { get; set; }

        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }

        [JsonIgnore]
        public long ModifiedBy { get; set; }
        

        public GroupMemberEntity() { }

        public GroupMemberEntity(int groupId, long userId, int flags, DateTime modifiedOn, long modifiedBy)
        {
            GroupId = groupId;
            UserId = userId;
            // The raw int is cast to GroupMemberFlags, so whatever bit pattern it holds is kept as
            // given.
            Flags = (GroupMemberFlags)flags;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
        }
    }
}
