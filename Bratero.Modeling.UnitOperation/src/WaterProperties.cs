using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation
{
    /// <summary>
    /// Fixed water property constants. Hv (2260 kJ) and Cp (4.184) are general values, while Hv_100
    /// (2412.19 kJ, at 100 degree C) and Cp_25 (4.181, at 25 degree C) are tied to a stated
    /// temperature. Choose the one matching the calculation's temperature basis, since the variants
    /// differ by about 7% for Hv.
    /// </summary>
    public static class WaterProperties
    {
        /// <summary>
        /// Heat of Vaporization, -delH: BTU(IT)_IST / lbm in SI Units
        /// </summary>
        public static readonly AvailableEnergy Hv = new AvailableEnergy(2260.0, AvailableEnergy.Subunit.kilojoule_per_kilogram);
        /// <summary>
        /// Heat of Vaporization, -delH: BTUlbm at 100 degree C
        /// </summary>
        public static readonly AvailableEnergy Hv_100 = new AvailableEnergy(2412.190, AvailableEnergy.Subunit.kilojoule_per_kilogram);
        /// <summary>
        /// Specific Heat, Cp: BTU(IT)_IST / lbm F in SI Units
        /// </summary>
        public static readonly SpecificHeatCapacity Cp = new SpecificHeatCapacity(4.184, SpecificHeatCapacity.Subunit.kilojoule_per_kilogram_kelvin);
        /// <summary>
        /// Specific Heat, Cp: BTU(IT)_IST / lbm F at 25 degree C in SI Units
        /// </summary>
        public static readonly SpecificHeatCapacity Cp_25 = new SpecificHeatCapacity(4.181, SpecificHeatCapacity.Subunit.kilojoule_per_kilogram_kelvin);
    }
}
