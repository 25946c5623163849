/*
 * Defines the kinds of context point a graph node can be, each with a fixed numeric value, and
 * uses System.ComponentModel so a few members can carry display text.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Graph
{
    /// <summary>
    /// Node types are spaced by 1000, from Root (1000) to PhysicalArea (18000). Zero means None.
    /// </summary>
    public enum ContextPointType
    {
        None = 0,
        #region Graph Level Node
        Root = 1000,
        BrateroViewOfCustomer = 2000,
        BrateroGeography = 3000,
        CustomerViewOfCustomer = 4000,
        #endregion

        #region Specific Level Nodes
        Site = 5000,
        Account = 6000,
        Group = 7000,
        System = 8000,
        /// <summary>
        /// DescriptionAttribute attaches readable text to a member, and only some members have one,
        /// so code reading it must cope with its absence.
        /// </summary>
        [Description("Asset")]
        Asset = 9000,
        SubAsset = 10000,
        Port = 11000,
        [Description("Automatic Datasource")]
        AutomaticDatasource = 12000,
        ManualDatasource = 13000,
        #endregion

        #region Backward compatibility
        /// <summary>
        /// Kept so that stored Equipment nodes (14000) still deserialize.
        /// </summary>
        Equipment = 14000,
        #endregion

        #region New structure
        [Description("Measurement Point")]
        MeasurementPoint = 15000, 
        Building = 16000,
        Floor = 17000,
        [Description("Physical Area")]
        PhysicalArea = 18000,
        #endregion

        /// <summary>
        /// Members after PhysicalArea continue the 1000 step up to EquipmentDevice at 26000; values
        /// are persisted, so renumbering would break stored nodes.
        /// </summary>
        Corporate = 19000,
        CorporateLimit = 20000,
        LegislativeLimit = 21000,
        MappingLocation = 22000,
        WaterQualityAsset = 23000,
        Collector = 24000,
        ProductCoreController = 25000,
        EquipmentDevice = 26000
    }
}
