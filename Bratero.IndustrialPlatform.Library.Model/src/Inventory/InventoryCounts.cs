/*
 * Holds a total and four per-colour inventory tallies. Nothing here forces the four colours to add
 * up to the total.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Inventory
{
    public class InventoryCounts
    {
        public int TotalInventoryCount { get; set; }

        public int RedInventoryCount { get; set; }

        public int YellowInventoryCount { get; set; }

        public int GreenInventoryCount { get; set; }

        public int GrayInventoryCount { get; set; }
    }
}
