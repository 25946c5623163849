/*
 * Adds the context point of the owning asset and its subtype to the asset limit entity, and
 * otherwise only forwards constructor arguments to the entity base. The overloads cover different
 * argument sets: a base set of identifiers, nine limit values and a validity window, plus variants
 * that add a context point subtype, a context point type, a stored limit id, or both type fields
 * together with the asset values. Only the widest overload fills the two properties declared here,
 * so every other constructor leaves them at zero until a setter runs.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Entity.Limits;
using System;
using Bratero.CorePlatform.Library.Base.Kpi;

namespace Bratero.CorePlatform.Library.Model.Limits
{
    public class AssetLimit : AssetLimitEntity
    {
        /// <summary>
        /// Asset ContextPointId
        /// </summary>
        public long AssetCpId { get; set; }

        /// <summary>
        /// To know which asset under a certain service can have an asset limit
        /// </summary>
        public int AssetSubTypeId { get; set; }

        /// <summary>
        /// Leaves AssetCpId and AssetSubTypeId at zero; everything else is whatever the base
        /// parameterless constructor produces.
        /// </summary>
        public AssetLimit() : base() { }

        /// <summary>
        /// Forwards all arguments in the same order. The nine limit values from targetValue through
        /// highHighHighLimit all have type double?, so swapping two of them at a call site still
        /// compiles and stores each value under the wrong threshold.
        /// </summary>
        public AssetLimit(long contextPointId, int? portSubTypeId, long? datasourceContextPointId, MeasurementLimitType measurementLimitTypeId, string sourceType, LimitThresholdType limitThresholdTypeId, int? assetClassificationId, long measurementId,
            int? stuiId, short? stuiTypeId, double? targetValue, double? lowerLimit, double? higherLimit, double? lowLowLimit, double? lowLowLowLimit, double? lowPercentage, double? highPercentage, double? highHighLimit, double? highHighHighLimit, long modifiedBy, DateTime modifiedOn,
            DateTime? startOn, DateTime? endOn) : base(contextPointId, portSubTypeId, datasourceContextPointId, measurementLimitTypeId, sourceType, limitThresholdTypeId, assetClassificationId, measurementId, stuiId, stuiTypeId, targetValue, lowerLimit, higherLimit, lowLowLimit, lowLowLowLimit, lowPercentage, highPercentage, highHighLimit, highHighHighLimit, modifiedBy, modifiedOn,
                startOn, endOn)
        {
        }

        /// <summary>
        /// Differs from the overload ending in long assetLimitId only by the type of its last
        /// parameter. An int argument such as 5 selects this overload, because int to int is an
        /// identity conversion and beats int to long, so a caller meaning a limit id must pass a
        /// long such as 5L.
        /// </summary>
        public AssetLimit(long contextPointId, int? portSubTypeId, long? datasourceContextPointId, MeasurementLimitType measurementLimitTypeId, string sourceType, LimitThresholdType limitThresholdTypeId, int? assetClassificationId, long measurementId,
            int? stuiId, short? stuiTypeId, double? targetValue, double? lowerLimit, double? higherLimit, double? lowLowLimit, double? lowLowLowLimit, double? lowPercentage, double? highPercentage, double? highHighLimit, double? highHighHighLimit, long modifiedBy, DateTime modifiedOn,
            DateTime? startOn, DateTime? endOn, int contextPointSubTypeId) : base(contextPointId, portSubTypeId, datasourceContextPointId, measurementLimitTypeId, sourceType, limitThresholdTypeId, assetClassificationId, measurementId, stuiId, stuiTypeId, targetValue, lowerLimit, higherLimit, lowLowLimit, lowLowLowLimit, lowPercentage, highPercentage, highHighLimit, highHighHighLimit, modifiedBy, modifiedOn,
                startOn, endOn, contextPointSubTypeId)
        {
        }

        /// <summary>
        /// Adds the context point type after the subtype; both are ints, so the compiler cannot
        /// catch them being given in the wrong order.
        /// </summary>
        public AssetLimit(long contextPointId, int? portSubTypeId, long? datasourceContextPointId, MeasurementLimitType measurementLimitTypeId, string sourceType, LimitThresholdType limitThresholdTypeId, int? assetClassificationId, long measurementId,
            int? stuiId, short? stuiTypeId, double? targetValue, double? lowerLimit, double? higherLimit, double? lowLowLimit, double? lowLowLowLimit, double? lowPercentage, double? highPercentage, double? highHighLimit, double? highHighHighLimit, long modifiedBy, DateTime modifiedOn,
            DateTime? startOn, DateTime? endOn, int contextPointSubTypeId, int contextPointType) : base(contextPointId, portSubTypeId, datasourceContextPointId, measurementLimitTypeId, sourceType, limitThresholdTypeId, assetClassificationId, measurementId, stuiId, stuiTypeId, targetValue, lowerLimit, higherLimit, lowLowLimit, lowLowLowLimit, lowPercentage, highPercentage, highHighLimit, highHighHighLimit, modifiedBy, modifiedOn,
                startOn, endOn, contextPointSubTypeId, contextPointType)
        {
        }


        /// <summary>
        /// The only overload that takes assetLimitId, and it takes neither context point type
        /// field.
        /// </summary>
        public AssetLimit(long contextPointId, int? portSubTypeId, long? datasourceContextPointId, MeasurementLimitType measurementLimitTypeId, string sourceType, LimitThresholdType limitThresholdTypeId, int? assetClassificationId, long measurementId,
            int? stuiId, short? stuiTypeId, double? targetValue, double? lowerLimit, double? higherLimit, double? lowLowLimit, double? lowLowLowLimit, double? lowPercentage, double? highPercentage, double? highHighLimit, double? highHighHighLimit, long modifiedBy, DateTime modifiedOn, DateTime? startOn, DateTime? endOn,
            long assetLimitId) : base(contextPointId, portSubTypeId, datasourceContextPointId, measurementLimitTypeId, sourceType, limitThresholdTypeId, assetClassificationId, measurementId, stuiId, stuiTypeId, targetValue, lowerLimit, higherLimit, lowLowLimit, lowLowLowLimit, lowPercentage, highPercentage, highHighLimit, highHighHighLimit, modifiedBy, modifiedOn, startOn, endOn, assetLimitId)
        {
        }

        /// <summary>
        /// Passes the two context point fields to the base and keeps assetCpId and assetSubTypeId
        /// here; it has no assetLimitId parameter.
        /// </summary>
        public AssetLimit(long contextPointId, int? portSubTypeId, long? datasourceContextPointId, MeasurementLimitType measurementLimitTypeId, string sourceType, LimitThresholdType limitThresholdTypeId, int? assetClassificationId, long measurementId,
            int? stuiId, short? stuiTypeId, double? targetValue, double? lowerLimit, double? higherLimit, double? lowLowLimit, double? lowLowLowLimit, double? lowPercentage, double? highPercentage, double? highHighLimit, double? highHighHighLimit, long modifiedBy, DateTime modifiedOn, DateTime? startOn, DateTime? endOn,
            int contextPointSubTypeId, int contextPointType, long assetCpId, int assetSubTypeId) : base(contextPointId, portSubTypeId, datasourceContextPointId, measurementLimitTypeId, sourceType, limitThresholdTypeId, assetClassificationId, measurementId, stuiId, stuiTypeId, targetValue, lowerLimit, higherLimit, lowLowLimit, lowLowLowLimit, lowPercentage, highPercentage, highHighLimit, highHighHighLimit, modifiedBy, modifiedOn, startOn, endOn, contextPointSubTypeId, contextPointType)
        {
            // Assigned only after the base constructor has finished, so code in the base
            // constructor never sees these values.
            AssetCpId = assetCpId;
            AssetSubTypeId = assetSubTypeId;
        }
    }
}
