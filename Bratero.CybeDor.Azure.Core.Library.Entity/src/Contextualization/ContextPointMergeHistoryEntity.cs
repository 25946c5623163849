/*
 * Records a pair of ids, ContextPointId and MergedToId, with audit fields.
 */
using System;
using Newtonsoft.Json;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization
{
    public class ContextPointMergeHistoryEntity
    {
        public long ContextPointId { get; set; }
        public long MergedToId { get; set; }
        /// <summary>
        /// ModifiedOn has no JsonIgnore, so it appears in JSON here, while ModifiedBy is hidden.
        /// </summary>
        public DateTime ModifiedOn { get; set; }

        [JsonIgnore]
        public long ModifiedBy { get; set; }


        public ContextPointMergeHistoryEntity()
        {

        }

        public ContextPointMergeHistoryEntity(long contextPointId, long mergedToId, DateTime modifiedOn, long modifiedBy)
        {
            this.ContextPointId = contextPointId;
            this.MergedToId = mergedToId;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
        }
    }
}
