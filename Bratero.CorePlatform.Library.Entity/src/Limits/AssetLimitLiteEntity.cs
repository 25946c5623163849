/*
 * Holds one asset limit for a context point: target value, lower and higher limits, the low-low
 * and high-high bands, limit and threshold types, an optional start and end window, control
 * settings and audit values. The four constructors share the first thirteen arguments and differ
 * only in the tail: nothing, a subtype, a subtype and type, or an asset limit id. No constructor
 * sets ControlRange or ControlMethodType. Those stay null and at the enum's zero value unless
 * assigned afterwards.
 */
#nullable enable
using Bratero.CorePlatform.Library.Base.Graph;
using System;

namespace Bratero.CorePlatform.Library.Entity.Limits
{
    public class AssetLimitLiteEntity
    {
        public double? LowLowLimit
        {
            get;
            set;
        }

        public double? HighHighLimit
        {
            get;
            set;
        }

        public double? LowerLimit
        {
            get;
            set;
        }

        public double? HigherLimit
        {
            get;
            set;
        }

        public MeasurementLimitType MeasurementLimitType
        {
            get;
            set;
        }
        /// <summary>
        /// Computed from the enum on each read; a value with no named member reads as its number.
        /// </summary>
        public string MeasurementLimitTypePrettyName { get { return MeasurementLimitType.ToString(); } }
        public Library.Base.Kpi.LimitThresholdType LimitThresholdType
        {
            get;
            set;
        }

        public double? TargetValue
        {
            get;
            set;
        }

        public long ModifiedBy
        {
            get;
            set;
        }
        public DateTime ModifiedOn
        {
            get;
            set;
        }

        public long ContextPointId
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable and stored as passed; it is kept apart from ContextPointSubTypeId, which is a
        /// plain int.
        /// </summary>
        public int? PortSubTypeId
        {
            get;
            set;
        }

        public double? ControlRange
        {
            get;
            set;
        }

        public Library.Base.Limits.ControlMethodType ControlMethodType
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as passed, null included; nothing here checks StartOn against EndOn.
        /// </summary>
        public DateTime? StartOn
        {
            get;
            set;
        }
        public DateTime? EndOn
        {
            get;
            set;
        }

        /// <summary>
        /// Left at 0 by the thirteen-argument and assetLimitId overloads. AssetLimitEntity hides
        /// this property with one of the same name, so the value set here is what an
        /// AssetLimitLiteEntity-typed reference sees.
        /// </summary>
        public int ContextPointSubTypeId { get; set; }

        public int ContextPointTypeId { get; set; }
        /// <summary>
        /// Set only by the overload ending in a long assetLimitId; every other constructor leaves
        /// it 0.
        /// </summary>
        public long AssetLimitId { get; set; }

        public AssetLimitLiteEntity()
        {
        }

        /// <summary>
        /// Enum arguments are stored directly without conversion, despite the Id suffix on their
        /// parameter names.
        /// </summary>
        public AssetLimitLiteEntity(long contextPointId, int? portSubTypeId, MeasurementLimitType measurementLimitTypeId, Library.Base.Kpi.LimitThresholdType limitThresholdTypeId, double? targetValue, double? lowerLimit, double? higherLimit, double? lowLowLimit, double? highHighLimit, long modifiedBy, DateTime modifiedOn, DateTime? startOn, DateTime? endOn)
        {
            ContextPointId = contextPointId;
            PortSubTypeId = portSubTypeId;
            MeasurementLimitType = measurementLimitTypeId;
            LimitThresholdType = limitThresholdTypeId;
            TargetValue = targetValue;
            LowerLimit = lowerLimit;
            HigherLimit = higherLimit;
            LowLowLimit = lowLowLimit;
            HighHighLimit = highHighLimit;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            StartOn = startOn;
            EndOn = endOn;
        }

        /// <summary>
        /// Same length as the assetLimitId overload; only the last parameter's type differs. An int
        /// argument binds here and a long binds there. For example, passing 7 sets
        /// ContextPointSubTypeId to 7 and leaves AssetLimitId at 0.
        /// </summary>
        public AssetLimitLiteEntity(long contextPointId, int? portSubTypeId, MeasurementLimitType measurementLimitTypeId, Library.Base.Kpi.LimitThresholdType limitThresholdTypeId, double? targetValue, double? lowerLimit, double? higherLimit, double? lowLowLimit, double? highHighLimit, long modifiedBy, DateTime modifiedOn, DateTime? startOn, DateTime? endOn, int contextPointSubTypeId)
        {
            ContextPointId = contextPointId;
            PortSubTypeId = portSubTypeId;
            MeasurementLimitType = measurementLimitTypeId;
            LimitThresholdType = limitThresholdTypeId;
            TargetValue = targetValue;
            LowerLimit = lowerLimit;
            HigherLimit = higherLimit;
            LowLowLimit = lowLowLimit;
            HighHighLimit = highHighLimit;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            StartOn = startOn;
            EndOn = endOn;
            ContextPointSubTypeId = contextPointSubTypeId;
        }

        /// <summary>
        /// Only overload that sets ContextPointTypeId; it also sets the subtype.
        /// </summary>
        public AssetLimitLiteEntity(long contextPointId, int? portSubTypeId, MeasurementLimitType measurementLimitTypeId, Library.Base.Kpi.LimitThresholdType limitThresholdTypeId, double? targetValue, double? lowerLimit, double? higherLimit, double? lowLowLimit, double? highHighLimit, long modifiedBy, DateTime modifiedOn, DateTime? startOn, DateTime? endOn, int contextPointSubTypeId,int contextPointTypeId)
        {
            ContextPointId = contextPointId;
            PortSubTypeId = portSubTypeId;
            MeasurementLimitType = measurementLimitTypeId;
            LimitThresholdType = limitThresholdTypeId;
            TargetValue = targetValue;
            LowerLimit = lowerLimit;
            HigherLimit = higherLimit;
            LowLowLimit = lowLowLimit;
            HighHighLimit = highHighLimit;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            StartOn = startOn;
            EndOn = endOn;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointTypeId = contextPointTypeId;
        }

        /// <summary>
        /// Needs a long-typed last argument, such as 42L, to be chosen over the int subtype
        /// overload. Subtype and type stay 0.
        /// </summary>
        public AssetLimitLiteEntity(long contextPointId, int? portSubTypeId, MeasurementLimitType measurementLimitTypeId, Library.Base.Kpi.LimitThresholdType limitThresholdTypeId
            , double? targetValue, double? lowerLimit, double? higherLimit, double? lowLowLimit, double? highHighLimit, long modifiedBy, DateTime modifiedOn
            , DateTime? startOn, DateTime? endOn, long assetLimitId)
        {
            ContextPointId = contextPointId;
            PortSubTypeId = portSubTypeId;
            MeasurementLimitType = measurementLimitTypeId;
            LimitThresholdType = limitThresholdTypeId;
            TargetValue = targetValue;
            LowerLimit = lowerLimit;
            HigherLimit = higherLimit;
            LowLowLimit = lowLowLimit;
            HighHighLimit = highHighLimit;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            StartOn = startOn;
            EndOn = endOn;
            AssetLimitId = assetLimitId;
        }
    }
}
