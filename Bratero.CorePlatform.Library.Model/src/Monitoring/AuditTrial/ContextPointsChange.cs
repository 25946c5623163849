/*
 * Holds one audit row for a change to a context point. For each attribute (name, type and sub-type
 * as both ids and names, status, source type, source, source identifier, modified by and modified
 * on) it keeps the current value beside its Old value, plus the operation name and the row's
 * creation time. Comparing each pair shows which attributes the operation altered. There is no
 * parameterless constructor, so every instance comes from the single 26-argument constructor.
 */
namespace Bratero.CorePlatform.Library.Model.Monitoring.AuditTrial
{
    public class ContextPointsChange
    {
        /// <summary>
        /// Arguments run current then old for each attribute, in the same order as the properties
        /// below. Many neighbours share a type, such as the string name pairs or the nullable int
        /// id pairs, so a swapped pair still compiles and silently reverses the change. Type and
        /// sub-type ids and names are passed separately and are not checked against each other.
        /// </summary>
        public ContextPointsChange(long _contextPoints_Audit_Id, long? _contextPointId, string _contextPointName, string _oldContextPointName, int? _contextPointTypeId, int? _oldContextPointTypeId, string _contextPointTypeName, string _oldContextPointTypeName, int? _contextPointSubTypeId, int? _oldContextPointSubTypeId, string _contextPointSubTypeName, string _oldContextPointSubTypeName, int? _contextPointStatusTypeId, int? _oldContextPointStatusTypeId, int? _contextPointSourceTypeId, int? _oldContextPointSourceTypeId, string _source, string _oldSource, string _sourceIdentifier, string _oldSourceIdentifier, long? _modifiedBy, long? _oldModifiedBy, DateTime? _modifiedOn, DateTime? _oldModifiedOn, string _operation, DateTime _createdOn)
        {
            ContextPoints_Audit_Id = _contextPoints_Audit_Id;
            ContextPointId = _contextPointId;
            ContextPointName = _contextPointName;
            OldContextPointName = _oldContextPointName;
            ContextPointTypeId = _contextPointTypeId;
            OldContextPointTypeId = _oldContextPointTypeId;
            ContextPointTypeName = _contextPointTypeName;
            OldContextPointTypeName = _oldContextPointTypeName;
            ContextPointSubTypeId = _contextPointSubTypeId;
            OldContextPointSubTypeId = _oldContextPointSubTypeId;
            ContextPointSubTypeName = _contextPointSubTypeName;
            OldContextPointSubTypeName = _oldContextPointSubTypeName;
            ContextPointStatusTypeId = _contextPointStatusTypeId;
            OldContextPointStatusTypeId = _oldContextPointStatusTypeId;
            ContextPointSourceTypeId = _contextPointSourceTypeId;
            OldContextPointSourceTypeId = _oldContextPointSourceTypeId;
            Source = _source;
            OldSource = _oldSource;
            SourceIdentifier = _sourceIdentifier;
            OldSourceIdentifier = _oldSourceIdentifier;
            ModifiedBy = _modifiedBy;
            OldModifiedBy = _oldModifiedBy;
            ModifiedOn = _modifiedOn;
            OldModifiedOn = _oldModifiedOn;
            Operation = _operation;
            CreatedOn = _createdOn;
        }

        /// <summary>
        /// Identifies the audit row, distinct from ContextPointId, which may be null.
        /// </summary>
        public long ContextPoints_Audit_Id { get; set; }
        public long? ContextPointId { get; set; }
        public string? ContextPointName { get; set; }
        public string? OldContextPointName { get; set; }
        public int? ContextPointTypeId { get; set; }
        public int? OldContextPointTypeId { get; set; }
        public string? ContextPointTypeName { get; set; }
        public string? OldContextPointTypeName { get; set; }
        public int? ContextPointSubTypeId { get; set; }
        public int? OldContextPointSubTypeId { get; set; }
        public string? ContextPointSubTypeName { get; set; }
        public string? OldContextPointSubTypeName { get; set; }
        public int? ContextPointStatusTypeId { get; set; }
        public int? OldContextPointStatusTypeId { get; set; }
        public int? ContextPointSourceTypeId { get; set; }
        public int? OldContextPointSourceTypeId { get; set; }
        public string? Source { get; set; }
        public string? OldSource { get; set; }
        public string? SourceIdentifier { get; set; }
        public string? OldSourceIdentifier { get; set; }
        public long? ModifiedBy { get; set; }
        public long? OldModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public DateTime? OldModifiedOn { get; set; }
        /// <summary>
        /// Together with the audit id and CreatedOn, one of only three properties not declared
        /// nullable; the constructor stores whatever string it receives.
        /// </summary>
        public string Operation { get; set; }
        public DateTime CreatedOn { get; set; }

    }
}
