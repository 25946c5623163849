/*
 * Holds sold-to and ship-to locations, each as its own list of Identifier entries.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class Location
    {
        public IList<Identifier> SoldTo { get; set; }
        public IList<Identifier> ShipTo { get; set; }
    }
}
