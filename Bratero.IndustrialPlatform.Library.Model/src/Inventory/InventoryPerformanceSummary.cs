/*
 * Pairs the inventory counts with the per-item detail list as one result.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Inventory
{
    public class InventoryPerformanceSummary
    {
        public InventoryCounts InventoryCounts { get; set; }

        public List<InventoryDetails> InventoryDetails { get; set; }
    }
}
