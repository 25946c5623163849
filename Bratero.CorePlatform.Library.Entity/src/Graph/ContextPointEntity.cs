/*
 * Extends the lite context point with where the point came from: source type, Source,
 * SourceIdentifier, SourceSystemCode, DataIntgExecId and DagId. It also adds created, retired and
 * modified audit values. Every constructor first hands the identity fields to
 * ContextPointLiteEntity, where the type and subtype check may swap the name for an enum
 * description. Each then fills only its own slice of the extra fields. Anything a constructor does
 * not take keeps its default: null for nullable fields, DateTime.MinValue for dates, and zero for
 * ModifiedBy and the source type.
 */
#nullable enable

using Bratero.CorePlatform.Library.Base.Graph;
using System;

namespace Bratero.CorePlatform.Library.Entity.Graph
{
    public class ContextPointEntity : ContextPointLiteEntity
    {
        public ContextPointSourceType ContextPointSourceType { get; set; }
        /// <summary>
        /// Computed from the enum on each read, so a cast id with no named member reads back as its
        /// number.
        /// </summary>
        public string ContextPointSourceTypePrettyName { get { return ContextPointSourceType.ToString(); } }
        public DateTime CreatedOn { get; set; }
        public DateTime RetiredOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }
        public string? Source { get; set; }
        public string? SourceIdentifier { get; set; }
        public string? SourceSystemCode { get; set; }
        public int? DataIntgExecId { get; set; }
        /// <summary>
        /// Set only by the thirteen-argument constructor; every other path leaves it null.
        /// </summary>
        public long? DagId { get; set; }

        public ContextPointEntity()
        {
        }

        /// <summary>
        /// Fullest overload: it also keeps Source, SourceSystemCode and DataIntgExecId, but leaves
        /// DagId null. The source type id is cast without a range check.
        /// </summary>
        public ContextPointEntity(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId,
            string? source, string? sourceIdentifier, int? dataIntgExecId, string sourceSystemCode, DateTime createdOn, DateTime retiredOn, long modifiedBy, DateTime modifiedOn)
            : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName)
        {
            ContextPointSourceType = (ContextPointSourceType)contextPointSourceTypeId;
            Source = source;
            SourceIdentifier = sourceIdentifier;
            DataIntgExecId = dataIntgExecId;
            SourceSystemCode = sourceSystemCode;
            CreatedOn = createdOn;
            RetiredOn = retiredOn;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }

        /// <summary>
        /// Same as the twelve-argument form plus dagId, with Source, SourceSystemCode and
        /// DataIntgExecId left null. Because dagId is a plain long, DagId is never null on this
        /// path; passing 0 stores 0.
        /// </summary>
        public ContextPointEntity(long contextPointId
            , string contextPointName
            , int contextPointStatusTypeId
            , int contextPointTypeId
            , int contextPointSubTypeId
            , string contextPointSubTypeName
            , int contextPointSourceTypeId
            , string? sourceIdentifier
            , DateTime createdOn
            , DateTime retiredOn
            , long modifiedBy
            , DateTime modifiedOn
            , long dagId)
            : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName)
        {
            ContextPointSourceType = (ContextPointSourceType)contextPointSourceTypeId;             
            SourceIdentifier = sourceIdentifier;
            CreatedOn = createdOn;
            RetiredOn = retiredOn;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;   
            DagId = dagId;
        }
        /// <summary>
        /// Takes type, subtype, subtype name and then status, an order unlike the other overloads,
        /// and reorders them for the base call, so callers must follow this signature.
        /// ContextPointSourceType keeps its zero value.
        /// </summary>
        public ContextPointEntity(long contextPointId, string contextPointName, int contextPointTypeId , int contextPointSubTypeId, string contextPointSubTypeName
            ,int contextPointStatusTypeId, DateTime createdOn, DateTime retiredOn, long modifiedBy, DateTime modifiedOn)
            : base(contextPointId, contextPointName,contextPointStatusTypeId,contextPointTypeId,contextPointSubTypeId,contextPointSubTypeName)
        {
            CreatedOn = createdOn;
            RetiredOn = retiredOn;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;         
        }

        /// <summary>
        /// Only id, name, type and subtype reach the base. Status stays at zero, the subtype name
        /// stays null, and the source and audit fields keep their defaults.
        /// </summary>
        public ContextPointEntity(long contextPointId, string contextPointName, int contextPointTypeId , int contextPointSubTypeId)
            :base(contextPointId, contextPointName, contextPointTypeId, contextPointSubTypeId)
        {

        }

        /// <summary>
        /// Builds a point without an id: ContextPointId stays 0, and only type, subtype, status and
        /// name are set.
        /// </summary>
        public ContextPointEntity(int contextPointTypeId, int contextPointSubTypeId, int contextPointStatusTypeId, string contextPointName) :
            base(contextPointTypeId, contextPointSubTypeId, contextPointStatusTypeId, contextPointName)
        {

        }

        /// <summary>
        /// Like the fifteen-argument overload without Source, SourceSystemCode and DataIntgExecId,
        /// which stay null along with DagId.
        /// </summary>
        public ContextPointEntity(long contextPointId, string contextPointName, int contextPointStatusTypeId,int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string? sourceIdentifier, DateTime createdOn, DateTime retiredOn, long modifiedBy, DateTime modifiedOn)
          : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName)
        {
            ContextPointSourceType = (ContextPointSourceType)contextPointSourceTypeId;
            SourceIdentifier = sourceIdentifier;
            CreatedOn = createdOn;
            RetiredOn = retiredOn;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }
    }
}
