/*
 * Computes the state of dry air at a given pressure and temperature from a reduced
 * Helmholtz-energy equation of state. SolveState first iterates the compressibility factor to a
 * fixed point and turns it into molar density. It then scales density and temperature by two fixed
 * constants and feeds the reduced pair to the heat capacity and enthalpy formulas. Those formulas
 * are built from partial-derivative helpers that sum over two shared read-only tables: one whose
 * terms depend on both reduced values, and one whose terms depend on reduced temperature only.
 * Nothing is cached between calls.
 */
using System;
using System.Collections.Generic;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Thermodynamics
{
    public static class DryAirEquationOfState
    {

        /// <summary>
        /// Cap on fixed-point passes in Compressibility; reaching it throws rather than returning
        /// an unconverged value.
        /// </summary>
        private const int MAX_ITERATIONS_AIR_DENSITY = 150;
        /// <summary>
        /// Absolute, not relative, stop criterion: the loop ends once two successive density
        /// estimates differ by no more than this.
        /// </summary>
        private static readonly MolarConcentration AIR_DENSITY_TOLERANCE = new MolarConcentration(1e-16, MolarConcentration.Subunit.mole_per_liter);
        /// <summary>
        /// Divisor that turns molar density into the dimensionless reduced density δ used by every
        /// derivative helper.
        /// </summary>
        private static readonly MolarConcentration MAX_COND_THERM_DENSITY = new MolarConcentration(10.4477, MolarConcentration.Subunit.mole_per_liter);
        /// <summary>
        /// Numerator of the reduced temperature τ = this / T, so τ falls as temperature rises; at
        /// 300 K, τ ≈ 0.4421.
        /// </summary>
        private static readonly Temperature MAX_CON_THERM_TEMP = new Temperature(132.6312, Temperature.Subunit.kelvin);
        /// <summary>
        /// Each entry is (N, I, J, L): the coefficient, the exponent of δ, the exponent of τ, and
        /// the exponent of δ inside exp(−δ^L). The first ten entries have L = 0 and are summed as
        /// plain polynomial terms; the last nine carry the exponential factor. All five helpers
        /// hard-code the 0–9 and 10–18 index ranges, so adding or reordering entries means updating
        /// every loop.
        /// </summary>
        private static readonly List<DryAirCoefficients> Coefficients = new List<DryAirCoefficients>
        {
            new DryAirCoefficients(0.118160747229, 1.0, 0.0, 0.0),
            new DryAirCoefficients(0.713116392079, 1.0, 0.33, 0.0),
            new DryAirCoefficients(-1.61824192067, 1.0, 1.01, 0.0),
            new DryAirCoefficients(0.0714140178971, 2.0, 0.0, 0.0),
            new DryAirCoefficients(-0.0865421396646, 3.0, 0.0, 0.0),
            new DryAirCoefficients(0.134211176704, 3.0, 0.15, 0.0),
            new DryAirCoefficients(0.0112626704218, 4.0, 0.0, 0.0),
            new DryAirCoefficients(-0.0420533228842, 4.0, 0.2, 0.0),
            new DryAirCoefficients(0.0349008431982, 4.0, 0.35, 0.0),
            new DryAirCoefficients(0.000164957183186, 6.0, 1.35, 0.0),
            new DryAirCoefficients(-0.101365037912, 1.0, 1.6, 1.0),
            new DryAirCoefficients(-0.17381369097, 3.0, 0.8, 1.0),
            new DryAirCoefficients(-0.0472103183731, 5.0, 0.95, 1.0),
            new DryAirCoefficients(-0.0122523554253, 6.0, 1.25, 1.0),
            new DryAirCoefficients(-0.146629609713, 1.0, 3.6, 2.0),
            new DryAirCoefficients(-0.0316055879821, 3.0, 6.0, 2.0),
            new DryAirCoefficients(0.000233594806142, 11.0, 3.25, 2.0),
            new DryAirCoefficients(0.0148287891978, 1.0, 3.5, 3.0),
            new DryAirCoefficients(-0.00938782884667, 3.0, 15.0, 3.0)
        };

        /// <summary>
        /// Coefficients for the terms that depend on τ only. Indices 0–4 are power-law
        /// coefficients, 5 and 6 enter the first derivative as τ^0.5 and 1/τ terms, 7 and 8 pair
        /// with the exponent scales at 10 and 11, and 9 pairs with 12. Index 3 is multiplied by
        /// (idx − 3) = 0 in both derivative helpers, so it never changes a result.
        /// </summary>
        private static readonly List<double> ThermoCoefficientsZero = new List<double>
        {
            6.057194e-08,
            -2.10274769e-05,
            -0.000158860716,
            -13.841928076,
            17.275266575,
            -0.00019536342,
            2.490888032,
            0.791309509,
            0.212236768,
            -0.197938904,
            25.36365,
            16.90741,
            87.31279
        };

        /// <summary>
        /// Solve the thermodynamic state of air at a given temperature and pressure.
        /// </summary>
        /// <param name="pressure">The air pressure.</param>
        /// <param name="temperature">The air temperature.</param>
        public static DryAirState SolveState(Pressure pressure, Temperature temperature)
        {
            // Must run first, because density, and through it δ, come from the converged
            // compressibility factor; throws TimeoutException if the iteration does not settle.
            var compressibility = Compressibility(pressure, temperature);
            // Recomputed from the final Z, which gives the same value as the last density estimate
            // inside the loop.
            var airDensity = CalcAirDensity(compressibility, pressure, temperature);
            var reducedDensity = CalcReducedDensity(airDensity);
            // The heat capacities and enthalpy see only δ and τ (plus T for enthalpy), never the
            // raw pressure.
            var reducedTemp = CalcReducedTemperature(temperature);
            var constantVolumeHeatCapacity = CalcConstantVolumeHeatCapacity(reducedDensity, reducedTemp);
            var constantPressureHeatCapacity = CalcConstantPressureHeatCapacity(reducedDensity, reducedTemp);
            var enthalpy = CalcEnthalpy(reducedDensity, reducedTemp, temperature);

            return new DryAirState(pressure, temperature, compressibility, airDensity, constantVolumeHeatCapacity, constantPressureHeatCapacity, enthalpy);
        }

        #region Calculations

        /// <summary>
        /// For example, 0.0406 mol/L gives δ ≈ 0.00389; the unit library cancels the units, so the
        /// result is a plain double.
        /// </summary>
        private static double CalcReducedDensity(MolarConcentration density)
        {
            return (density / MAX_COND_THERM_DENSITY);
        }

        /// <summary>
        /// Inverse form: a temperature of zero makes τ infinite, so callers need T &gt; 0.
        /// </summary>
        private static double CalcReducedTemperature(Temperature temperature)
        {
            return MAX_CON_THERM_TEMP / temperature;
        }

        /// <summary>
        /// Ideal-gas law corrected by Z, ρ = p / (Z·R·T). With Z = 1, 101325 Pa and 300 K this
        /// gives about 40.6 mol/m³, i.e. 0.0406 mol/L.
        /// </summary>
        private static MolarConcentration CalcAirDensity(double compressibilityFactor, Pressure pressure, Temperature temperature)
        {
            return pressure / (compressibilityFactor * MolarHeatCapacity.UniversalGasConstant * temperature);
        }

        /// <summary>
        /// Fixed-point solve: evaluate Z = 1 + δ·∂αr/∂δ at the current density, recompute density
        /// from that Z, and repeat until density stops moving.
        /// </summary>
        private static double Compressibility(Pressure pressure, Temperature temperature)
        {
            // Z = 1 seeds the loop with the ideal-gas density.
            var compressibilityFactor = 1.0;
            var airDensity = CalcAirDensity(compressibilityFactor, pressure, temperature);
            var numIterations = 0;
            var densityCalcDiff = MolarConcentration.Zero;

            do
            {
                var reducedDensity = CalcReducedDensity(airDensity);
                // τ is the same on every pass; only δ changes.
                var reducedTemp = CalcReducedTemperature(temperature);
                // Worked case at 101325 Pa and 300 K: δ ≈ 0.00389, τ ≈ 0.4421, and the derivative
                // sum is about −0.081. That makes Z ≈ 0.9997, so density rises by about 0.03% on
                // the first pass and the following corrections shrink quickly.
                compressibilityFactor = 1.0 + reducedDensity * DerivativeOfHelmholtzEnergy(reducedDensity, reducedTemp);
                var newAirDensity = CalcAirDensity(compressibilityFactor, pressure, temperature);
                // Absolute difference, so the test ignores the direction of the step.
                densityCalcDiff = MolarConcentration.Abs(newAirDensity - airDensity);
                airDensity = newAirDensity;
                numIterations++;
            } while ((numIterations < MAX_ITERATIONS_AIR_DENSITY) && (densityCalcDiff > AIR_DENSITY_TOLERANCE));

            // Hitting the cap throws instead of returning the last estimate, so callers get a
            // failure rather than an unconverged state.
            if (numIterations >= MAX_ITERATIONS_AIR_DENSITY)
            {
                throw new TimeoutException(Properties.Resources.Error_DryAirThermoConvergence);
            }

            return compressibilityFactor;
        }

        /// <summary>
        /// Computes Cp/R = Cv/R + (1 + δ·αr_δ − δ·τ·αr_δτ)² / (1 + 2δ·αr_δ + δ²·αr_δδ). The first
        /// part of scalar repeats the Cv expression, so Cp ≥ Cv whenever that denominator is
        /// positive.
        /// </summary>
        private static MolarHeatCapacity CalcConstantPressureHeatCapacity(double reducedDensity, double reducedTemp)
        {
            var nondimenTerm = DerivativeOfHelmholtzEnergy(reducedDensity, reducedTemp);
            var numeratorB = Math.Pow(1 + reducedDensity * nondimenTerm + -reducedDensity * reducedTemp * SecondDerivativeAlphaRReducedTempAndDensity(reducedDensity, reducedTemp), 2);
            var numeratorC = 1 + 2.0 * reducedDensity * nondimenTerm + Math.Pow(reducedDensity, 2) * SecondDerivativeAlphaRReducedDensity(reducedDensity, reducedTemp);
            var scalar = -1.0 * Math.Pow(reducedTemp, 2) * (SecondDerivativeAlphaZeroReducedTemp(reducedTemp) + SecondDerivativeAlphaRReducedTemp(reducedDensity, reducedTemp)) + numeratorB / numeratorC;
            return (MolarHeatCapacity.UniversalGasConstant * scalar);
        }

        private static MolarHeatCapacity CalcConstantVolumeHeatCapacity(double reducedDensity, double reducedTemp)
        {
            // Cv/R = −τ²(α0_ττ + αr_ττ), with both second derivatives taken in τ at fixed δ.
            return -MolarHeatCapacity.UniversalGasConstant * Math.Pow(reducedTemp, 2) * (SecondDerivativeAlphaZeroReducedTemp(reducedTemp) + SecondDerivativeAlphaRReducedTemp(reducedDensity, reducedTemp));
        }

        private static MolarEnthalpy CalcEnthalpy(double reducedDensity, double reducedTemp, Temperature temperature)
        {
            // Computes h/(R·T) = τ(α0_τ + αr_τ) + δ·αr_δ + 1, scaled back by R·T. Because T·τ =
            // 132.6312 K, the τ-linear terms at indices 4 and 9×12 add a fixed amount, R·132.6312
            // K·coefficient, which sets where enthalpy is zero.
            return ((reducedTemp * (FirstDerivativeAlphaZeroReducedTemp(reducedTemp) + FirstDerivativeAlphaRReducedTemp(reducedDensity, reducedTemp)) + reducedDensity * DerivativeOfHelmholtzEnergy(reducedDensity, reducedTemp) + 1)
                * MolarHeatCapacity.UniversalGasConstant * temperature);
        }

        #endregion Calculations

        #region PartialDerivativeCalcFunctions

        /// <summary>
        /// Computes ∂αr/∂δ. Polynomial terms n·δ^I·τ^J differentiate to I·n·δ^(I−1)·τ^J;
        /// exponential terms n·δ^I·τ^J·exp(−δ^L) differentiate to n·δ^(I−1)·τ^J·exp(−δ^L)·(I −
        /// L·δ^L).
        /// </summary>
        private static double DerivativeOfHelmholtzEnergy(double reducedDensity, double reducedTemperature)
        {
            double derivativeOfHelmholtz = 0.0;
            double i = 0.0;
            double j = 0.0;
            double l = 0.0;
            double n = 0.0;
            // The groups are summed separately because the first ten entries have L = 0, and the
            // exponential formula would turn exp(−δ^0) into exp(−1) and mis-scale them.
            for (int idx = 0; idx < 10; idx++)
            {
                var coef = Coefficients[idx];
                i = coef.I;
                j = coef.J;
                n = coef.N;
                derivativeOfHelmholtz +=
                    i * n * Math.Pow(reducedDensity, i - 1.0) * Math.Pow(reducedTemperature, j);
            }
            for (int idx = 10; idx < 19; idx++)
            {
                var coef = Coefficients[idx];
                i = coef.I;
                j = coef.J;
                l = coef.L;
                n = coef.N;
                derivativeOfHelmholtz +=
                    n * Math.Pow(reducedDensity, i - 1.0) * Math.Pow(reducedTemperature, j) * Math.Exp(-Math.Pow(reducedDensity, l)) *
                    (i - l * Math.Pow(reducedDensity, l));
            }
            return derivativeOfHelmholtz;
        }

        /// <summary>
        /// Second τ-derivative of the τ-only part. Entry idx in 0–4 stands for a·τ^(idx−3), giving
        /// (idx−3)(idx−4)·a·τ^(idx−5), so indices 3 and 4 contribute nothing here.
        /// </summary>
        private static double SecondDerivativeAlphaZeroReducedTemp(double reducedTemp)
        {
            double sum = 0.0;

            for (int idx = 0; idx < 5; idx++)
            {
                sum += ((idx - 3.0) * (idx - 4.0) * ThermoCoefficientsZero[idx]) * Math.Pow(reducedTemp, (idx - 5.0));
            }
            // From the τ^1.5 term: 1.5·0.5 = 0.75.
            sum += 0.75 * ThermoCoefficientsZero[5] * Math.Pow(reducedTemp, -0.5);
            // From the term whose first derivative is a/τ.
            sum -= ThermoCoefficientsZero[6] / Math.Pow(reducedTemp, 2.0);
            // Derivative of a·c/(e^(c·τ) − 1), with c taken from index 10; the next line repeats
            // it with index 11.
            sum -= ThermoCoefficientsZero[7] * ThermoCoefficientsZero[10] * ThermoCoefficientsZero[10] * Math.Exp(ThermoCoefficientsZero[10] * reducedTemp) / Math.Pow((Math.Exp(ThermoCoefficientsZero[10] * reducedTemp) - 1.0), 2.0);
            sum -= ThermoCoefficientsZero[8] * ThermoCoefficientsZero[11] * ThermoCoefficientsZero[11] * Math.Exp(ThermoCoefficientsZero[11] * reducedTemp) / Math.Pow((Math.Exp(ThermoCoefficientsZero[11] * reducedTemp) - 1.0), 2.0);
            // The leading 0.0 makes this add zero on every call, so indices 9 and 12 enter only
            // through the first derivative, as a term linear in τ.
            sum += 0.0 * (ThermoCoefficientsZero[9] * ThermoCoefficientsZero[12] * ThermoCoefficientsZero[12] * Math.Exp(-ThermoCoefficientsZero[12] * reducedTemp)) / Math.Pow((0.0 * Math.Exp(-ThermoCoefficientsZero[12] * reducedTemp) + 1), 2.0);
            return sum;
        }

        /// <summary>
        /// Computes ∂²αr/∂τ². The J(J−1) factor zeroes every entry with J = 0 or 1, and exp(−δ^L)
        /// is independent of τ, so both groups share the same form.
        /// </summary>
        private static double SecondDerivativeAlphaRReducedTemp(double reducedDensity, double reducedTemp)
        {
            double sum = 0.0;
            double i = 0.0;
            double j = 0.0;
            double l = 0.0;
            double n = 0.0;
            for (int idx = 0; idx < 10; idx++)
            {
                var coef = Coefficients[idx];
                i = coef.I;
                j = coef.J;
                n = coef.N;
                sum +=
                    j * (j - 1.0) * n * Math.Pow(reducedDensity, i) * Math.Pow(reducedTemp, j - 2);
            }
            for (int idx = 10; idx < 19; idx++)
            {
                var coef = Coefficients[idx];
                i = coef.I;
                j = coef.J;
                l = coef.L;
                n = coef.N;
                sum +=
                    j * (j - 1.0) * n * Math.Pow(reducedDensity, i) * Math.Pow(reducedTemp, j - 2.0) * Math.Exp(-Math.Pow(reducedDensity, l));
            }
            return sum;
        }

        /// <summary>
        /// Computes ∂²αr/∂δ∂τ: the ∂αr/∂δ terms of DerivativeOfHelmholtzEnergy with τ^J replaced by
        /// J·τ^(J−1).
        /// </summary>
        private static double SecondDerivativeAlphaRReducedTempAndDensity(double reducedDensity, double reducedTemp)
        {
            double sum = 0.0;
            double i = 0.0;
            double j = 0.0;
            double l = 0.0;
            double n = 0.0;
            for (int idx = 0; idx < 10; idx++)
            {
                var coef = Coefficients[idx];
                i = coef.I;
                j = coef.J;
                n = coef.N;
                sum +=
                    i * j * n * Math.Pow(reducedDensity, i - 1.0) * Math.Pow(reducedTemp, j - 1.0);
            }
            for (int idx = 10; idx < 19; idx++)
            {
                var coef = Coefficients[idx];
                i = coef.I;
                j = coef.J;
                l = coef.L;
                n = coef.N;
                sum +=
                    j * n * Math.Pow(reducedDensity, i - 1.0) * Math.Pow(reducedTemp, j - 1.0) * Math.Exp(-Math.Pow(reducedDensity, l)) *
                    (i - l * Math.Pow(reducedDensity, l));
            }
            return sum;
        }

        /// <summary>
        /// Computes ∂²αr/∂δ² and expects δ &gt; 0. For entries with I = 1, Math.Pow(δ, −1) is
        /// infinite at δ = 0 and is multiplied by a zero factor, giving NaN, so zero pressure
        /// yields a NaN Cp.
        /// </summary>
        private static double SecondDerivativeAlphaRReducedDensity(double reducedDensity, double reducedTemp)
        {
            double sum = 0.0;
            double i = 0.0;
            double j = 0.0;
            double l = 0.0;
            double n = 0.0;
            for (int idx = 0; idx < 10; idx++)
            {
                var coef = Coefficients[idx];
                i = coef.I;
                j = coef.J;
                n = coef.N;
                sum +=
                    i * (i - 1.0) * n * Math.Pow(reducedDensity, i - 2.0) * Math.Pow(reducedTemp, j);
            }
            for (int idx = 10; idx < 19; idx++)
            {
                var coef = Coefficients[idx];
                i = coef.I;
                j = coef.J;
                l = coef.L;
                n = coef.N;


                // Product rule applied twice to δ^I·exp(−δ^L): (I − Lδ^L)(I − 1 − Lδ^L) − L²δ^L,
                // all multiplied by δ^(I−2).
                var temp = (i - l * Math.Pow(reducedDensity, l)) * (i - 1.0 - l * Math.Pow(reducedDensity, l));
                temp -= l * l * Math.Pow(reducedDensity, l);
                sum +=
                    n * Math.Pow(reducedDensity, i - 2.0) * Math.Pow(reducedTemp, j) * Math.Exp(-Math.Pow(reducedDensity, l)) * temp;
            }
            return sum;
        }

        /// <summary>
        /// First τ-derivative of the τ-only part. Index 3 drops out, and index 4 adds its
        /// coefficient as a constant.
        /// </summary>
        private static double FirstDerivativeAlphaZeroReducedTemp(double reducedTemp)
        {
            double sum = 0.0;

            for (int idx = 0; idx < 5; idx++)
            {
                sum += ((idx - 3.0) * ThermoCoefficientsZero[idx]) * Math.Pow(reducedTemp, (idx - 4.0));
            }
            sum += 1.5 * ThermoCoefficientsZero[5] * Math.Pow(reducedTemp, .5);
            sum += ThermoCoefficientsZero[6] / reducedTemp;
            sum += ThermoCoefficientsZero[7] * ThermoCoefficientsZero[10] / (Math.Exp(ThermoCoefficientsZero[10] * reducedTemp) - 1.0);
            sum += ThermoCoefficientsZero[8] * ThermoCoefficientsZero[11] / (Math.Exp(ThermoCoefficientsZero[11] * reducedTemp) - 1.0);
            // The 0.0 factor leaves the denominator at 1, so this adds the fixed product of
            // indices 9 and 12.
            sum += ThermoCoefficientsZero[9] * ThermoCoefficientsZero[12] / (0.0 * Math.Exp(-ThermoCoefficientsZero[12] * reducedTemp) + 1.0);
            return sum;
        }

        /// <summary>
        /// Computes ∂αr/∂τ. No (I − L·δ^L) factor appears because exp(−δ^L) does not depend on τ.
        /// </summary>
        private static double FirstDerivativeAlphaRReducedTemp(double reducedDensity, double reducedTemp)
        {
            double sum = 0.0;
            for (int idx = 0; idx < 10; idx++)
            {
                var coef = Coefficients[idx];
                var i = coef.I;
                var j = coef.J;
                var n = coef.N;

                sum +=
                    j * n * Math.Pow(reducedDensity, i) *
                    Math.Pow(reducedTemp, j - 1.0);
            }
            for (int idx = 10; idx < 19; idx++)
            {
                var coef = Coefficients[idx];
                var i = coef.I;
                var j = coef.J;
                var l = coef.L;
                var n = coef.N;

                sum +=
                    j * n * Math.Pow(reducedDensity, i) * Math.Pow(reducedTemp, j - 1.0) * Math.Exp(-Math.Pow(reducedDensity, l));
            }
            return sum;
        }

        #endregion PartialDerivativeCalcFunctions
    }

    /// <summary>
    /// Value returned by SolveState: the input pressure and temperature alongside Z, molar density,
    /// both molar heat capacities and molar enthalpy.
    /// </summary>
    public struct DryAirState
    {
        public Pressure AirPressure { get; set; }
        public Temperature AirTemperature { get; set; }
        public double Compressibility { get; set; }
        public MolarConcentration AirDensity { get; set; }
        public MolarHeatCapacity ConstantVolumeHeatCapacity { get; set; }
        public MolarHeatCapacity ConstantPressureHeatCapacity { get; set; }
        public MolarEnthalpy Enthalpy { get; set; }

        public DryAirState(Pressure airPressure, Temperature airTemperature, double compressibility, MolarConcentration airDensity,
                           MolarHeatCapacity constantVolumeHeatCapacity, MolarHeatCapacity constantPressureHeatCapacity, MolarEnthalpy enthalpy)
        {
            AirPressure = airPressure;
            AirTemperature = airTemperature;
            Compressibility = compressibility;
            AirDensity = airDensity;
            ConstantVolumeHeatCapacity = constantVolumeHeatCapacity;
            ConstantPressureHeatCapacity = constantPressureHeatCapacity;
            Enthalpy = enthalpy;
        }
    }

    /// <summary>
    /// One row of Coefficients. The constructor takes (n, i, j, l), so the first number in each
    /// list entry is the coefficient.
    /// </summary>
    public struct DryAirCoefficients
    {
        public double N { get; set; }
        public double I { get; set; }
        public double J { get; set; }
        public double L { get; set; }

        public DryAirCoefficients(double n, double i, double j, double l)
        {
            N = n;
            I = i;
            J = j;
            L = l;
        }
    }
}
