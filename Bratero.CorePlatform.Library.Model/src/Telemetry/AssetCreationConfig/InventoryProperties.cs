/*
 * Inventory settings for a tank: its tank type, material, a status flag and its geometry.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class InventoryProperties
    {
        public TankTypes TankTypeId { get; set; }
        public String Material { get; set; }
        public Boolean Status { get; set; }
        public Geometry Geometry { get; set; }
    }
}
