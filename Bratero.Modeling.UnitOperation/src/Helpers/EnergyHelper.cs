#pragma warning disable 1591
using Velrirel.Numerics.SI;
using Velrirel.Steam;

namespace Bratero.Modeling.UnitOperation.Helpers
{
    /// <summary>
    ///     Set of helpers methods for energy related calculations
    /// </summary>
    public static class EnergyHelper
    {
        /// <summary>
        ///     Get calculated enthalpy/
        /// </summary>
        /// <returns>
        ///     Enthalpy
        /// </returns>
        public static SpecificEnthalpy CalculateSpecificEnthalpy(Pressure p, Temperature t, double vaporFraction)
        {
            return SteamHelper.GetSteamObject(p, t, vaporFraction).Enthalpy;
        }

        /// <summary>
        /// Overload that needs no temperature; state comes from pressure and vapour fraction alone.
        /// </summary>
        public static SpecificEnthalpy CalculateSpecificEnthalpy(Pressure p, double vaporFraction)
        {
            return new Steam97(p, vaporFraction).Enthalpy;
        }
    }
}
#pragma warning restore 1591
