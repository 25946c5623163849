/*
 * Wraps a list of probe map entries, storing the passed list without copying it.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class InventoryProbesModel
    {
        public List<ProbeMapList> ProbeMapLists { get; set; }
        public InventoryProbesModel(List<ProbeMapList> probeMapLists)
        {
            ProbeMapLists = probeMapLists;
        }
    }
}
