using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Enumerator holding the InventoryAssetType values.
    /// </summary>
    public enum InventoryAssetType
    {
        ///<summary>
        /// Drum
        ///</summary>
        [Description("Drum")]
        Drum = 25,

        ///<summary>
        /// Bag
        ///</summary>
        [Description("Bag")]
        Bag = 44,

        ///<summary>
        /// Bulk Bag
        ///</summary>
        [Description("Bulk Bag")]
        BulkBag = 64,

        ///<summary>
        /// PORTAFEED
        ///</summary>
        [Description("PORTAFEED®")]
        PORTAFEED = 69,

        ///<summary>
        /// Pail
        ///</summary>
        [Description("Pail")]
        Pail = 96,

        ///<summary>
        /// Tote/IBC
        ///</summary>
        [Description("Tote/IBC")]
        ToteIBC = 174,

        ///<summary>
        /// Bulk Tank!
        ///</summary>
        [Description("Bulk Tank")]
        BulkTank = 193,

        ///<summary>
        /// Other Inventory
        ///</summary>
        [Description("Other Inventory")]
        OtherInventory = 614
    }
}
