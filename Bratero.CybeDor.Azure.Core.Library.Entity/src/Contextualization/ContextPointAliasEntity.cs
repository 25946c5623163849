/*
 * Holds one alias row that pairs an AliasId with a ContextPointId, along with the audit pair
 * ModifiedOn and ModifiedBy.
 */
using System;
using Newtonsoft.Json;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization
{
    /// <summary>
    /// Alias entity that parallels the ContextPointDao surrogate key
    /// </summary>
    public class ContextPointAliasEntity
    {
        public long AliasId { get; set; }
        public long ContextPointId { get; set; }

        /// <summary>
        /// Newtonsoft.Json skips both audit properties when writing and when reading. JSON
        /// therefore carries only the two ids, and an instance read from JSON keeps
        /// DateTime.MinValue and 0 here until they are set.
        /// </summary>
        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }
        [JsonIgnore]
        public long ModifiedBy { get; set; }

        public ContextPointAliasEntity()
        {

        }

        public ContextPointAliasEntity(long aliasId, long contextPointId, DateTime modifiedOn, long modifiedBy)
        {
            this.AliasId = aliasId;
            this.ContextPointId = contextPointId;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
        }
    }
}
