/*
 * Computes properties of water on the saturation line: saturation temperature and pressure come
 * from one equation solved from either side, and liquid and vapor density, enthalpy and entropy
 * come from auxiliary series in theta, the temperature divided by the critical temperature. Inputs
 * are read out as plain numbers in K, MPa or bar, and results are wrapped back into unit types.
 * The base calculations each cache their last input and result in instance fields, so a repeated
 * call with the same argument skips the math. The enthalpy and entropy methods combine the alpha
 * or phi term, the slope from dPdT and the phase density; dPdT itself calls Pressure and so fills
 * that cache too.
 */
using System;
using Velrirel.Numerics.SI;
using Velrirel.Steam.Constants;

namespace Velrirel.Steam.IF97_Region4
{
    /// <summary>
    /// Each cache holds a single entry, so alternating between two temperatures recomputes on every
    /// call.
    /// </summary>
    sealed class Region4
    {
        /// <summary>
        /// N1 to N10 are the coefficients of the one saturation equation that Temperature and
        /// Pressure each solve, from opposite sides.
        /// </summary>
        private const double N1 = 1167.05214527670;
        private const double N2 = -724213.167032060;
        private const double N3 = -17.0738469400920;
        private const double N4 = 12020.8247024700;
        private const double N5 = -3232555.03223330;
        private const double N6 = 14.9151086135300;
        private const double N7 = -4823.26573615910;
        private const double N8 = 405113.405420570;
        private const double N9 = -.238555575678490;
        private const double N10 = 650.175348447980;


        /// <summary>
        /// D1 to D5 appear in both alpha and phi; Da is the additive constant of alpha and Dp that
        /// of phi, where the D terms are rescaled by exponent ratios.
        /// </summary>
        private const double D1 = -5.65134998000000E-08;
        private const double D2 = 2690.66631;
        private const double D3 = 127.287297;
        private const double D4 = -135.003439;
        private const double D5 = .981825814;
        private const double Da = -1135.90562771500;
        private const double Dp = 2319.52460000000;

        /// <summary>
        /// The equations work on plain numbers in K and MPa, so values are read out in these units
        /// before use.
        /// </summary>
        private static Temperature ReducingTemperature = new Temperature(1, Velrirel.Numerics.SI.Temperature.Subunit.kelvin);
        private static Pressure ReducingPressure = new Pressure(1, Velrirel.Numerics.SI.Pressure.Subunit.megapascal);

        #region "Shared"

        /// <summary>
        /// These bounds come from shared constants and are checked only by ValidateTemperature and
        /// ValidatePressure; the calculation methods do not test them.
        /// </summary>
        public static Temperature MinTemperature = Constants.Constants.SatMinTemperature;
        public static Temperature MaxTemperature = Constants.Constants.SatMaxTemperature;

        public static Pressure MinPressure = Constants.Constants.SatMinPressure;
        public static Pressure MaxPressure = Constants.Constants.SatMaxPressure;

        #endregion

        #region "Private Variables"

        // Saturation Temperature
        private Pressure satTemperaturePressure;
        /// <summary>
        /// Cache for Temperature: the pressure last passed in and the temperature it produced.
        /// </summary>
        private Temperature satTemperature;

        // Saturation Pressure
        private Temperature satPressureTemperature;
        private Pressure satPressure;

        // Vapor Pressure
        private Temperature vaporPressureTemperature;
        private Pressure vaporPressure;

        // Vapor Density
        private Temperature vaporDensityTemperature;
        private Density vaporDensity;

        // Liquid Density
        private Temperature liquidDensityTemperature;
        private Density liquidDensity;

        // Computed dP/dT
        private Temperature? dPdTTemperature = null;
        /// <summary>
        /// dPdT, alpha and phi use a nullable key, so HasValue false marks an empty cache and the
        /// first call computes.
        /// </summary>
        private double dPdTValue;

        // Auxiliary Enthalpy
        private Temperature? alphaTemperature = null;
        private double alphaValue;

        // Auxiliary Entropy
        private Temperature? phiTemperature = null;
        private double phiValue;

        #endregion

