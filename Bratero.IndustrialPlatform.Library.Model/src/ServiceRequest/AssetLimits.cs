/*
 * Carries one limit record for a measurement on a context point: the measurement with its optional
 * port sub-type, data source and classification, the limit and threshold kinds, a target value
 * with tiered low and high limits and percentages, a control method and range, audit fields, and
 * an optional start and end. The type only holds values and never compares them, so any ordering
 * of the limits, or of StartOn against EndOn, is left to the callers that build or read it.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.Kpi;
using Bratero.CorePlatform.Library.Base.Limits;

namespace Bratero.IndustrialPlatform.Library.Model.ServiceRequest
{
    public class AssetLimits
    {
        public long AssetLimitId { get; set; }
        public long ContextPointId { get; set; }        
        public int? PortSubTypeId { get; set; }
        public long? DatasourceContextPointId { get; set; }     
        public MeasurementLimitType MeasurementLimitType { get; set; }
        public string SourceType { get; set; }
        /// <summary>
        /// Not a constructor parameter, so it keeps the enum's zero value unless set after
        /// construction.
        /// </summary>
        public LimitThresholdType LimitThresholdType { get; set; }
        public int? AssetClassificationId { get; set; }
        public long MeasurementId { get; set; }
        public int? StuiId { get; set; }
        public short? StuiTypeId { get; set; }
        /// <summary>
        /// Every limit from here down is nullable, so any tier can be absent independently of the
        /// others.
        /// </summary>
        public double? TargetValue { get; set; }
        public double? LowerLimit { get; set; }
        public double? HigherLimit { get; set; }
        public double? LowLowLimit { get; set; }
        public double? LowLowLowLimit { get; set; }
        public double? LowPercentage { get; set; }
        public double? HighPercentage { get; set; }
        public double? HighHighLimit { get; set; }
        public double? HighHighHighLimit { get; set; }
        /// <summary>
        /// Like LimitThresholdType, this and ControlRange are not constructor parameters, so they
        /// stay at the enum's zero value and null unless assigned afterwards.
        /// </summary>
        public ControlMethodType ControlMethodType { get; set; }
        public double? ControlRange { get; set; }     
        public long ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Both bounds are nullable, so a record may be open-ended at either end.
        /// </summary>
        public DateTime? StartOn { get; set; }
        public DateTime? EndOn { get; set; }

	    public AssetLimits() { }
		/// <summary>
		/// Assigns every property except LimitThresholdType, ControlMethodType and ControlRange;
		/// callers relying on those must set them after construction.
		/// </summary>
		public AssetLimits(long assetLimitId, long contextPointId, int? portSubTypeId, long? datasourceContextPointId, MeasurementLimitType measurementLimitType, string sourceType, int? assetClassificationId, long measurementId, int? stuiId, short? stuiTypeId, double? targetValue, double? lowerLimit, double? higherLimit, double? lowLowLimit, double? lowLowLowLimit, double? lowPercentage, double? highPercentage, double? highHighLimit, double? highHighHighLimit,long modifiedBy, DateTime modifiedOn, DateTime? startOn, DateTime? endOn)
        {
            AssetLimitId = assetLimitId;
            ContextPointId = contextPointId;
            PortSubTypeId = portSubTypeId;
            DatasourceContextPointId = datasourceContextPointId;
            MeasurementLimitType = measurementLimitType;
            SourceType = sourceType;
            AssetClassificationId = assetClassificationId;
            MeasurementId = measurementId;
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
            TargetValue = targetValue;
            LowerLimit = lowerLimit;
            HigherLimit = higherLimit;
            LowLowLimit = lowLowLimit;
            LowLowLowLimit = lowLowLowLimit;
            LowPercentage = lowPercentage;
            HighPercentage = highPercentage;
            HighHighLimit = highHighLimit;
            HighHighHighLimit = highHighHighLimit;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            StartOn = startOn;
            EndOn = endOn;
        }
    }
}
