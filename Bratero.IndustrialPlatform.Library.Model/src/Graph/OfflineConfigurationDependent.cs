/*
 * Extends the offline configuration dependent entity with a light measurement instance and a
 * deletion flag. The base receives the configuration id, the dependent asset's context point id
 * and the modification fields. The measurement arguments are gathered into one
 * MeasurementInstanceLite. The two full constructors differ only in whether IsDeleted is set.
 */
using System;
using Bratero.CorePlatform.Library.Entity.Graph;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class OfflineConfigurationDependent : OfflineConfigurationDependentEntity
    {

        /// <summary>
        /// Built by both full constructors from nine of their arguments; the parameterless
        /// constructor leaves it null.
        /// </summary>
        public MeasurementInstanceLite DependentAssetMeasurementInstance { get;set; }
        public bool IsDeleted { get; set; }
        public OfflineConfigurationDependent() : base()
        {
        }
        public OfflineConfigurationDependent(long offlineConfigurationId, long dependentAssetCpId, long modifiedBy, DateTime modifiedOn, long measurementId, short stuiTypeId, int stuiId, long measurementInstanceId, long contextPointId, string measurementSource, string incomingInstance, short instanceId, string displayName) 
            : base(offlineConfigurationId, dependentAssetCpId, modifiedBy, modifiedOn)
        {
            // The arguments go to MeasurementInstanceLite in a different order from this
            // constructor's parameters: instance id and context point id first, then
            // incomingInstance before measurementSource, then the measurement id. Keep this
            // mapping when editing either signature.
            DependentAssetMeasurementInstance = new MeasurementInstanceLite(measurementInstanceId,contextPointId,incomingInstance, measurementSource, measurementId, stuiTypeId, stuiId, instanceId, displayName);
        }
        public OfflineConfigurationDependent(long offlineConfigurationId, long dependentAssetCpId, long modifiedBy, DateTime modifiedOn, long measurementId, short stuiTypeId, int stuiId, long measurementInstanceId, long contextPointId, string measurementSource, string incomingInstance, short instanceId, string displayName, bool isDeleted)
            : base(offlineConfigurationId, dependentAssetCpId, modifiedBy, modifiedOn)
        {
            DependentAssetMeasurementInstance = new MeasurementInstanceLite(measurementInstanceId,contextPointId,incomingInstance, measurementSource, measurementId, stuiTypeId, stuiId, instanceId, displayName);
            IsDeleted = isDeleted;
        }
    }
}
