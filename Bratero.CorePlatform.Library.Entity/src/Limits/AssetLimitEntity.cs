/*
 * Extends AssetLimitLiteEntity with where a limit's data comes from, which measurement it applies
 * to, percentage bounds, and the outermost low-low-low and high-high-high limits. Each constructor
 * forwards the shared limit values to the matching base overload and then sets its own fields.
 * LowLowLimit and HighHighLimit live in the base, while LowLowLowLimit, HighHighHighLimit and the
 * two percentages live only here. The redeclared subtype and type properties mean those two values
 * can exist in two places on one object.
 */
#nullable enable

using System;

namespace Bratero.CorePlatform.Library.Entity.Limits
{
    public class AssetLimitEntity : AssetLimitLiteEntity
    {
        public long? DatasourceContextPointId
        {
            get;
            set;
        }
        public string? SourceType
        {
            get;
            set;
        }

        public int? AssetClassificationId
        {
            get;
            set;
        }

        public long MeasurementId
        {
            get;
            set;
        }

        public int? StuiId
        {
            get;
            set;
        }

        public short? StuiTypeId
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as given; nothing here checks the percentages against each other or against the
        /// limits.
        /// </summary>
        public double? LowPercentage
        {
            get;
            set;
        }

        public double? HighPercentage
        {
            get;
            set;
        }

        /// <summary>
        /// The constructors take these as adjacent double? parameters, so the compiler cannot catch
        /// swapped arguments. The order is lowLowLimit, lowLowLowLimit, lowPercentage,
        /// highPercentage, highHighLimit, highHighHighLimit.
        /// </summary>
        public double? LowLowLowLimit
        {
            get;
            set;
        }

        public double? HighHighHighLimit
        {
            get;
            set;
        }

        /// <summary>
        /// Hides the base property of the same name, so the object holds two separate subtype
        /// values. Code holding an AssetLimitLiteEntity reference reads the base copy; code holding
        /// an AssetLimitEntity reference reads this one. Only the 24-argument int overload and the
        /// 25-argument overload fill both copies.
        /// </summary>
        public int ContextPointSubTypeId { get; set; }

        /// <summary>
        /// Hides the base ContextPointTypeId the same way; only the 25-argument constructor sets
        /// it, in both places.
        /// </summary>
        public int ContextPointTypeId { get; set; }
        public AssetLimitEntity()
        {
           
        }

        /// <summary>
        /// Takes no subtype, type or asset limit id, so all of them stay 0 in both this class and
        /// the base.
        /// </summary>
        public AssetLimitEntity(long contextPointId, int? portSubTypeId, long? datasourceContextPointId, Library.Base.Graph.MeasurementLimitType measurementLimitTypeId, string? sourceType, Library.Base.Kpi.LimitThresholdType limitThresholdTypeId, int? assetClassificationId, long measurementId, int? stuiId, short? stuiTypeId, double? targetValue, double? lowerLimit, double? higherLimit, double? lowLowLimit, double? lowLowLowLimit, double? lowPercentage, double? highPercentage, double? highHighLimit, double? highHighHighLimit, long modifiedBy, DateTime modifiedOn, DateTime? startOn, DateTime? endOn) : 
            base(contextPointId, portSubTypeId, measurementLimitTypeId, limitThresholdTypeId, targetValue, lowerLimit, higherLimit, lowLowLimit, highHighLimit, modifiedBy, modifiedOn, startOn, endOn)
        {
            DatasourceContextPointId = datasourceContextPointId;
            SourceType = sourceType;
            AssetClassificationId = assetClassificationId;
            MeasurementId = measurementId;
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
            LowLowLowLimit = lowLowLowLimit;
            LowPercentage = lowPercentage;
            HighPercentage = highPercentage;
            HighHighHighLimit = highHighHighLimit;
        }

