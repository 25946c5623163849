/*
 * One tank inventory entry as a name and value pair, both strings.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class TankInventory
    {
        public String TankInventoryName { get; set; }
        public String TankInventoryValue { get; set; }
    }
}
