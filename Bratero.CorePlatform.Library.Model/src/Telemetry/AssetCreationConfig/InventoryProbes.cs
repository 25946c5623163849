/*
 * Pairs probe map entries with probe tank defaults; the constructor stores both given lists as
 * they are, without copying or null checks.
 */
using Bratero.CorePlatform.Library.Base;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class InventoryProbes
    {
        public List<ProbeMapList> ProbeMapLists { get; set; }
        public List<ProbeTankDefaults> ProbeTankDefaultsLists { get; set; }
        public InventoryProbes(List<ProbeMapList> probeMapLists, List<ProbeTankDefaults> probeTankDefaultsLists) {
            ProbeMapLists = probeMapLists;
            ProbeTankDefaultsLists = probeTankDefaultsLists;
        }
    }
}
