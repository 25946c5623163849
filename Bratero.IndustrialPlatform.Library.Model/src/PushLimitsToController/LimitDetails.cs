/*
 * Carries one asset limit together with the extra identifiers that go with it to a controller:
 * everything AssetLimit defines, plus a unit name, datasource and calculated-measurement instance
 * values, an incoming instance string and an update flag. The type has no behavior beyond holding
 * values. The full constructor hands most of its arguments to the AssetLimit constructor and then
 * assigns the rest itself.
 */
using System;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.Kpi;
using Bratero.CorePlatform.Library.Model.Limits;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController
{
    public class LimitDetails : AssetLimit
    {
        #region public properties

        public string ValueUnitSubUnitName { get; set; }
        public short DatasourceMiInstance { get; set; }
        public long? CalculatedMeasurementId { get; set; }
        public short? CalculatedMiInstance { get; set; }
        public int? CalculatedStuiId { get; set; }
        public short? CalculatedStuiTypeId { get; set; }
        public string IncomingInstance { get; set; }
        /// <summary>
        /// Neither constructor sets this, so it is false until a caller assigns it.
        /// </summary>
        public bool IsLimitUpdated { get; set; }

        #endregion

        #region constructors

        public LimitDetails()
        {

        }

        /// <summary>
        /// Forwards the first 24 arguments to the AssetLimit constructor, then assigns the
        /// remaining eight here. Because calculatedStuiId and calculatedStuiTypeId are not
        /// nullable, CalculatedStuiId and CalculatedStuiTypeId always hold a value after this
        /// constructor runs, for example 0 rather than null.
        /// </summary>
        public LimitDetails(long assetContextPointId,
            int? portSubTypeId,
            long? datasourceContextPointId,
            MeasurementLimitType measurementLimitTypeId,
            string sourceType,
            LimitThresholdType limitThresholdTypeId,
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
            long assetLimitId,
            string valueUnitSubUnitName,
            short datasourceMiInstance,
            long? calculatedMeasurementId,
            short? calculatedMiInstance,
            int calculatedStuiId,
            short calculatedStuiTypeId,
            string incomingInstance,
            int contextPointSubTypeId)
            : base(assetContextPointId, portSubTypeId, datasourceContextPointId, measurementLimitTypeId,
            sourceType, limitThresholdTypeId, assetClassificationId, measurementId, stuiId, stuiTypeId, targetValue,
            lowerLimit, higherLimit, lowLowLimit, lowLowLowLimit, lowPercentage, highPercentage, highHighLimit,
            highHighHighLimit, modifiedBy, modifiedOn, startOn, endOn, assetLimitId)
        {
            ValueUnitSubUnitName = valueUnitSubUnitName;
            DatasourceMiInstance = datasourceMiInstance;
            CalculatedMeasurementId = calculatedMeasurementId;
            CalculatedMiInstance = calculatedMiInstance;
            CalculatedStuiId = calculatedStuiId;
            CalculatedStuiTypeId = calculatedStuiTypeId;
            IncomingInstance = incomingInstance;
            // ContextPointSubTypeId is not declared in this class and is not passed to the base
            // constructor; assigning it after the base call means this value replaces whatever the
            // base set.
            ContextPointSubTypeId = contextPointSubTypeId;
        }
        #endregion
    }

}