        /// <summary>
        /// A, B and C make the equation quadratic in a shifted temperature G, whose root is taken
        /// as 2C/(-B - sqrt(B² - 4AC)), the same value as (-B + sqrt)/(2A). A negative pressure or
        /// negative discriminant gives NaN from Math.Pow or Math.Sqrt rather than an exception.
        /// </summary>
        internal Temperature Temperature(Pressure psat)
        {
            if (psat != satTemperaturePressure)
            {
                // This is the fourth root of the pressure in MPa. Squaring it below gives the
                // square root, e.g. 16 MPa gives 2, then 4.
                var sqrt_psat = Math.Pow(psat[Velrirel.Numerics.SI.Pressure.Subunit.megapascal], 0.25);
                var Psat = sqrt_psat * sqrt_psat;

                double A = Psat + N3 * sqrt_psat + N6;
                double B = N1 * Psat + N4 * sqrt_psat + N7;
                double C = N2 * Psat + N5 * sqrt_psat + N8;

                double G = 2 * C / (-(B) - Math.Sqrt((B) * (B) - (4 * A * C)));

                // G equals T + N9/(T - N10); multiplying through gives T² - (N10 + G)·T + (N9 +
                // N10·G) = 0, and the smaller root of that quadratic is kept as the temperature in
                // kelvin.
                satTemperature = new Temperature((-Math.Sqrt(Math.Pow(N10 + G, 2) - 4 * (N9 + N10 * G)) + N10 + G) / 2, Velrirel.Numerics.SI.Temperature.Subunit.kelvin);
                satTemperaturePressure = psat;
            }

            return satTemperature;
        }

        /// <summary>
        /// Here Tsat is the shifted temperature T + N9/(T - N10), and A, B and C make the equation
        /// quadratic in the fourth root of the pressure, which is solved in the 2C/(-B + sqrt)
        /// form.
        /// </summary>
        internal Pressure Pressure(Temperature tsat)
        {
            if (tsat != satPressureTemperature)
            {
                var Tsat = tsat[Velrirel.Numerics.SI.Temperature.Subunit.kelvin] + N9 / (tsat[Velrirel.Numerics.SI.Temperature.Subunit.kelvin] - N10);

                double A = Tsat * Tsat + N1 * Tsat + N2;
                double B = N3 * Tsat * Tsat + N4 * Tsat + N5;
                double C = N6 * Tsat * Tsat + N7 * Tsat + N8;

                // The bracket yields the fourth root of the pressure in MPa, so it is raised to
                // the fourth power, e.g. 2 gives 16 MPa.
                satPressure = new Pressure(Math.Pow(2 * C / (-B + Math.Sqrt(B * B - 4 * A * C)), 4), Velrirel.Numerics.SI.Pressure.Subunit.megapascal);
                satPressureTemperature = tsat;
            }

            return satPressure;
        }

        /// <summary>
        /// Both bounds are inclusive, so a value exactly at the minimum or maximum passes.
        /// </summary>
        internal bool ValidateTemperature(Temperature temperature)
        {
            return temperature >= MinTemperature && temperature <= MaxTemperature;
        }
        internal bool ValidatePressure(Pressure pressure)
        {
            return pressure >= MinPressure && pressure <= MaxPressure;
        }
        /// <summary>
        /// A separate exponential equation for the same curve: ln(p/pc) is the tau series divided
        /// by theta. At the critical temperature tau is 0, the series is 0 and the result is
        /// exactly the critical pressure; above it tau is negative and the fractional powers give
        /// NaN.
        /// </summary>
        internal Pressure VaporPressure(Temperature tsat)
        {
            if (vaporPressureTemperature != tsat)
            {
                vaporPressureTemperature = tsat;
                var theta = tsat / Constants.Constants.CriticalTemperature;
                var tau = 1 - theta;
                double Result = -7.85951783 * tau + 1.84408259 * Math.Pow(tau, 1.5) + -11.7866497 * Math.Pow(tau, 3) + 22.6807411 * Math.Pow(tau, 3.5) + -15.9618719 * Math.Pow(tau, 4) + 1.80122502 * Math.Pow(tau, 7.5);
                Result = Result / theta;
                vaporPressure = Math.Pow(Math.E, Result) * Constants.Constants.CriticalPressure;
            }
            return vaporPressure;
        }

        /// <summary>
        /// ln(ρ/ρc) is a series in powers of tau; at the critical temperature it returns exactly
        /// the critical density, and since every coefficient is negative the density falls as tsat
        /// drops below critical.
        /// </summary>
        internal Density VaporDensity(Temperature tsat)
        {
            if (vaporDensityTemperature != tsat)
            {
                vaporDensityTemperature = tsat;
                var theta = tsat / Constants.Constants.CriticalTemperature;
                var tau = 1 - theta;

                double Result = -2.0315024 * Math.Pow(tau, 0.3333333333333333) + -2.6830294 * Math.Pow(tau, 0.6666666666666666) + -5.38626492 * Math.Pow(tau, 1.3333333333333333) + -17.2991605 * Math.Pow(tau, 3) + -44.7586581 * Math.Pow(tau, 6.166666666666666) + -63.9201063 * Math.Pow(tau, 11.833333333333332);
                vaporDensity = Math.Pow(Math.E, Result) * Constants.Constants.CriticalDensity;
            }
            return vaporDensity;
        }

