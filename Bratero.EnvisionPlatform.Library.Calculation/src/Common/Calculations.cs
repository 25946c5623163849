using System.Collections.Generic;
using Bratero.Modeling.Data.Entity;

namespace Bratero.EnvisionPlatform.Library.Calculation.Tco.Common
{
    /// <summary>
    /// Arithmetic shared by the TCO calculators, and the fuel table of the boiler calculator. Each
    /// method gives null (or a list holding null) when an input it needs is missing.
    /// </summary>
    public static class Calculations
    {
        private const double JoulePerMillionBtu = 1.05505585262e9;
        private const double CubicMeterPerThousandCubicFeet = 28.316846592;
        private const double CubicMeterPerGallon = 3.785411784e-3;
        private const double KilogramPerShortTon = 907.18474;

        /// <summary>
        /// Boiler fuel codes, in the order of the boiler's fuel type input: 1 natural gas
        /// (MMBtu/kcf), 2 fuel oil (MMBtu/gal), 3 coal (MMBtu/ton).
        /// </summary>
        private static readonly string[] FuelTypeIds = { "NaturalGas", "FuelOil", "Coal" };

        /// <summary>
        /// A rate per day times the operating days of a year gives the yearly amount.
        /// </summary>
        public static double? AnnualizeByDays(double? valuePerDay, double? days)
        {
            return valuePerDay * days;
        }

        /// <summary>
        /// Energy used times the cost of a unit of energy.
        /// </summary>
        public static List<double?> CalculateEnergyCost(double energy, double? energyCost)
        {
            return new List<double?> { energy * energyCost };
        }

        /// <summary>
        /// Water volume times the cost of a unit of volume.
        /// </summary>
        public static List<double?> CalculateWaterCost(double? volume, double? waterCost)
        {
            return new List<double?> { volume * waterCost };
        }

        /// <summary>
        /// The fuel id for a boiler fuel code; null for a missing or unknown code.
        /// </summary>
        public static string GetFuelTypeId(double? fuelType)
        {
            if (fuelType == null || fuelType < 1 || fuelType > FuelTypeIds.Length || fuelType % 1 != 0)
                return null;
            return FuelTypeIds[(int)fuelType - 1];
        }

        /// <summary>
        /// Published fuel data, given to FuelType in SI base units (ratio, kg/J, J/m³, J/kg).
        /// Heating values (higher heating value) and CO2 factors: US EPA emission factors for
        /// greenhouse gas inventories (natural gas 1.026 MMBtu/kcf and 53.06 kg CO2/MMBtu;
        /// distillate fuel oil No. 2 0.138 MMBtu/gal and 73.96 kg CO2/MMBtu; bituminous coal
        /// 24.93 MMBtu/short ton and 93.28 kg CO2/MMBtu). Combustion efficiencies: typical
        /// industrial boiler values (gas-fired boilers run at 75-85 %): gas 0.82, oil 0.84, coal 0.85. Coal is sold by mass,
        /// so its heating value is by mass.
        /// </summary>
        public static IEnumerable<FuelType> GetFuelTypes()
        {
            return new List<FuelType>
            {
                new FuelType("NaturalGas", "Natural gas", 0.82, 53.06 / JoulePerMillionBtu, 1.026 * JoulePerMillionBtu / CubicMeterPerThousandCubicFeet, null, null, null),
                new FuelType("FuelOil", "Fuel oil", 0.84, 73.96 / JoulePerMillionBtu, 0.138 * JoulePerMillionBtu / CubicMeterPerGallon, null, null, null),
                new FuelType("Coal", "Coal", 0.85, 93.28 / JoulePerMillionBtu, null, null, 24.93 * JoulePerMillionBtu / KilogramPerShortTon, null),
            };
        }
    }
}
