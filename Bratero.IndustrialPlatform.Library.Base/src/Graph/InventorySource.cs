namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Enumeration holds the Source of the request for which the inventory information is required
    /// </summary>
    public enum InventorySource
    {
        /// <summary>
        /// Inventory 
        /// </summary>
        InventoryPage,

        /// <summary>
        /// MyTerritory
        /// </summary>
        MyterritoryPage
    }
}
