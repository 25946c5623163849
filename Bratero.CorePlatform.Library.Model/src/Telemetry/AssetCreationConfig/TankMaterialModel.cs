/*
 * Carries a single tank material name.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class TankMaterialModel
    {
        public String Material { get; set; }
    }
}
