/*
 * Holds one group's id, type, name and description together with audit fields. The full
 * constructor casts the integer type id to GroupTypeId without checking that it is a defined
 * value, and copies the rest unchanged.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Core.Grouping;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Core.Grouping
{
    public class GroupEntity
    {
        public int GroupId { get; set; }

        public GroupTypeId GroupTypeId { get; set; }

        [StringLength(128)]
        public string GroupName { get; set; }

        [StringLength(512)]
        public string GroupDescription { get; set; }

        /// <summary>
        /// JsonIgnore keeps ModifiedOn and ModifiedBy out of Newtonsoft JSON in both directions, so
        /// they are only set through the constructor or direct assignment.
        /// </summary>
        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }

        [JsonIgnore]
        public long ModifiedBy { get; set; }

        
        public GroupEntity() { }

        public GroupEntity(int groupId, int groupTypeId, string groupName, string groupDescription, DateTime modifiedOn, long modifiedBy)
        {
            GroupId = groupId;
            GroupTypeId = (GroupTypeId)groupTypeId;
            GroupName = groupName;
            GroupDescription = groupDescription;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
        }
    }
}
