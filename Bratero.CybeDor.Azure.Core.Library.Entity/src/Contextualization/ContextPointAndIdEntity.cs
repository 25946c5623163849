/*
 * Extends ContextPointEntity with one nullable id taken from the join that produced the row. The
 * constructor passes the other eleven values straight to the base constructor, which does the enum
 * casts.
 */
using System;
using Bratero.CybeDor.Azure.Core.Library.Base.Contextualization;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization
{
    /// <summary>
    /// View class returning the ContextPoint and the Id used for the join
    /// </summary>
    public class ContextPointAndIdEntity : ContextPointEntity
    {
        public long? ParentOrChildId { get; set; }

        /// <summary>
        /// This is the only constructor, so every instance must be built with all twelve values. A
        /// null parentOrChildId is stored as given.
        /// </summary>
        public ContextPointAndIdEntity(long? parentOrChildId, long contextPointId, long accountId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId, int contextPointCategoryId, DateTime createdOn, DateTime retiredOn, DateTime modifiedOn, long modifiedBy, int? sourceId):base(contextPointId, accountId, contextPointName, contextPointTypeId, contextPointSubTypeId, contextPointCategoryId, createdOn, retiredOn, modifiedOn, modifiedBy, sourceId)
        {
            ParentOrChildId = parentOrChildId;
        }
    }
}
