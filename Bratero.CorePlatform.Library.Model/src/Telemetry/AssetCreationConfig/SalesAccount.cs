/*
 * Sold-to and ship-to account strings for a sale.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class SalesAccount
    {
        public String SoldTo { get; set; }
        public String ShipTo { get; set; }
    }
}
