/*
 * Describes one audit row for a change to a measurement-to-context-point mapping. It carries old
 * and new values for the from and to measurement instance ids, start and end times, unit and
 * sub-unit, modification and creation details, and processed flag. Beside these it holds the
 * operation name, notification state, the data source context point id, the measurement instance
 * name and a cold-path flag, the same flag ChangeMeasurementInstanceMessage carries.
 */
namespace Bratero.CorePlatform.Library.Model.Monitoring.AuditTrial
{
    public class MeasurementMappingChangeMessage
    {
        /// <summary>
        /// Unlike ContextPointsChange, each pair here is passed old first, then new. Start and end
        /// times interleave as old start, new start, old end, new end, so swapping same-typed
        /// neighbours compiles silently. There are 26 arguments and no other constructor.
        /// </summary>
        public MeasurementMappingChangeMessage(long _MeasurementContextPointMap_Audit_Id, long? _OldFromMeasurementInstanceId, long? _NewFromMeasurementInstanceId, DateTime? _OldStartOn, DateTime? _NewStartOn, DateTime? _OldEndOn, DateTime? _NewEndOn, long? _OldToMeasurementInstanceId, long? _NewToMeasurementInstanceId, string _OldUnit, string _NewUnit, string _OldSubUnit, string _NewSubUnit, long? _OldModifiedBy, long? _NewModifiedBy, DateTime? _OldModifiedOn, DateTime? _NewModifiedOn, DateTime? _OldCreatedOn, DateTime? _NewCreatedOn, bool? _OldIsProcessed, bool? _NewIsProcessed, string _Operation, bool? _IsNotified, long _DataSourceCpId, string _MeasurementInstanceName, bool _IsColdPath)
        {
            MeasurementContextPointMap_Audit_Id = _MeasurementContextPointMap_Audit_Id;
            OldFromMeasurementInstanceId = _OldFromMeasurementInstanceId;
            NewFromMeasurementInstanceId = _NewFromMeasurementInstanceId;
            OldStartOn = _OldStartOn;
            NewStartOn = _NewStartOn;
            OldEndOn = _OldEndOn;
            NewEndOn = _NewEndOn;
            OldToMeasurementInstanceId = _OldToMeasurementInstanceId;
            NewToMeasurementInstanceId = _NewToMeasurementInstanceId;
            OldUnit = _OldUnit;
            NewUnit = _NewUnit;
            OldSubUnit = _OldSubUnit;
            NewSubUnit = _NewSubUnit;
            OldModifiedBy = _OldModifiedBy;
            NewModifiedBy = _NewModifiedBy;
            OldModifiedOn = _OldModifiedOn;
            NewModifiedOn = _NewModifiedOn;
            OldCreatedOn = _OldCreatedOn;
            NewCreatedOn = _NewCreatedOn;
            OldIsProcessed = _OldIsProcessed;
            NewIsProcessed = _NewIsProcessed;
            Operation = _Operation;
            IsNotified = _IsNotified;
            DataSourceCpId = _DataSourceCpId;
            MeasurementInstanceName = _MeasurementInstanceName;
            IsColdPath = _IsColdPath;
        }

        public long MeasurementContextPointMap_Audit_Id { get; set; }
        public long? OldFromMeasurementInstanceId { get; set; }
        public long? NewFromMeasurementInstanceId { get; set; }
        public DateTime? OldStartOn { get; set; }
        public DateTime? NewStartOn { get; set; }
        public DateTime? OldEndOn { get; set; }
        public DateTime? NewEndOn { get; set; }
        public long? OldToMeasurementInstanceId { get; set; }
        public long? NewToMeasurementInstanceId { get; set; }
        public string? OldUnit { get; set; }
        public string? NewUnit { get; set; }
        public string? OldSubUnit { get; set; }
        public string? NewSubUnit { get; set; }
        public long? OldModifiedBy { get; set; }
        public long? NewModifiedBy { get; set; }
        public DateTime? OldModifiedOn { get; set; }
        public DateTime? NewModifiedOn { get; set; }
        public DateTime? OldCreatedOn { get; set; }
        public DateTime? NewCreatedOn { get; set; }
        /// <summary>
        /// These nullable bools have three states, true, false or null, so readers must treat null
        /// separately from false.
        /// </summary>
        public bool? OldIsProcessed { get; set; }
        public bool? NewIsProcessed { get; set; }
        public string Operation { get; set; }
        public bool? IsNotified { get; set; }
        /// <summary>
        /// Always supplied by the constructor and, unlike most properties here, never null.
        /// </summary>
        public long DataSourceCpId { get; set; }
        public string? MeasurementInstanceName { get; set; }
        /// <summary>
        /// Non-nullable, so every message states the path explicitly as true or false.
        /// </summary>
        public bool IsColdPath { get; set; }
    }
}
