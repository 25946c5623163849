/*
 * Optional order and safety levels for a tank, both nullable.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class TankLevels
    {
        public Double? OrderLevel { get; set; }
        public Double? SafetyLevel { get; set; }
    }
}
