
/*
 * A short list row pairing a tank id with its tank and product names.
 */
namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding InventoryListDetails details.
    /// </summary>
    public class InventoryListDetailsEntity
    {
        /// <summary>
        /// Named TankID here but TankId in InventoryEntity; code that maps by property name must
        /// match this exact casing.
        /// </summary>
        public int TankID { get; set; }

        public string TankName { get; set; }

        public string ProductName { get; set; }

        public InventoryListDetailsEntity()
        {
        }

        public InventoryListDetailsEntity(int tankID, string tankName, string productName)
        {
            TankID = tankID;
            TankName = tankName;
            ProductName = productName;
        }
    }
}
