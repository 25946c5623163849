using System;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    /// <summary>
    /// Defines OfflineConfigurationDependent.
    /// </summary>
    public class OfflineConfigurationDependent : Entity.Graph.OfflineConfigurationDependentEntity
    {
        /// <summary>
        /// Gets or sets DependentAssetMeasurementInstance.
        /// </summary>
        public MeasurementInstances.MeasurementInstanceLite DependentAssetMeasurementInstance { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="OfflineConfigurationDependent"/> class.
        /// </summary>
        public OfflineConfigurationDependent() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OfflineConfigurationDependent"/> class.
        /// </summary>
        /// <param name="offlineConfigurationId"></param>
        /// <param name="dependentAssetCpId"></param>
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
        public OfflineConfigurationDependent(long offlineConfigurationId, long dependentAssetCpId, long modifiedBy, DateTime modifiedOn,
                                             long measurementId, short stuiTypeId, int stuiId, long measurementInstanceId, long contextPointId,
                                             string measurementSource, string incomingInstance, short instanceId, string displayName) : base(offlineConfigurationId, dependentAssetCpId, modifiedBy, modifiedOn)
        {
            // The measurement instance is always built here, so this constructor never leaves
            // DependentAssetMeasurementInstance null; the parameterless one does.
            DependentAssetMeasurementInstance = new MeasurementInstances.MeasurementInstanceLite(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, stuiTypeId, stuiId, instanceId, displayName);
        }
    }
}
