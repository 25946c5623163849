using System;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    /// <summary>
    /// Defines Inventory Model Type entity
    /// </summary>
    public class InventoryModelType
    {
        /// <summary>
        /// Gets or sets InventoryType identifier
        /// </summary>
        public int InventoryTypeId { get; set; }

        /// <summary>
        /// Gets or sets InventoryType name
        /// </summary>
        public string InventoryTypeName { get; set; }

        /// <summary>
        /// Inventory Model Type Constructor
        /// </summary>
        /// <param name="inventoryTypeId">the inventory type identifier</param>
        /// <param name="inventoryTypeName">the inventory type name</param>
        public InventoryModelType(int inventoryTypeId, string inventoryTypeName)
        {
            // Both values are stored exactly as given; no check is made on the id or the name.
            InventoryTypeId = inventoryTypeId;
            InventoryTypeName = inventoryTypeName;
        }
    }
}
