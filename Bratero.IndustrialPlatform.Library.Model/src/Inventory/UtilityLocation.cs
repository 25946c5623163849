/*
 * Gives a location as two identifier lists, one for SoldTo and one for ShipTo.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;

namespace Bratero.IndustrialPlatform.Library.Model.Inventory
{
    public class UtilityLocation
    {
        public IList<Identifier> SoldTo { get; set; }

        public IList<Identifier> ShipTo { get; set; }
    }
}
