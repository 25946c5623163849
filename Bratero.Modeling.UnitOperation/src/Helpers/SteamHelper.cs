/*
 * Builds Steam97 states from a pressure, a temperature and a vapour fraction. It picks which pair
 * to solve on from the requested phase and from how close the temperature is to saturation; the
 * density and saturation-temperature helpers each read one property off such a state.
 */
#pragma warning disable 1591
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using System;

namespace Bratero.Modeling.UnitOperation.Helpers
{
    /// <summary>
    /// Helper methods for steam calculations
    /// </summary>
    public static class SteamHelper
    {
        //A +/- 0.5C difference is where we delegate solving the conditions to the steam library.
        // Temperatures within this range tend to give wrong solutions.
        static readonly TemperatureInterval TEMP_DIFF_FROM_SAT = new TemperatureInterval(0.5, TemperatureInterval.Subunit.Celsius);

        internal static Steam97 GetSteamObject(Pressure p, Temperature t, double vaporFraction, bool adjustToSaturatedTemp = false)
        {
            // A default pressure or temperature means "not given", and at least one of them must
            // be set.
            if (p == default(Pressure) && t == default(Temperature))
                throw new ArgumentNullException(ErrorStrings.Steam97PressureOrTemperatureRequired);

            Steam97 steam;

            // Below a vapour fraction of 1, a missing value is solved along saturation using the
            // fraction. When both are given, pressure and temperature fix the state.
            if (vaporFraction < 1)
            {
                if (p == default(Pressure))
                {
                    steam = new Steam97(t, vaporFraction);
                }
                else if (t == default(Temperature))
                {
                    steam = new Steam97(p, vaporFraction);
                }
                else
                {
                    steam = new Steam97(p, t);

                    if (adjustToSaturatedTemp)
                    {
                        var diffFromSatTemp = TemperatureInterval.Abs(steam.SaturationTemperature - t);

                        // See comments for static field TEMP_DIFF_FROM_SAT.
                        if ((diffFromSatTemp <= TEMP_DIFF_FROM_SAT) && (diffFromSatTemp != TemperatureInterval.Zero))
                        {
                            // Only when the caller asks, a temperature within 0.5 C of saturation
                            // (but not equal to it) is replaced by the saturated state at this
                            // pressure and fraction.
                            steam = new Steam97(p, vaporFraction);
                        }
                    }
                }
            }
            else
            {
                try
                {
                    steam = p == default(Pressure) ? new Steam97(t, vaporFraction) : new Steam97(p, vaporFraction);
                    // At a vapour fraction of 1 or more, the saturated state comes first. A given
                    // temperature 0.5 C or more from saturation then fixes the state with pressure
                    // instead, taking the pressure from the saturated state when none was given.
                    if (t != default(Temperature) && TemperatureInterval.Abs(steam.SaturationTemperature - t) >= TEMP_DIFF_FROM_SAT)
                        steam = p == default(Pressure) ? new Steam97(steam.Pressure, t) : new Steam97(p, t);
                }
                catch
                {
                    // If building either state throws, the state falls back to pressure and
                    // temperature.
                    steam = new Steam97(p, t);
                }
            }
            return steam;
        }

        public static Density CalculateDensity(Pressure p, Temperature t, double vaporFraction)
        {
            return (Density)GetSteamObject(p, t, vaporFraction).SpecificVolume;
        }

        public static Temperature GetSaturationTemperature(Pressure p, double vaporFraction)
        {
            return new Steam97(p, vaporFraction).SaturationTemperature;
        }
    }
}
#pragma warning restore 1591