        /// <summary>
        /// Shares its 24-parameter shape with the assetLimitId overload below; only the last
        /// parameter's type differs. An int argument binds here because an identity conversion
        /// beats int-to-long. For example, passing 5 sets the subtype to 5 and leaves AssetLimitId
        /// at 0.
        /// </summary>
        public AssetLimitEntity(long contextPointId, int? portSubTypeId, long? datasourceContextPointId, Library.Base.Graph.MeasurementLimitType measurementLimitTypeId, string? sourceType, Library.Base.Kpi.LimitThresholdType limitThresholdTypeId, int? assetClassificationId, long measurementId, int? stuiId, short? stuiTypeId, double? targetValue, double? lowerLimit, double? higherLimit, double? lowLowLimit, double? lowLowLowLimit, double? lowPercentage, double? highPercentage, double? highHighLimit, double? highHighHighLimit, long modifiedBy, DateTime modifiedOn, DateTime? startOn, DateTime? endOn, int contextPointSubTypeId) :
            base(contextPointId, portSubTypeId, measurementLimitTypeId, limitThresholdTypeId, targetValue, lowerLimit, higherLimit, lowLowLimit, highHighLimit, modifiedBy, modifiedOn, startOn, endOn, contextPointSubTypeId)
        {
            DatasourceContextPointId = datasourceContextPointId;
            SourceType = sourceType;
            AssetClassificationId = assetClassificationId;
            MeasurementId = measurementId;
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
            LowLowLowLimit = lowLowLowLimit;
            LowPercentage = lowPercentage;
            HighPercentage = highPercentage;
            HighHighHighLimit = highHighHighLimit;
            // Sets the hiding copy; the base copy was already set through the base call.
            ContextPointSubTypeId = contextPointSubTypeId;   
        }

        /// <summary>
        /// Passes subtype and type to the base and then sets the hiding copies, so both views
        /// agree.
        /// </summary>
        public AssetLimitEntity(long contextPointId, int? portSubTypeId, long? datasourceContextPointId, Library.Base.Graph.MeasurementLimitType measurementLimitTypeId, string? sourceType, Library.Base.Kpi.LimitThresholdType limitThresholdTypeId, int? assetClassificationId, long measurementId, int? stuiId, short? stuiTypeId, double? targetValue, double? lowerLimit, double? higherLimit, double? lowLowLimit, double? lowLowLowLimit, double? lowPercentage, double? highPercentage, double? highHighLimit, double? highHighHighLimit, long modifiedBy, DateTime modifiedOn, DateTime? startOn, DateTime? endOn, int contextPointSubTypeId, int contextPointTypeId) :
            base(contextPointId, portSubTypeId, measurementLimitTypeId, limitThresholdTypeId, targetValue, lowerLimit, higherLimit, lowLowLimit, highHighLimit, modifiedBy, modifiedOn, startOn, endOn, contextPointSubTypeId, contextPointTypeId)
        {
            DatasourceContextPointId = datasourceContextPointId;
            SourceType = sourceType;
            AssetClassificationId = assetClassificationId;
            MeasurementId = measurementId;
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
            LowLowLowLimit = lowLowLowLimit;
            LowPercentage = lowPercentage;
            HighPercentage = highPercentage;
            HighHighHighLimit = highHighHighLimit;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointTypeId = contextPointTypeId;
        }

        /// <summary>
        /// Chosen only when the last argument is long-typed, such as 42L or a long variable. The
        /// base sets AssetLimitId, while both copies of subtype and type stay 0.
        /// </summary>
        public AssetLimitEntity(long contextPointId,
            int? portSubTypeId,
            long? datasourceContextPointId,
            Library.Base.Graph.MeasurementLimitType measurementLimitTypeId,
            string? sourceType,
            Library.Base.Kpi.LimitThresholdType limitThresholdTypeId,
            int? assetClassificationId,
            long measurementId,
            int? stuiId,
            short? stuiTypeId,
            double? targetValue,
            double? lowerLimit,
            double? higherLimit,
            double? lowLowLimit,
            double? lowLowLowLimit,
            double? lowPercentage,
            double? highPercentage,
            double? highHighLimit,
            double? highHighHighLimit,
            long modifiedBy,
            DateTime modifiedOn,
            DateTime? startOn,
            DateTime? endOn,
            long assetLimitId) :
            base(contextPointId, portSubTypeId, measurementLimitTypeId, limitThresholdTypeId, targetValue, lowerLimit, higherLimit, lowLowLimit, highHighLimit, modifiedBy, modifiedOn, startOn, endOn, assetLimitId)
        {
            DatasourceContextPointId = datasourceContextPointId;
            SourceType = sourceType;
            AssetClassificationId = assetClassificationId;
            MeasurementId = measurementId;
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
            LowLowLowLimit = lowLowLowLimit;
            LowPercentage = lowPercentage;
            HighPercentage = highPercentage;
            HighHighHighLimit = highHighHighLimit;
        }
    }
}
