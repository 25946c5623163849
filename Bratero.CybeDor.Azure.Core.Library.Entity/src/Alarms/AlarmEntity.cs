/*
 * Describes one alarm definition: what it is bound to (context universe, context id, measurement
 * and instance), how it triggers (type, limit, delays, dead band, priority, enabled flag), its
 * detection state, level and name, and audit fields. The parameterized constructor takes the enums
 * as integers and casts them, so callers can pass raw column values.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Alarms;
using Bratero.CybeDor.Azure.Core.Library.Base.Identity;
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Alarms
{
    public class AlarmEntity
    {

        public long AlarmId { get; set; }
        public int Level { get; set; }
        //context binding
        public ContextUniverse ContextUniverse { get; set; }
        public long ContextId { get; set; }
        public long MeasurementId { get; set; }
        public int Instance { get; set; }
        //alarm definition
        public AlarmType AlarmType { get; set; }
        public int Priority { get; set; }
        public bool Enabled { get; set; }
        /// <summary>
        /// Nullable, so an alarm may have no limit; the constructor passes null through unchanged.
        /// </summary>
        public double? Limit { get; set; }
        public int OnDelay { get; set; }
        public int OffDelay { get; set; }
        public double DeadBand { get; set; }
        //Date and schema modifications
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }
        public AlarmDetectionState AlarmState { get; set; }

        [StringLength(64)]
        public string AlarmName { get; set; }

        public AlarmEntity() { }
        /// <summary>
        /// The parameter order differs from the property order: level and alarm name come last,
        /// after alarm state. Positional callers must follow this signature, not the declaration
        /// order above.
        /// </summary>
        public AlarmEntity(long alarmId, int contextUniverse, long contextId, long measurementId, int instance, int alarmType,
            int priority, bool enabled, double? limit, int onDelay, int offDelay, double deadBand, DateTime modifiedOn, long modifiedBy,
            int alarmState, int level, string alarmName)
        {
            AlarmId = alarmId;
            ContextUniverse = (ContextUniverse)contextUniverse;
            ContextId = contextId;
            MeasurementId = measurementId;
            Instance = instance;
            AlarmType = (AlarmType)alarmType;
            Priority = priority;
            Enabled = enabled;
            Limit = limit;
            OnDelay = onDelay;
            OffDelay = offDelay;
            DeadBand = deadBand;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
            AlarmState = (AlarmDetectionState)alarmState;
            Level = level;
            AlarmName = alarmName;
        }
    }
}
