/*
 * Gives the liquid-to-vapour ratio of a named volatile at a pressure. CalculateVLRatio first has
 * ApplyLimits clamp the pressure to the range its fit covers and convert it to psia, then
 * evaluates a fixed fit for that volatile. NH3 switches between two fits around 49.99 psia, DMAE
 * uses an exponential form over a narrower range, and an unknown name throws.
 */
#pragma warning disable 1591

using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using System;
using System.Globalization;

namespace Bratero.Modeling.UnitOperation.Helpers
{
    /// <summary>
    /// Class for calculation Liquid Vapor Ratio for a specific volatile
    /// </summary>
    public static class VtoLCalculator
    {
        /// <summary>
        /// All volatiles except DMAE are clamped to 10–900 psia before their fit is evaluated.
        /// </summary>
        private static readonly Pressure MIN_VL_PRESS = new Pressure(10, Pressure.Subunit.pound_per_square_inch_a);
        private static readonly Pressure MAX_VL_PRESS = new Pressure(900, Pressure.Subunit.pound_per_square_inch_a);
        /// <summary>
        /// DMAE has its own narrower range of 10–150 psia.
        /// </summary>
        private static readonly Pressure MIN_DMAE_VL_PRESS = new Pressure(10, Pressure.Subunit.pound_per_square_inch_a);
        private static readonly Pressure MAX_DMAE_VL_PRESS = new Pressure(150, Pressure.Subunit.pound_per_square_inch_a);
        /// <summary>
        /// NH3 switches from its quadratic to its cubic above this pressure, but only when
        /// checkPressureForNH3 is true.
        /// </summary>
        private static readonly Pressure LIMIT_NH3_VL_PRESS = new Pressure(49.99, Pressure.Subunit.pound_per_square_inch_a);
        
        /// <summary>
        /// Calculates Liquid to Vapor ratio
        /// </summary>
        /// <param name="volatileShortName">Name of the volatile</param>
        /// <param name="press">Pressure at which the volatile ratio has to be calculated</param>
        /// <param name="checkPressureForNH3">Check if pressure falls into specific bucket in the NH3 ratio calcluation</param>
        /// <returns>Liquid Vapor Ratio</returns>
        public static double CalculateVLRatio(string volatileShortName, Pressure press, bool checkPressureForNH3 = true)
        {
            // Every case either assigns the ratio or throws, so the NaN start value is never
            // returned.
            double lvr = double.NaN;

            // The clamp runs before the name is checked, and its result is a plain double in psia
            // that every fit below expects.
            var pCorrected = ApplyLimits(volatileShortName, press);

            switch (volatileShortName)
            {
                case "CHA":
                    // Cubic in psia; at 10 psia it gives about 2.722.
                    lvr = -4.46511E-08 * Math.Pow(pCorrected, 3) + 4.08388E-05 * Math.Pow(pCorrected, 2) + 0.003768030000000 * pCorrected + 2.680360000000000;
                    break;
                case "CO2":
                    // Quartic in psia.
                    lvr = 4.73268E-10 * Math.Pow(pCorrected, 4) + -3.50525E-07 * Math.Pow(pCorrected, 3) + 9.22730E-08 * Math.Pow(pCorrected, 2) + 0.046007300000000 * pCorrected + 2.540260000000000;
                    break;
                case "DEA":
                    //DEA 
                    lvr = -0.000000000083642 * Math.Pow(pCorrected, 3.0) +
                                0.00000013551 * Math.Pow(pCorrected, 2.0) +
                                -0.000020182 * Math.Pow(pCorrected, 1.0) +
                                0.0054;
                    break;
                // Cubic in psia.
                case "DEAE":
                    lvr = 1.82798E-08 * Math.Pow(pCorrected, 3) + -3.58689E-05 * Math.Pow(pCorrected, 2) + 0.020219800000000 * pCorrected + 2.030540000000000;
                    break;
                case "DMAE":
                    // As pressure rises, 0.951^p falls toward 0, so the ratio climbs toward -0.129
                    // + 4.652 = 4.523. At 10 psia it is about 1.708, and at the 150 psia cap about
                    // 4.520.
                    lvr = -0.129 + 4.652 * (1 - Math.Pow(0.951, pCorrected));
                    break;
                case "MEA":
                    lvr = 3.26975E-12 * Math.Pow(pCorrected, 4) + -5.81210E-09 * Math.Pow(pCorrected, 3) + 2.89312E-06 * Math.Pow(pCorrected, 2) + -6.07986E-06 * pCorrected + 3.77727E-03;
                    break;
                case "MOPA":
                    lvr = 4.22257E-09 * Math.Pow(pCorrected, 3) + -9.07344E-06 * Math.Pow(pCorrected, 2) + 0.006385830000000 * pCorrected + 0.523758000000000;
                    break;
                case "MORPH":
                    lvr = -1.41271E-11 * Math.Pow(pCorrected, 4) + 1.93672E-08 * Math.Pow(pCorrected, 3) + -6.43546E-06 * Math.Pow(pCorrected, 2) + 1.328290000000000E-03 * pCorrected + 0.387341;
                    break;
                case "NH3":
                    // With the check turned off, the quadratic is used at any pressure up to the
                    // 900 psia cap.
                    if (checkPressureForNH3 && pCorrected > LIMIT_NH3_VL_PRESS[Pressure.Subunit.pound_per_square_inch_a])
                        lvr = 1.92355E-08 * Math.Pow(pCorrected, 3) + -2.89237E-05 * Math.Pow(pCorrected, 2) + 0.008159600000000 * pCorrected + 6.36193;
                    else
                    {
                        // This quadratic peaks at about 102.35 psia (0.130857 / (2 ×
                        // 0.000639286)).
                        lvr = -0.0006392860000000 * Math.Pow(pCorrected, 2) + 0.13085700000000 * pCorrected + 1.755360000000000;
                    }
                    break;
                default:
                    // The name match is exact and case-sensitive, and a null name also lands here.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, ErrorStrings.UnknownVolatile, volatileShortName), "volatileShortName");
            }
            return lvr;
        }

        private static double ApplyLimits(string shortName, Pressure pressure)
        {
            // NaN marks a pressure that is in range and needs no clamping.
            double pCorrected = double.NaN;
            // The comparisons are between Pressure values, so the input can be in any unit; only
            // the returned number is in psia.
            if (shortName == "DMAE")
            {
                if (pressure > MAX_DMAE_VL_PRESS)
                    pCorrected = MAX_DMAE_VL_PRESS[Pressure.Subunit.pound_per_square_inch_a];
                else if (pressure < MIN_DMAE_VL_PRESS)
                    pCorrected = MIN_DMAE_VL_PRESS[Pressure.Subunit.pound_per_square_inch_a];
            }
            else
            {
                if (pressure < MIN_VL_PRESS)
                    pCorrected = MIN_VL_PRESS[Pressure.Subunit.pound_per_square_inch_a];
                else if (pressure > MAX_VL_PRESS)
                    pCorrected = MAX_VL_PRESS[Pressure.Subunit.pound_per_square_inch_a];
            }

            // In-range pressures pass through converted to psia. For example, 5 psia becomes 10,
            // 1000 psia becomes 900, and for DMAE 200 psia becomes 150.
            if (double.IsNaN(pCorrected))
                pCorrected = pressure[Pressure.Subunit.pound_per_square_inch_a];
            return pCorrected;
        }
    }
}

#pragma warning restore 1591
