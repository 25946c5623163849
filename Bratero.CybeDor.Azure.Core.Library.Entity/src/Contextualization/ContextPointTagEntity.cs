/*
 * Holds one tag row: a TagName and TagValue pair of up to 128 characters each. The tag belongs to
 * the context point in ContextPointId and is typed by ContextPointTagTypeId. Audit fields are
 * hidden from JSON.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Contextualization;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization
{
    /// <summary>
    /// A group of tags that are meant to be associated with a single enterprise object.
    /// </summary>
    public class ContextPointTagEntity
    {
        public long TagId { get; set; }
        public long ContextPointId { get; set; }
        /// <summary>
        /// The constructor fills this from an int with an unchecked cast, so an int with no named
        /// member is stored as given.
        /// </summary>
        public ContextPointTagTypeId ContextPointTagTypeId { get; set; }
        [StringLength(128)]
        public string TagName { get; set; }
        [StringLength(128)]
        public string TagValue { get; set; }

        /// <summary>
        /// ModifiedOn and ModifiedBy are skipped by Newtonsoft.Json. A tag read from JSON has
        /// DateTime.MinValue and 0 here until they are set.
        /// </summary>
        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }
        [JsonIgnore]
        public long ModifiedBy { get; set; }

        public ContextPointTagEntity()
        {
            
        }

        public ContextPointTagEntity(long tagId, long contextPointId, int tagTypeId, string tagName, string tagValue, DateTime modifiedOn, long modifiedBy)
        {
            this.TagId = tagId;
            this.ContextPointId = contextPointId;
            this.ContextPointTagTypeId = (ContextPointTagTypeId)tagTypeId;
            this.TagName = tagName;
            this.TagValue = tagValue;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
        }
    }
}
