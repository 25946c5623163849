/*
 * Keeps a string id together with a list of flow switch mapping details for assets.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.AutoFlowSwitchMeasurementMapConfig
{
    public class AssetDetailsFlowSwitchMeasurementMap
    {
        public string Id { get; set; }
        public List<AssetFlowSwitchMappingDetails> AssetFlowSwitchMappingDetails { get; set; }
    }
}