        /// <summary>
        /// h = alpha + T/ρ·dP/dT with the vapor density. dPdT returns bar per kelvin, so it is
        /// converted to pascal first; then K divided by kg/m³ times Pa/K gives J/kg, matching alpha
        /// after its factor of 1000.
        /// </summary>
        internal SpecificEnthalpy VaporEnthalpy(Temperature tsat)
        {
            double Result = 0;
            var alpha = this.alpha(tsat);
            var dPdT_sat = dPdT(tsat); // Requires Pa
            dPdT_sat = Velrirel.Numerics.SI.Pressure.Conversions.Convert(dPdT_sat, Velrirel.Numerics.SI.Pressure.Subunit.bar, Velrirel.Numerics.SI.Pressure.Subunit.pascal);
            Result = alpha + tsat[Velrirel.Numerics.SI.Temperature.Subunit.kelvin] / VaporDensity(tsat)[Density.Subunit.kilogram_per_cubic_meter] * dPdT_sat;
            return new SpecificEnthalpy(Result, SpecificEnthalpy.Subunit.joule_per_kilogram);
        }

        /// <summary>
        /// s = phi + (1/ρ)·dP/dT, the enthalpy form with the T factor dropped; the same
        /// bar-to-pascal step gives the second term in J/(kg·K).
        /// </summary>
        internal SpecificEntropy VaporEntropy(Temperature tsat)
        {
            double Result = 0;
            var phi = this.phi(tsat);
            var dPdT_sat = dPdT(tsat); // Requires Pa
            dPdT_sat = Velrirel.Numerics.SI.Pressure.Conversions.Convert(dPdT_sat, Velrirel.Numerics.SI.Pressure.Subunit.bar, Velrirel.Numerics.SI.Pressure.Subunit.pascal);
            Result = phi + 1 / VaporDensity(tsat)[Density.Subunit.kilogram_per_cubic_meter] * dPdT_sat;
            return new Velrirel.Numerics.SI.SpecificEntropy(Result, Velrirel.Numerics.SI.SpecificEntropy.Subunit.joule_per_kilogram_kelvin);
        }

        /// <summary>
        /// Unlike vapor density this is linear, ρ/ρc = 1 + tau series; at the critical temperature
        /// tau is 0 and the result is the critical density.
        /// </summary>
        internal Density LiquidDensity(Temperature tsat)
        {
            if (liquidDensityTemperature != tsat)
            {
                liquidDensityTemperature = tsat;
                var theta = tsat / Constants.Constants.CriticalTemperature;
                var tau = 1 - theta;

                double Result = 1 + 1.99274064 * Math.Pow(tau, 0.3333333333333333) + 1.09965342 * Math.Pow(tau, 0.6666666666666666) + -.510839303 * Math.Pow(tau, 1.6666666666666665) + -1.75493479 * Math.Pow(tau, 5.333333333333333) + -45.5170352 * Math.Pow(tau, 14.333333333333332) + -674694.45 * Math.Pow(tau, 36.666666666666664);
                liquidDensity = Constants.Constants.CriticalDensity * Result;
            }
            return liquidDensity;
        }

        /// <summary>
        /// Shares the cached alpha and dP/dT with VaporEnthalpy, so only the density term differs
        /// between the two phases.
        /// </summary>
        internal SpecificEnthalpy LiquidEnthalpy(Temperature tsat)
        {
            double Result = 0;
            var alpha = this.alpha(tsat);
            var dPdT_sat = dPdT(tsat); // Requires Pa
            dPdT_sat = Velrirel.Numerics.SI.Pressure.Conversions.Convert(dPdT_sat, Velrirel.Numerics.SI.Pressure.Subunit.bar, Velrirel.Numerics.SI.Pressure.Subunit.pascal);
            Result = alpha + tsat[Velrirel.Numerics.SI.Temperature.Subunit.kelvin] / LiquidDensity(tsat)[Density.Subunit.kilogram_per_cubic_meter] * dPdT_sat;

            return new SpecificEnthalpy(Result, Velrirel.Numerics.SI.SpecificEnthalpy.Subunit.joule_per_kilogram);
        }

