using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    /// <summary>
    /// Defines OfflineConfiguration.
    /// </summary>
    public class OfflineConfiguration : Entity.Graph.OfflineConfigurationEntity
    {
        /// <summary>
        /// Gets or sets IsMasterAsset.
        /// </summary>
        public bool IsMasterAsset { get; set; }

        /// <summary>
        /// Gets or sets DisplayUnit.
        /// </summary>
        public string DisplayUnit { get; set; }

        /// <summary>
        /// Gets or sets DataSourceMeasurementInstanceId.
        /// </summary>
        public long DataSourceMeasurementInstanceId { get; set; }

        /// <summary>
        /// Gets or sets PortOfflineIndicatingMI.
        /// </summary>
        public MeasurementInstances.MeasurementInstanceLite PortOfflineIndicatingMI { get; set; }

        /// <summary>
        /// Gets or sets AssetMeasurementInstance.
        /// </summary>
        public MeasurementInstances.MeasurementInstanceLite AssetMeasurementInstance { get; set; }

        /// <summary>
        /// Gets or sets DependentAssets.
        /// </summary>
        public List<OfflineConfigurationDependent> DependentAssets { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="OfflineConfiguration"/> class.
        /// </summary>
        public OfflineConfiguration() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="OfflineConfiguration"/> class.
        /// </summary>
        /// <param name="offlineConfigurationId"></param>
        /// <param name="assetCpId"></param>
        /// <param name="portMeasurementInstanceId"></param>
        /// <param name="thresholdType"></param>
        /// <param name="thresholdValue"></param>
        /// <param name="modifiedBy"></param>
        /// <param name="modifiedOn"></param>
        /// <param name="measurementId"></param>
        /// <param name="stuiTypeId"></param>
        /// <param name="stuiId"></param>
        /// <param name="measurementInstanceId"></param>
        /// <param name="contextPointId"></param>
        /// <param name="measurementSource"></param>
        /// <param name="incomingInstance"></param>
        /// <param name="instanceId"></param>
        /// <param name="displayName"></param>
        /// <param name="assetMeasurementId"></param>
        /// <param name="assetStuiTypeId"></param>
        /// <param name="assetStuiId"></param>
        /// <param name="assetMeasurementInstanceId"></param>
        /// <param name="assetContextPointId"></param>
        /// <param name="assetMeasurementSource"></param>
        /// <param name="assetIncomingInstance"></param>
        /// <param name="assetInstanceId"></param>
        /// <param name="assetDisplayName"></param>
        /// <param name="dataSourceMeasurementInstanceId"></param>
        public OfflineConfiguration(long offlineConfigurationId, long assetCpId, long portMeasurementInstanceId, short thresholdType, double thresholdValue, long modifiedBy, DateTime modifiedOn,
                                    long measurementId, short stuiTypeId, int stuiId, long measurementInstanceId, long contextPointId, string measurementSource, string incomingInstance,
                                    short instanceId, string displayName, long assetMeasurementId, short assetStuiTypeId, int assetStuiId, long assetMeasurementInstanceId,
                                    long assetContextPointId, string assetMeasurementSource, string assetIncomingInstance, short assetInstanceId, string assetDisplayName, long dataSourceMeasurementInstanceId) : base(offlineConfigurationId, assetCpId, portMeasurementInstanceId, thresholdType, thresholdValue, modifiedBy, modifiedOn)
        {
            // DisplayUnit takes displayName, the same value given to the port instance below, not
            // a separate unit parameter.
            DisplayUnit = displayName;
            DataSourceMeasurementInstanceId = dataSourceMeasurementInstanceId;
            // The unprefixed measurement arguments describe the port instance; the asset-prefixed
            // ones describe AssetMeasurementInstance. Swapping the two groups would build each
            // instance from the other's values.
            PortOfflineIndicatingMI = new MeasurementInstances.MeasurementInstanceLite(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, stuiTypeId, stuiId, instanceId, displayName);
            // DependentAssets is not set by any constructor, so it stays null until the caller
            // assigns a list.
            AssetMeasurementInstance = new MeasurementInstances.MeasurementInstanceLite(assetMeasurementInstanceId, assetContextPointId, assetIncomingInstance,
                                                                            assetMeasurementSource, assetMeasurementId, assetStuiTypeId, assetStuiId, assetInstanceId, assetDisplayName);
        }
    }
}
