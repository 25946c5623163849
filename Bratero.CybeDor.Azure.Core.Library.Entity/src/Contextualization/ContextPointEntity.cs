/*
 * Carries one context point: ids for the point and its account, a name of up to 128 characters, a
 * type, subtype and category, creation and retirement times, an optional SourceId and audit
 * fields. The typed constructor takes raw ints for type and category and casts them to their
 * enums. ContextPointAndIdEntity reuses this constructor through base, so a change to its
 * parameters affects that class as well.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Contextualization;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization
{
    /// <summary>
    /// Context point representation
    /// </summary>
    public class ContextPointEntity
    {
        public long ContextPointId { get; set; }
        public long AccountId { get; set; }

        [StringLength(128)]
        public string ContextPointName { get; set; }
        public ContextPointTypeId ContextPointTypeId { get; set; }
        /// <summary>
        /// Type and category are enums, but the subtype stays a plain int and is not limited to any
        /// set of values.
        /// </summary>
        public int ContextPointSubTypeId { get; set; }
        public ContextPointCategoryId ContextPointCategoryId { get; set; }
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// RetiredOn is a non-nullable DateTime. When it is never set it holds DateTime.MinValue,
        /// not null.
        /// </summary>
        public DateTime RetiredOn { get; set; }

        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }

        [JsonIgnore]
        public long ModifiedBy { get; set; }

        public int? SourceId { get; set; }

        public ContextPointEntity()
        {
            
        }

        public ContextPointEntity(long contextPointId, long accountId, string contextPointName,
            int contextPointTypeId, int contextPointSubTypeId, int contextPointCategoryId,
            DateTime createdOn, DateTime retiredOn, DateTime modifiedOn, long modifiedBy, int? sourceId)
        {
            this.ContextPointId = contextPointId;
            this.AccountId = accountId;
            this.ContextPointName = contextPointName;
            // The casts are unchecked. For example, 99 with no matching member is kept as
            // (ContextPointTypeId)99 and is not rejected; the category cast below behaves the same
            // way.
            this.ContextPointTypeId = (ContextPointTypeId)contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
            this.ContextPointCategoryId = (ContextPointCategoryId)contextPointCategoryId;
            this.CreatedOn = createdOn;
            this.RetiredOn = retiredOn;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
            this.SourceId = sourceId;
        }
    }
}
