/*
 * Describes a tank: model, material, three Mea values, coupling distance, Max and Min, a distance
 * unit, an optional tank type, and probe and level objects. Every numeric field is nullable, and
 * null means the value was not given.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;

namespace Bratero.IndustrialPlatform.Library.Model.Inventory
{
    public class UtilityTankDetails
    {
        public string Model { get; set; }

        public string Material { get; set; }

        public double? MeaZero { get; set; }

        public double? MeaMin { get; set; }

        public double? MeaMax { get; set; }

        public double? CouplingDistance { get; set; }

        public double? Max { get; set; }

        public double? Min { get; set; }

        public string TankDistUoM { get; set; }

        public TankTypes? TankType { get; set; }

        public Probe Probe { get; set; }

        public TankLevels TankLevels { get; set; }
    }
}
