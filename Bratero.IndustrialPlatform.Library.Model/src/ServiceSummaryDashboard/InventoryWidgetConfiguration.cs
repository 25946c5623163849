/*
 * Configures an inventory widget with a parameter selection and a list of per-context-point
 * selections. ShowAllInventory is true unless set otherwise, and InventorySelections starts null.
 */
using Bratero.IndustrialPlatform.Library.Base.Graph;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard
{
    public class InventoryWidgetConfiguration
    {
        public bool ShowAllInventory { get; set; } = true;
        public InventoryParameters InventoryParameterSelection { get; set; }
        public List<InventorySelection> InventorySelections { get; set; }
    }
}
