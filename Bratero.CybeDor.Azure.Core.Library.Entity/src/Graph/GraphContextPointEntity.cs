/*
 * Holds one context point's ids, name, type codes, lifecycle dates, audit fields and source
 * details as plain values. The full constructor copies thirteen arguments in order. Source is not
 * among them, so it stays null unless assigned afterwards. The type, subtype, source-type and
 * status ids stay raw ints with no enum casts.
 */
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Graph
{
    public class GraphContextPointEntity
    {
        public long ContextPointId { get; set; }
        public string ContextPointName { get; set; }
        public int ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// RetiredOn is a non-nullable DateTime, so a point with no retirement date still carries a
        /// value, DateTime.MinValue when nothing is assigned.
        /// </summary>
        public DateTime RetiredOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }
        public int ContextPointSourceTypeId { get; set; }
        public int ContextPointStatusTypeId { get; set; }
        public string Source { get; set; }
        public string SourceIdentifier { get; set; }
        public int DagIntgExecId { get; set; }
        public string SourceSystemCode { get; set; }

        public GraphContextPointEntity() { }

        public GraphContextPointEntity(long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId, DateTime createdOn, 
            DateTime retiredOn, DateTime modifiedOn, long modifiedBy, int contextPointSourceTypeId, int contextPointStatusTypeId,
            string sourceIdentifier, int dagIntgExecId, string sourceSystemCode)
        {
            ContextPointId = contextPointId;
            ContextPointName = contextPointName;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            CreatedOn = createdOn;
            RetiredOn = retiredOn;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
            ContextPointSourceTypeId = contextPointSourceTypeId;
            ContextPointStatusTypeId = contextPointStatusTypeId;
            SourceIdentifier = sourceIdentifier;
            DagIntgExecId = dagIntgExecId;
            SourceSystemCode = sourceSystemCode;
        }
    }
}
