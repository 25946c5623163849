/*
 * Computes metastable-steam properties from a dimensionless Gibbs free energy that is split into
 * an ideal-gas part and a residual part, each kept in its own coefficient cache. Every property
 * method assigns pressure and then temperature through private setters. The setters turn them into
 * reduced π and τ, push these into both caches, and skip the work when the value is unchanged.
 * Each method then combines the caches' derivative sums with R·T. The constructor must build both
 * caches before any setter runs, because the setters write into them.
 */
using Velrirel.Steam.Constants;
using Velrirel.Numerics.SI;
using System;

namespace Velrirel.Steam.IF97_Region2
{
    // IF97 region section
    internal sealed class Region2ms
    {
        public const string Description = "IAPWS IF97 Region 2 (metastable)";

        private DataCache RData;
        private IdealCache IData;

        /// <summary>
        /// Last assigned state. mfH holds R·T, the factor shared by most formulas below.
        /// </summary>
        private Temperature mfTemperature;
        private double mfTau;
        private double mfTau2;
        private SpecificEnthalpy mfH;
        private Pressure mfPressure;
        private double mfPi;
        private double mfPi2;

        // IF97 region min/max values
        public static Pressure MaxPressure = Constants.Constants.R2msMaxPressure;
        public static Temperature MinTemperature = Constants.Constants.TriplePointTemperature;

        // Reducing values
        private static Temperature ReducingTemperature = new Temperature(540, Temperature.Subunit.kelvin);
        private static Pressure ReducingPressure = new Pressure(1, Pressure.Subunit.megapascal);

        internal Region2ms()
        {
            InitializeData();
        }

        // Auxilliary functions
        // ==================================================
        // set the reduced temperature
        private Temperature Temperature
        {
            set
            {
                if (value != mfTemperature)
                {
                    // τ is 540 K divided by T, so 540 K gives τ = 1 and 600 K gives τ = 0.9.
                    mfTau = ReducingTemperature / value;
                    mfTau2 = mfTau * mfTau;
                    mfTemperature = value;
                    mfH = value * Constants.Constants.GasConstH2O;

                    // The residual terms use τ − 0.5 as their base, so 600 K puts 0.4 into the
                    // residual cache and 0.9 into the ideal one. Shifting by a constant leaves
                    // τ-derivatives unchanged.
                    RData.Tau = mfTau - 0.5;
                    IData.Tau = mfTau;
                }
            }
        }
        // set the reduced pressure
        private Pressure Pressure
        {
            set
            {
                if (value != mfPressure)
                {
                    // The reducing pressure is 1 MPa, so π is the pressure in megapascals; for
                    // example, 10 MPa gives π = 10.
                    mfPi = value / ReducingPressure;
                    mfPi2 = mfPi * mfPi;
                    mfPressure = value;

                    RData.Pi = mfPi;
                    IData.Pi = mfPi;
                }
            }
        }

        // initialize specific data set
        private void InitializeData()
        {
            InitializeIdeal();
            InitializeResidual();
        }
        // initialize the specific ideal part data
        private void InitializeIdeal()
        {
            // Exponents of τ, paired by index with Nij, so both arrays must stay the same length.
            double[] rij = { 0, 1, -5, -4, -3, -2, -1, 2, 3 };
            double[] Nij = {
				-9.6937268393049, 10.087275970006, -0.005608791128302, 0.071452738081455, -0.40710498223928,
				1.4240819171444, -4.383951131945, -0.28408632460772, 0.021268463753307
			};

            IData = new IdealCache(Nij, rij);
        }
        // initialize the specific resiudal part data
        private void InitializeResidual()
        {
            double[] Nij = {
				-0.0073362260186506, -0.088223831943146, -0.072334555213245, -0.0040813178534455, 0.0020097803380207,
				-0.053045921898642, -0.007619040908697, -0.0063498037657313, -0.086043093028588, 0.007532158152277,
				-0.0079238375446139, -0.00022888160778447, -0.002645650148281
			};
            // The π and τ exponents of each residual term, paired by index with Nij; all three
            // arrays hold 13 entries.
            double[] Iij = { 1, 1, 1, 1, 2, 2, 2, 3, 3, 4, 4, 5, 5 };
            double[] Jij = { 0, 2, 5, 11, 1, 7, 16, 4, 16, 7, 10, 9, 10 };

            RData = new DataCache(Nij, Iij, Jij);
        }

        // basicfunctions
        // ==================================================
        internal SpecificVolume SpecificVolume(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            // Computes R·T·(ideal + residual π-derivative)/p*. Since π = p/p*, this equals
            // R·T/p·π·γπ.
            return mfH * (IData.SumPi() + RData.SumPi()) / ReducingPressure;
        }
        internal SpecificEnthalpy Enthalpy(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            // h = R·T·τ·γτ, summing ideal and residual τ-derivatives.
            return mfH * mfTau * (IData.SumTau() + RData.SumTau());
        }
        internal SpecificEntropy Entropy(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            DataCache r = RData;
            // s = R·(τ·γτ − γ), where γ is the sum of both base values.
            return (SpecificEntropy)((((IData.SumTau() + r.SumTau()) * mfTau) - (IData.SumBase() + r.SumBase())) * Constants.Constants.GasConstH2O);
        }
        internal SpecificHeatCapacity IsoBaricHeatCapacity(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            // cp = −R·τ²·γττ, using both parts.
            return -Constants.Constants.GasConstH2O * mfTau2 * (IData.SumTau2() + RData.SumTau2());
        }
        internal SpecificHeatCapacity IsoChoricHeatCapacity(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            DataCache r = RData;
            double t = Math.Pow(1 + (mfPi * r.SumPi()) + (mfPi * mfTau * r.SumPiTau()), 2) / (1 - (mfPi2 * r.SumPi2()));
            // IsoBaricHeatCapacity reassigns the same state, so its setters skip recomputation.
            return IsoBaricHeatCapacity(pressure, temperature) - new SpecificHeatCapacity(t, SpecificHeatCapacity.Subunit.kilojoule_per_kilogram_kelvin);
        }
        internal SpecificEnthalpy InternalEnergy(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            DataCache r = RData;
            // u = h − p·v. The first term repeats Enthalpy, and the second is the SpecificVolume
            // expression multiplied by the stored pressure.
            return (mfH * mfTau * (IData.SumTau() + r.SumTau())) - (mfH * (IData.SumPi() + r.SumPi()) / ReducingPressure * mfPressure);
        }
        internal Velocity SpeedOfSound(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            DataCache r = RData;
            double rpr = r.SumPi();
            double rpr2 = 1 - mfPi2 * r.SumPi2();
            double rpr3 = Math.Pow(1 + mfPi * rpr - mfTau * mfPi * r.SumPiTau(), 2);
            double rtr2 = mfTau * mfTau * (IData.SumTau2() + r.SumTau2());
            double num = (1 + (2 * mfPi * rpr) + Math.Pow(mfPi, 2) * Math.Pow(rpr, 2));
            double den = rpr2 + (rpr3 / rtr2);
            // Before the cast the value is R·T times a dimensionless ratio, which is the square of
            // the speed. The ratio mixes the residual π, ππ and πτ sums with the total ττ sum.
            return (Velocity)((num / den) * mfH);
        }
        public override string ToString()
        {
            return (Description);
        }
    }
}