        internal SpecificEntropy LiquidEntropy(Temperature tsat)
        {
            double Result = 0;
            var phi = this.phi(tsat);
            var dPdT_sat = dPdT(tsat); // Requires Pa
            dPdT_sat = Velrirel.Numerics.SI.Pressure.Conversions.Convert(dPdT_sat, Velrirel.Numerics.SI.Pressure.Subunit.bar, Velrirel.Numerics.SI.Pressure.Subunit.pascal);
            Result = phi + 1 / LiquidDensity(tsat)[Density.Subunit.kilogram_per_cubic_meter] * dPdT_sat;
            return new SpecificEntropy(Result, Velrirel.Numerics.SI.SpecificEntropy.Subunit.joule_per_kilogram_kelvin);
        }

        /// <summary>
        /// Computes dP/dT from the vapor pressure curve.
        /// Pressure result is in bar
        /// </summary>
        internal double dPdT(Temperature tsat)
        {
            if (!(dPdTTemperature.HasValue && dPdTTemperature.Value== tsat))
            {
                double vapTerms = 0;
                var theta = tsat / Constants.Constants.CriticalTemperature;
                var tau = 1 - theta;
                // vapTerms is the tau derivative of the series in VaporPressure: each coefficient
                // there multiplied by its exponent, with the exponent lowered by one, e.g. 1.5 ×
                // 1.84408259 = 2.766123885 at power 0.5.
                vapTerms = -7.85951783 + 2.766123885 * Math.Pow(tau, 0.5) + -35.3599491 * Math.Pow(tau, 2) + 79.38259384999999 * Math.Pow(tau, 2.5) + -63.8474876 * Math.Pow(tau, 3) + 13.50918765 * Math.Pow(tau, 6.5);
                // The key is set before Pressure is called, and Pressure caches its own result for
                // the same tsat.
                dPdTTemperature = tsat;
                var psat = Pressure(tsat);
                var sub_P = Math.Log(psat / Constants.Constants.CriticalPressure);
                // Differentiating ln(p/pc) = S/theta gives dp/dT = -p·(S' + ln(p/pc))/T, with
                // S/theta replaced by ln(p/pc); p comes from Pressure(tsat), and reading it in bar
                // makes the result bar per kelvin.
                dPdTValue = -psat[Velrirel.Numerics.SI.Pressure.Subunit.bar] * (vapTerms + sub_P) / tsat[Velrirel.Numerics.SI.Temperature.Subunit.kelvin];
            }
            return dPdTValue;
        }

        /// <summary>
        /// At theta = 1 every power is 1, so the value is 1000 times the sum of Da and D1 to D5;
        /// the factor 1000 puts alpha in J/kg to match the pascal-based density term.
        /// </summary>
        private double alpha(Temperature tsat)
        {
            if (!alphaTemperature.HasValue || tsat != alphaTemperature)
            {
                alphaTemperature = tsat;
                var theta = tsat / Constants.Constants.CriticalTemperature;
                alphaValue = 1000 * (Da + D1 * Math.Pow(theta, -19) + D2 * theta + D3 * Math.Pow(theta, 4.5) + D4 * Math.Pow(theta, 5) + D5 * Math.Pow(theta, 54.5));
            }
            return alphaValue;
        }

        /// <summary>
        /// Each alpha term appears here as the integral of d(alpha)/T: D1·theta^-19 becomes
        /// D1·19/20·theta^-20, D2·theta becomes D2·ln theta, and so on. The factor 1000 over the
        /// critical temperature, held in Tcrit, gives J/(kg·K) and is recomputed even when the
        /// cache hits.
        /// </summary>
        private double phi(Temperature tsat)
        {

            var Tcrit = 1000 / Constants.Constants.CriticalTemperature[Velrirel.Numerics.SI.Temperature.Subunit.kelvin];
            if (!phiTemperature.HasValue || tsat != phiTemperature)
            {
                phiTemperature = tsat;
                var theta = tsat / Constants.Constants.CriticalTemperature;
                phiValue = Tcrit * (Dp + D1 * 19 / 20 * Math.Pow(theta, -20) + D2 * Math.Log(theta) + D3 * 9 / 7 * Math.Pow(theta, 3.5) + D4 * 5 / 4 * Math.Pow(theta, 4) + D5 * 109 / 107 * Math.Pow(theta, 53.5));
            }
            return phiValue;
        }

        /// <summary>
        /// Returns only the type name from object; no cached value appears in it.
        /// </summary>
        public override string ToString()
        {
            return base.ToString();
        }
    }
}
