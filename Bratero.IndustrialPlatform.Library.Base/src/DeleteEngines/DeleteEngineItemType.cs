using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.DeleteEngines
{
    /// <summary>
    /// Enumerator which holds the Item Type.
    /// </summary>
    public enum DeleteEngineItemType
    {
        /// <summary>
        /// None
        /// </summary>
        [Description("None")]
        None = 0,

        /// <summary>
        /// CpIdSystem
        /// </summary>
        [Description("CpIdSystem")]
        CpIdSystem = 1,

        /// <summary>
        /// CpIdAsset
        /// </summary>
        [Description("CpIdAsset")]
        CpIdAsset = 2,

        /// <summary>
        /// CpIdMappingLocation
        /// </summary>
        [Description("CpIdMappingLocation")]
        CpIdMappingLocation = 3,

        /// <summary>
        /// MeasurementInstanceIdTo
        /// </summary>
        [Description("MeasurementInstanceIdTo")]
        MeasurementInstanceIdTo = 4,

        /// <summary>
        /// MeasurementInstanceIdFrom
        /// </summary>
        [Description("MeasurementInstanceIdFrom")]
        MeasurementInstanceIdFrom = 5,

        /// <summary>
        /// MeasurementInstanceIdCalculationMap
        /// </summary>
        [Description("MeasurementInstanceIdCalculationMap")]
        MeasurementInstanceIdCalculationMap = 6,

        /// <summary>
        /// MeasurementInstanceScaleId
        /// </summary>
        [Description("MeasurementInstanceScaleId")]
        MeasurementInstanceScaleId = 7,

        /// <summary>
        /// CpIdBuilding
        /// </summary>
        [Description("CpIdBuilding")]
        CpIdBuilding = 8,

        /// <summary>
        /// CpIdFloor
        /// </summary>
        [Description("CpIdFloor")]
        CpIdFloor = 9,

        /// <summary>
        /// CpIdPhysicalArea
        /// </summary>
        [Description("CpIdPhysicalArea")]
        CpIdPhysicalArea = 10
    }
}
