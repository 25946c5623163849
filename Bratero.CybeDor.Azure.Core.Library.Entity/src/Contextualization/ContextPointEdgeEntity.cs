/*
 * Records one edge between two context points, ContextPointId and ChildId, with audit fields
 * hidden from JSON.
 */
using Newtonsoft.Json;
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization
{

    /// <summary>
    /// Edge between Context Points 
    /// </summary>
    public class ContextPointEdgeEntity
    {
        public long ContextPointId { get; set; }
        public long ChildId { get; set; }

        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }
        [JsonIgnore]
        public long ModifiedBy { get; set; }
        /// <summary>
        /// The parameterless constructor lets Newtonsoft.Json create the object and then set the
        /// two ids by property.
        /// </summary>
        public ContextPointEdgeEntity()
        {
            
        }

        public ContextPointEdgeEntity(long contextPointId, long childId, DateTime modifiedOn, long modifiedBy)
        {
            this.ContextPointId = contextPointId;
            this.ChildId = childId;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
        }
    }
}
