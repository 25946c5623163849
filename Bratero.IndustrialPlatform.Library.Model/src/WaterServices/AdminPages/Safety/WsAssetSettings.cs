/*
 * Holds an asset's system types and ports, both empty by default. The ports constructor replaces
 * that list with the given instance.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Safety
{
    public class WsAssetSettings
    {
        public List<WsSystemType> SystemTypes { get; set; } = [];
        public List<WsPort> Ports { get; set; } = [];

       public WsAssetSettings() { }
        public WsAssetSettings(List<WsPort> ports)
        {
            Ports = ports;
        }
    }
}
