/*
 * Builds the lite limit entity either from raw field values or by copying thirteen fields of an
 * AssetLimit. All work is forwarded to AssetLimitLiteEntity constructors, and the class adds no
 * members of its own.
 */
using System;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.Kpi;
using Bratero.CorePlatform.Library.Entity.Limits;
using Bratero.CorePlatform.Library.Model.Limits;

namespace Bratero.IndustrialPlatform.Library.Model.Limits
{
  public class AssetLimitLite : AssetLimitLiteEntity
  {
    public AssetLimitLite() : base() { }

    /// <summary>
    /// The arguments are positional, so swapping lowerLimit and higherLimit, or lowLowLimit and
    /// highHighLimit, compiles without error because each pair shares a type.
    /// </summary>
    public AssetLimitLite(long contextPointId, int? portSubTypeId, MeasurementLimitType measurementLimitTypeId, LimitThresholdType limitThresholdTypeId, double? targetValue,
        double? lowerLimit, double? higherLimit, double? lowLowLimit, double? highHighLimit, long modifiedBy, DateTime modifiedOn, DateTime? startOn, DateTime? endOn)
        : base(contextPointId, portSubTypeId, measurementLimitTypeId, limitThresholdTypeId, targetValue, lowerLimit, higherLimit,
            lowLowLimit, highHighLimit, modifiedBy, modifiedOn, startOn, endOn) { }

    /// <summary>
    /// Reads assetLimit's properties with no null check, so a null argument throws
    /// NullReferenceException while the base arguments are evaluated. The named arguments tie each
    /// property to its parameter whatever the base parameter order.
    /// </summary>
    public AssetLimitLite(AssetLimit assetLimit) : base(
        contextPointId: assetLimit.ContextPointId,
        portSubTypeId: assetLimit.PortSubTypeId,
        measurementLimitTypeId: assetLimit.MeasurementLimitType,
        limitThresholdTypeId: assetLimit.LimitThresholdType,
        targetValue: assetLimit.TargetValue,
        lowerLimit: assetLimit.LowerLimit,
        higherLimit: assetLimit.HigherLimit,
        lowLowLimit: assetLimit.LowLowLimit,
        highHighLimit: assetLimit.HighHighLimit,
        modifiedBy: assetLimit.ModifiedBy,
        modifiedOn: assetLimit.ModifiedOn,
        startOn: assetLimit.StartOn,
        endOn: assetLimit.EndOn)
    { }
  }
}
