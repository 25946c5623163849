/*
 * Holds one measurement's limit definition for a data source context point: sequence, source,
 * limit and threshold types with their display names, a ladder of limits from LowLowLow through
 * Target to HighHighHigh, low and high percentages, and control, sync, time window and water
 * quality flags. The constructor fills the definition fields and casts each integer type id to its
 * enum. The remaining properties keep their defaults until set.
 */
using System;
using kpiBase = Bratero.IndustrialPlatform.Library.Base;

namespace Bratero.IndustrialPlatform.Library.Model.Limits
{
    using Base = Bratero.CorePlatform.Library.Base;
    public class MeasurementLimit
    {
        public MeasurementLimit() { }

        /// <summary>
        /// Each int type id is cast to an enum without checking that it is a defined member, so
        /// unknown numbers are stored as given.
        /// </summary>
        public MeasurementLimit(Bratero.CorePlatform.Library.Model.Graph.ContextPointLite datasourceContextPoint, int sequenceTypeId, int sourceTypeId, string sourceTypeName, int limitTypeId, string limitTypeName, int limitThresholdTypeId, string limitThresholdTypeName, string limitPrettyName, double? lowLowLowLimit, double? lowLowLimit, double? lowLimit, double? targetValue, double? highLimit, double? highHighLimit, double? highHighHighLimit, double? lowLimitPercentage, double? highLimitPercentage, long modifiedBy)
        {
            DatasourceContextPoint = datasourceContextPoint;
            MeasurementLimitSequenceType = (kpiBase.Limits.MeasurementLimitSequenceType)sequenceTypeId;
            SourceType = (Base.Graph.SourceType)sourceTypeId;
            SourceTypePrettyName = sourceTypeName;
            MeasurementLimitType = (Base.Graph.MeasurementLimitType)limitTypeId;
            LimitTypePrettyName = limitTypeName;
            LimitThresholdType = (Base.Kpi.LimitThresholdType)limitThresholdTypeId;
            LimitThresholdTypePrettyName = limitThresholdTypeName;
            LimitPrettyName = limitPrettyName;
            // Limits are copied as given. Any may be null, and nothing checks their order, so
            // LowLimit could exceed HighLimit.
            LowLowLowLimit = lowLowLowLimit;
            LowLowLimit = lowLowLimit;
            LowLimit = lowLimit;
            TargetValue = targetValue;
            HighLimit = highLimit;
            HighHighLimit = highHighLimit;
            HighHighHighLimit = highHighHighLimit;
            LowLimitPercentage = lowLimitPercentage;
            HighLimitPercentage = highLimitPercentage;
            ModifiedBy = modifiedBy;
        }

        public Bratero.CorePlatform.Library.Model.Graph.ContextPointLite DatasourceContextPoint { get; set; }
        public Bratero.IndustrialPlatform.Library.Base.Limits.MeasurementLimitSequenceType MeasurementLimitSequenceType { get; set; }
        public Bratero.CorePlatform.Library.Base.Graph.SourceType SourceType { get; set; }
        public String SourceTypePrettyName { get; set; }
        public Bratero.CorePlatform.Library.Base.Graph.MeasurementLimitType MeasurementLimitType { get; set; }
        public String LimitTypePrettyName { get; set; }
        public Bratero.CorePlatform.Library.Base.Kpi.LimitThresholdType LimitThresholdType { get; set; }
        public String LimitThresholdTypePrettyName { get; set; }
        public String LimitPrettyName { get; set; }
        public double? LowLowLowLimit { get; set; }
        public double? LowLowLimit { get; set; }
        public double? LowLimit { get; set; }
        public double? TargetValue { get; set; }
        public double? HighLimit { get; set; }
        public double? HighHighLimit { get; set; }
        public double? HighHighHighLimit { get; set; }
        public double? LowLimitPercentage { get; set; }
        public double? HighLimitPercentage { get; set; }
        public long ModifiedBy { get; set; }
        /// <summary>
        /// Not set by the constructor. ControlRange stays null, and ControlMethodType takes the
        /// enum's zero value.
        /// </summary>
        public double? ControlRange { get; set; }
        public Base.Limits.ControlMethodType ControlMethodType { get; set; }
        public String ControlMethodTypePrettyName { get; set; }
        /// <summary>
        /// Starts as true, so a new instance counts as edited until a caller clears it.
        /// </summary>
        public bool isLimitsEdited { get; set; } = true;
        public string LimitDefinitionId { get; set; }
        /// <summary>
        /// Starts as true, so a new instance counts as in sync until a caller says otherwise.
        /// </summary>
        public bool IsLimitInSync { get; set; } = true;
        public DateTime? StartOn { get; set; }
        public DateTime? EndOn { get; set; }
        /// <summary>
        /// Guid.Empty until assigned.
        /// </summary>
        public Guid RequestGuid { get; set; }
        public bool IsWQEnabled { get; set; }
        public bool? AssetLevelWqAllowed { get; set; }
        public bool IsWqEnabledStateChanged { get; set; }
    }
}
