/*
 * Extends Kpi with one context point's limit values: high and low limits, a target value, a
 * threshold type id and a measurement limit type. Both constructors fill the inherited KPI fields
 * through base and set the limit fields here. The longer one also sets port, asset and system sub
 * types.
 */
using Base = Bratero.IndustrialPlatform.Library.Base;
using CpPlatformbase = Bratero.CorePlatform.Library.Base;

namespace Bratero.IndustrialPlatform.Library.Model.Kpi
{
    public class ContextPointLimits : Kpi
    {

        public ContextPointLimits() { }

        /// <summary>
        /// Sets no asset, port or system sub type and no MeasurementLimitTypeId, so they keep their
        /// defaults.
        /// </summary>
        public ContextPointLimits(long kpiId, int kpiTypeId, string sourceType, int dataSource, int assetClassificationId,
            long measurementId, int? stuiId, short? stuiTypeId, long contextPointId, double? highLimit, double? lowLimit, int? limitThresholdTypeId, double? targetValue)
        {
            base.KpiId = kpiId;
            base.KpiTypeId = (Base.Aggregation.KpiType)kpiTypeId;
            base.SourceType = sourceType;
            base.DataSource = dataSource;
            base.AssetClassficationId = assetClassificationId;
            base.MeasurementId = measurementId;
            base.StuiId = stuiId;
            base.StuiTypeId = stuiTypeId;
            ContextPointId = contextPointId;
            HighLimit = highLimit;
            LowLimit = lowLimit;
            LimitThresholdTypeId = limitThresholdTypeId;
            TargetValue = targetValue;

        }
        /// <summary>
        /// Precondition: assetSubTypeId and systemSubTypeId must have values, because reading
        /// .Value on an empty nullable throws InvalidOperationException.
        /// </summary>
        public ContextPointLimits(long kpiId, int kpiTypeId, string sourceType, int dataSource, int assetClassificationId, int? assetSubTypeId, int portSubTypeId,
            long measurementId, int? stuiId, short? stuiTypeId, long contextPointId, double? highLimit, double? lowLimit, int? limitThresholdTypeId, double? targetValue, int measurementLimitTypeId, int? systemSubTypeId)
        {
            base.KpiId = kpiId;
            base.KpiTypeId = (Base.Aggregation.KpiType)kpiTypeId;
            base.SourceType = sourceType;
            base.DataSource = dataSource;
            base.AssetClassficationId = assetClassificationId;
            // portSubTypeId is a non-nullable int here, so a port sub type is always written by
            // this constructor.
            base.PortSubTypeId = portSubTypeId;
            base.MeasurementId = measurementId;
            base.StuiId = stuiId;
            base.StuiTypeId = stuiTypeId;
            ContextPointId = contextPointId;
            HighLimit = highLimit;
            LowLimit = lowLimit;
            LimitThresholdTypeId = limitThresholdTypeId;
            TargetValue = targetValue;
            base.AssetSubTypeId = (CpPlatformbase.Graph.ContextPointCommonSubType)assetSubTypeId.Value;
            // A plain enum cast stores any int, even one that is not a defined
            // MeasurementLimitType member.
            MeasurementLimitTypeId = (CpPlatformbase.Graph.MeasurementLimitType)measurementLimitTypeId;
            base.SystemSubTypeId = (CpPlatformbase.Graph.ContextPointCommonSubType)systemSubTypeId.Value;
        }

        /// <summary>
        /// Any of the three limit values may be null; nothing here checks that LowLimit is below
        /// HighLimit.
        /// </summary>
        public double? HighLimit { get; set; }

        public double? LowLimit { get; set; }

        public double? TargetValue { get; set; }

        public int? LimitThresholdTypeId { get; set; }

        public long ContextPointId { get; set; }

        public CpPlatformbase.Graph.MeasurementLimitType MeasurementLimitTypeId { get; set; }

    }
}
