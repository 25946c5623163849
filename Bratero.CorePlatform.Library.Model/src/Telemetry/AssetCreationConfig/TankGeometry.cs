/*
 * Names a tank geometry; the name is its only data.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class TankGeometry
    {
        public String Name { get; set; }
    }
}
