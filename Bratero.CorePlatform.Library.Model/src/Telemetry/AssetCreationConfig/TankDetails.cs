/*
 * Tank configuration: model and material, measurement zero and range, coupling distance, overall
 * min and max with a distance unit, an optional tank type, and nested probe and level settings.
 * Every numeric field is nullable, so an unset value differs from zero.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class TankDetails
    {
        public String Model { get; set; }
        //material properties
        public String Material { get; set; }

        public Double? MeaZero { get; set; }
        public Double? MeaMin { get; set; }
        public Double? MeaMax { get; set; }
        public Double? CouplingDistance { get; set; }
        
        public Double? Max { get; set; }
        public Double? Min { get; set; }
        public String TankDistUoM { get; set; }
        
        public TankTypes? TankType { get; set; }
        public Probe Probe { get; set; }
        public TankLevels TankLevels { get; set; }
    }
}
