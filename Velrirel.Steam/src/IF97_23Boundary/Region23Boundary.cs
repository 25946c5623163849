/*
 * Evaluates the quadratic linking pressure and temperature along the boundary between regions 2
 * and 3, in both directions. Pressure(T) maps kelvin to megapascals, and Temperature(p) inverts
 * it, so each undoes the other within rounding. The constructor reads the range limits once, and
 * the two Validate methods test inputs against them.
 */
using Velrirel.Numerics.SI;
using Velrirel.Steam.Constants;
using System;

namespace Velrirel.Steam.IF97_23Boundary
{
    // IF97 Section 4: Region 2/3 boundary equations
    internal sealed class Region23Boundary
    {
        private const double B23_n1 = 348.05185628969;
        private const double B23_n2 = -1.1671859879975;
        private const double B23_n3 = 0.00101929700393260;
        /// <summary>
        /// Reciprocal computed at compile time, so Temperature multiplies rather than divides.
        /// </summary>
        private const double B23_n3Inv = 1 / B23_n3;
        private const double B23_n4 = 572.54459862746;
        private const double B23_n5 = 13.91883977887;

        public readonly Temperature MinTemperature;
        public readonly Temperature MaxTemperature;
        public readonly Pressure MinPressure;
        public readonly Pressure MaxPressure;

        public const string Description = "IAPWS IF97 Region 23 Boundary";

        internal Region23Boundary()
        {
            MinTemperature = Constants.Constants.R23MinTemperature;
            MaxTemperature = Constants.Constants.R23MaxTemperature;
            MinPressure = Constants.Constants.R23MinPressure;
            MaxPressure = Constants.Constants.R23MaxPressure;
        }

        // IF97 Eq. (6)
        public Temperature Temperature(Pressure pressure)
        {
            // Solves the quadratic for T by its upper root. A pressure below B23_n5 MPa makes the
            // square-root argument negative, and Math.Sqrt then returns NaN rather than throwing.
            return new Temperature(B23_n4 + Math.Sqrt((pressure[Velrirel.Numerics.SI.Pressure.Subunit.megapascal] - B23_n5) * B23_n3Inv), Velrirel.Numerics.SI.Temperature.Subunit.kelvin);
        }
        // IF97 Eq. (5)
        public Pressure Pressure(Temperature temperature)
        {
            double T = temperature[Velrirel.Numerics.SI.Temperature.Subunit.kelvin];
            // For example, T = 623.15 K gives 348.05 − 727.33 + 395.81 ≈ 16.53 MPa.
            return new Pressure(B23_n1 + (B23_n2 * T) + ((B23_n3 * (T * T))), Velrirel.Numerics.SI.Pressure.Subunit.megapascal);
        }

        public bool ValidateTemperature(Temperature temperature)
        {
            // Both limits are inclusive.
            return temperature <= MaxTemperature && temperature >= MinTemperature;
        }
        public bool ValidatePressure(Pressure pressure)
        {
            return pressure <= MaxPressure && pressure >= MinPressure;
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
