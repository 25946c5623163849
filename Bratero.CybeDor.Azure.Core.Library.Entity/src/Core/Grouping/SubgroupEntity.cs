/*
 * Pairs a GroupId with a SubgroupId, plus audit fields that JsonIgnore keeps out of Newtonsoft
 * JSON. The constructor copies its four arguments unchecked.
 */
using Newtonsoft.Json;
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Core.Grouping
{
    public class SubgroupEntity
    {
        public int GroupId { get; set; }

        public int SubgroupId { get; set; }

        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }

        [JsonIgnore]
        public long ModifiedBy { get; set; }


        public SubgroupEntity() { }

        public SubgroupEntity(int groupId, int subgroupId, DateTime modifiedOn, long modifiedBy)
        {
            GroupId = groupId;
            SubgroupId = subgroupId;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
        }
    }
}
