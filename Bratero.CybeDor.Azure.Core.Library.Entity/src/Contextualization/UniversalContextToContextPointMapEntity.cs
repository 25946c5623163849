/*
 * Maps a context id to a context point for the span from StartDate to EndDate, with audit fields.
 * There are no JSON attributes, so all six properties serialize.
 */
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization
{
    public class UniversalContextToContextPointMapEntity
    {
        public long ContextId { get; set; }
        public long ContextPointId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }

        public UniversalContextToContextPointMapEntity()
        {
            
        }

        /// <summary>
        /// modifiedBy comes before modifiedOn here, the reverse of the other constructors in these
        /// entities. Positional callers must follow this order.
        /// </summary>
        public UniversalContextToContextPointMapEntity(long contextId, long contextPointId, DateTime startDate, DateTime endDate, long modifiedBy, DateTime modifiedOn)
        {
            this.ContextId = contextId;
            this.ContextPointId = contextPointId;
            this.StartDate = startDate;
            this.EndDate = endDate;
            this.ModifiedBy = modifiedBy;
            this.ModifiedOn = modifiedOn;
        }
    }
}
