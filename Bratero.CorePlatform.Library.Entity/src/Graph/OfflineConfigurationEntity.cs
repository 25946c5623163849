/*
 * Holds one asset's offline threshold setting: the asset context point, a port measurement
 * instance, a threshold type and value, and the last modifier and time. Values are set either
 * through the setters or all at once by the constructor, which takes the type as a raw int.
 */
using System;
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.CorePlatform.Library.Entity.Graph
{
    public class OfflineConfigurationEntity
    {
        public long OfflineConfigurationId { get; set; }
        public long AssetCpId { get; set; }
        public long PortMeasurementInstanceId { get; set; }
        public ThresholdType ThresholdType { get; set; }
        /// <summary>
        /// Stored as a plain double with no range or sign check.
        /// </summary>
        public double ThresholdValue { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public OfflineConfigurationEntity()
        {
        }

        /// <summary>
        ///     <para>Entity Name - OfflineConfigurationEntity</para>
        ///     <para>Type - static</para>
        ///     <para>DB table / sp type - inf_offlineConfiguration </para>
        ///     <para>Description - Offline Configuration Entity</para>
        /// </summary>
        #region Constructor-1

        public OfflineConfigurationEntity(long offlineConfigurationId, long assetCpId, long portMeasurementInstanceId, int thresholdTypeId, double thresholdValue, long modifiedBy, DateTime modifiedOn)
        {
            OfflineConfigurationId = offlineConfigurationId;
            AssetCpId = assetCpId;
            PortMeasurementInstanceId = portMeasurementInstanceId;
            // The int is cast to ThresholdType with no range check, so an id with no matching
            // member, e.g. 9, is kept as the number 9.
            ThresholdType = (ThresholdType)thresholdTypeId;
            ThresholdValue = thresholdValue;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }
        #endregion 
    }
}
