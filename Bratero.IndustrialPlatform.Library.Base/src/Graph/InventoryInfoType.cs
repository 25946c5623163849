using System;

namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Inventory Information Type Flag Enumeration
    /// </summary>
    [Flags]
    public enum InventoryInfoType
    {
        /// <summary>
        /// Only inventory counts without product details.
        /// </summary>
        InventoryCounts = 0x01,

        /// <summary>
        /// Substantial inventory asset product details.
        /// </summary>
        InventoryDetails_Core = 0x02,

        /// <summary>
        /// All inventory asset properties.
        /// </summary>
        InventoryDetails_Full = 0x04,

        /// <summary>
        /// Inventory counts + detailed (core) properties.
        /// </summary>
        All = 0x05
    }
}
