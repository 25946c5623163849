/*
 * Holds one computed steam state, including its quantities, quality and IF97 region, as a value
 * type with public fields. Copy rebuilds the struct field by field. clear resets every quantity to
 * its Zero value and the region to NoRegion, and sets quality to the value the caller supplies.
 * ToString prints each quantity in fixed display units.
 */
using System;
using Velrirel.Numerics.SI;
using Velrirel.Steam;

namespace Velrirel.Steam
{
    using IF97Region = Velrirel.Steam.Enumerations.IF97Region;

    internal struct SteamData
    {
        public Pressure Pressure;
        public Temperature Temperature;
        /// <summary>
        /// A plain double, not a unit type. clear sets it to invalidValue (default 0.0) while every
        /// other quantity goes to its Zero value.
        /// </summary>
        public Double Quality;
        public SpecificEnthalpy Enthalpy;
        public SpecificEntropy Entropy;
        public SpecificVolume SpecificVolume;
        public SpecificHeatCapacity HeatCapacity;
        public SpecificEnthalpy LatentHeat;
        /// <summary>
        /// NoRegion after clear.
        /// </summary>
        public IF97Region Region;

        /// <summary>
        /// Create and return a copy of this SteamData instance.
        /// </summary>
        public SteamData Copy()
        {
            // The initializer sets all nine fields. A field added to the struct but left out of
            // this list would come out at its default value.
            return new SteamData
            {
                Pressure = this.Pressure,
                Temperature = this.Temperature,
                Quality = this.Quality,
                SpecificVolume = this.SpecificVolume,
                Enthalpy = this.Enthalpy,
                Entropy = this.Entropy,
                Region = this.Region,
                HeatCapacity = this.HeatCapacity,
                LatentHeat = this.LatentHeat
            };
        }

        /// <summary>
        /// clear values of this SteamData instance.
        /// </summary>
        public void clear(double invalidValue = 0.0)
        {
            Region = IF97Region.NoRegion;
            Pressure = Pressure.Zero;
            Temperature = Temperature.Zero;
            SpecificVolume = SpecificVolume.Zero;
            Enthalpy = SpecificEnthalpy.Zero;
            Entropy = SpecificEntropy.Zero;
            Quality = invalidValue;
            HeatCapacity = SpecificHeatCapacity.Zero;
            LatentHeat = SpecificEnthalpy.Zero;
        }

        /// <summary>
        /// Units are fixed: bar, °C, kJ/kg for enthalpy and latent heat, kJ/(kg·K) for entropy and
        /// Cp, and m³/kg for volume. The numbers are formatted with the current culture.
        /// </summary>
        public override string ToString() {
            return "Region=" + Region.ToString() +
                ", P=" + Pressure[Pressure.Subunit.bar].ToString() +
                ", T=" + Temperature[Temperature.Subunit.Celsius] +
                ", Q=" + Quality.ToString() +
				", H=" + Enthalpy[SpecificEnthalpy.Subunit.kilojoule_per_kilogram].ToString() +
				", S=" + Entropy[SpecificEntropy.Subunit.kilojoule_per_kilogram_kelvin].ToString() +
				", V=" + SpecificVolume[SpecificVolume.Subunit.cubic_meter_per_kilogram].ToString() +
				", Cp=" + HeatCapacity[SpecificHeatCapacity.Subunit.kilojoule_per_kilogram_kelvin].ToString() +
				", Hv=" + LatentHeat[SpecificEnthalpy.Subunit.kilojoule_per_kilogram].ToString();
        }
    }

}
