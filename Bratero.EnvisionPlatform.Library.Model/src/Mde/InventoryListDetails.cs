namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    using Bratero.EnvisionPlatform.Library.Entity.Mde;

    /// <summary>
    /// Entity for InventoryListDetails
    /// </summary>
    public class InventoryListDetails : InventoryListDetailsEntity
    {
        /// <summary>
        /// To initialize member variables
        /// </summary>
        public InventoryListDetails()
        {
        }

        /// <summary>
        /// To initialize member variables
        /// </summary>
        /// <param name="tankID">The Tank ID</param>
        /// <param name="tankName">The Tank Name</param>
        /// <param name="productName">The Product Name</param>
        public InventoryListDetails(int tankID, string tankName, string productName)
            : base(tankID, tankName, productName)
        {
        }
    }
}
