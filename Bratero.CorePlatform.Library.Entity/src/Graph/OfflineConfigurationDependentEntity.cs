/*
 * Links one offline configuration id to one dependent asset context-point id, with who last
 * modified the link and when. A configuration with several dependents needs one instance per
 * dependent, because each object holds a single pair.
 */
using System;

namespace Bratero.CorePlatform.Library.Entity.Graph
{
    public class OfflineConfigurationDependentEntity
    {
        public long OfflineConfigurationId { get; set; }
        public long DependentAssetCpId { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Leaves both ids and ModifiedBy at 0 and ModifiedOn at DateTime.MinValue.
        /// </summary>
        public OfflineConfigurationDependentEntity()
        {
        }

        /// <summary>
        ///     <para>Entity Name - OfflineConfigurationDependentEntity</para>
        ///     <para>Type - static</para>
        ///     <para>DB table / sp type - inf_offlineConfigurationDependent </para>
        ///     <para>Description - Offline Configuration Dependent Entity</para>
        /// </summary>
        #region Constructor

        public OfflineConfigurationDependentEntity(long offlineConfigurationId, long dependentAssetCpId, long modifiedBy, DateTime modifiedOn)
        {
            OfflineConfigurationId = offlineConfigurationId;
            DependentAssetCpId = dependentAssetCpId;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }
        #endregion 
    }
}
