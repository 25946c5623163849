/*
 * Extends the context point entity with its parent context's id, type and subtype names and ids,
 * plus a list of port measurements. The full constructor copies raw values into the inherited and
 * parent fields, turning integer status, type and source ids into enum values. The parameterless
 * constructor leaves every field at its default for later property assignment. Disposal only sets
 * a flag.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Entity.Graph;
using System;
using System.Collections.Generic;
namespace Bratero.CorePlatform.Library.Model.Graph
{

    public class ContextPointMessageData : ContextPointEntity, IDisposable
    {
        private bool disposedValue;

        public long ParentContextId { get; set; }

        public string ParentContextTypeName { get; set; }

        public string ParentContextSubTypeName { get; set; }

        /// <summary>
        /// Neither constructor sets this, so it stays null until assigned.
        /// </summary>
        public IList<PortMeasurements> Measures { get; set; }

        public long ParentContextTypeId { get; set; }

        public long ParentContextSubTypeId { get; set; }

        public ContextPointMessageData()
        {

        }

        /// <summary>
        /// Enum casts are unchecked: an id with no matching member, say status 99, is stored as
        /// that numeric value. The int parent type and subtype ids widen to the long properties.
        /// </summary>
        public ContextPointMessageData(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId,
                                       int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string sourceIdentifier,
                                       DateTime createdOn, DateTime retiredOn, long modifiedBy,
                                       DateTime modifiedOn, long parentContextId,
                                       int parentContextTypeId, string parentContextTypeName,
                                       int parentContextSubTypeId, string parentContextSubTypeName)
        {
            ContextPointId = contextPointId;
            ContextPointName = contextPointName;
            ContextPointStatusType = (ContextPointStatusType)contextPointStatusTypeId;
            ContextPointType = (ContextPointType)contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointSubTypeName = contextPointSubTypeName;
            ContextPointSourceType = (ContextPointSourceType)contextPointSourceTypeId;
            SourceIdentifier = sourceIdentifier;
            CreatedOn = createdOn;
            RetiredOn = retiredOn;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            ParentContextId = parentContextId;
            ParentContextTypeName = parentContextTypeName;
            ParentContextSubTypeName = parentContextSubTypeName;
            ParentContextTypeId = parentContextTypeId;
            ParentContextSubTypeId = parentContextSubTypeId;
        }
        protected virtual void Dispose(bool disposing)
        {
            // A second call finds the flag already set and does nothing.
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
