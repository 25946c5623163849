/*
 * Two plain data holders: one measured value for an asset, and one offline-threshold configuration
 * row that may point to a dependent asset. Neither type has any logic beyond its constructor.
 * Callers set any properties the constructor leaves out.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.Telemetry;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.AutoOfflineSpan
{
    public class AssetMeasurementValue
    {
        public long AssetCpId { get; set; }
        public DateTime MeasureDate { get; set; }
        public double Value { get; set; }

        public DataSourceType DataSource { get; set; }

        public DateTime ReceiveDate { get; set; }

        public int MeasurementId { get; set; }

        public long MeasurementInstanceId { get; set; }

        /// <summary>
        /// Sets only the asset, date and value. DataSource, ReceiveDate, MeasurementId and
        /// MeasurementInstanceId keep their defaults until they are assigned: DateTime.MinValue for
        /// the date and zero for the ids.
        /// </summary>
        public AssetMeasurementValue(long assetCpId, DateTime measureDate, double value)
        {
            AssetCpId = assetCpId;
            MeasureDate = measureDate;
            Value = value;
        }
    }

    public class AssetOfflineConfigurationWithDependentAssets
    {
        public AssetOfflineConfigurationWithDependentAssets(long offlineConfigurationId, long assetCpId, long measurementId, long portMeasurementInstanceId, short thresholdType, double thresholdValue, long? dependentAssetCpId)
        {
            OfflineConfigurationId = offlineConfigurationId;
            AssetCpId = assetCpId;
            MeasurementId = measurementId;
            PortMeasurementInstanceId = portMeasurementInstanceId;
            // The short is cast straight to the enum with no range check, so a number that has no
            // named ThresholdType member is still stored unchanged.
            ThresholdType = (ThresholdType)thresholdType;
            ThresholdValue = thresholdValue;
            DependentAssetCpId = dependentAssetCpId;

        }
        public long OfflineConfigurationId { get; set; }
        public long AssetCpId { get; set; }
        public long MeasurementId { get; set; }
        public long PortMeasurementInstanceId { get; set; }
        public ThresholdType ThresholdType { get; set; }
        public double ThresholdValue { get; set; }
        /// <summary>
        /// Nullable: the constructor passes a null dependentAssetCpId through as it is.
        /// </summary>
        public long? DependentAssetCpId { get; set; }
    }
}
