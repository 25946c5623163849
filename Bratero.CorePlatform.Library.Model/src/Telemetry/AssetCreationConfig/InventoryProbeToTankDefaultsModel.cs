/*
 * Wraps the list of probe-to-tank default entries passed to the constructor, holding that same
 * list instance.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class InventoryProbeToTankDefaultsModel
    {
        public List<ProbeTankDefaults> TankProperties { get; set; }
        public InventoryProbeToTankDefaultsModel(List<ProbeTankDefaults> tankProperties)
        {
            TankProperties = tankProperties;
        }
    }
}
