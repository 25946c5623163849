/*
 * Evaluates IF97 region 5 high-temperature steam properties from pressure and temperature, with
 * the same structure as region 2: gamma is split into an IdealCache part and a six-term residual
 * DataCache part. The private setters reduce p by 1 MPa and T by 1000 K. They cache pi, pi
 * squared, tau, tau squared and R*T, and pass pi and tau to both caches without a shift. Each
 * property method sets the state first and then combines the sums in the Table 40 relations.
 */
using Velrirel.Steam.Constants;
using Velrirel.Numerics.SI;
using System;

namespace Velrirel.Steam.IF97_Region5
{
    // IF97 Section 9: Region 5 (high-temperature vapour), basic equation Eq. (32)
    internal sealed class Region5
    {
        public const string Description = "IAPWS IF97 Region 5";

        /// <summary>
        /// Unlike region 2, the residual series of region 5 uses tau without a shift, so both
        /// caches receive the same tau.
        /// </summary>
        private DataCache RData;
        private IdealCache IData;

        private Temperature mfTemperature;
        private double mfTau;
        private double mfTau2;
        private SpecificEnthalpy mfH;
        private Pressure mfPressure;
        private double mfPi;
        private double mfPi2;

        // Reducing values
        private static Temperature ReducingTemperature = new Temperature(1000, Temperature.Subunit.kelvin);
        /// <summary>
        /// At 0.5 MPa and 1500 K, pi = 0.5 and tau = 1000/1500 = 0.6667, and both values go to the
        /// caches as they are.
        /// </summary>
        private static Pressure ReducingPressure = new Pressure(1, Pressure.Subunit.megapascal);

        internal Region5()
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
                    mfTau = ReducingTemperature / value;
                    mfTau2 = mfTau * mfTau;
                    mfTemperature = value;
                    mfH = value * Constants.Constants.GasConstH2O;
                    RData.Tau = mfTau;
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
                    // Dividing by the 1 MPa reducing pressure yields the pressure in MPa as a
                    // plain number.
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
            // ideal-gas part (IF97 Table 37)
            double[] rij = { 0, 1, -3, -2, -1, 2 };
            // The six ideal-gas coefficients are aligned with the six tau exponents in rij.
            double[] N0 = { -13.179983674201, 6.8540841634434, -0.024805148933466, 0.36901534980333, -3.1161318213925, -0.32961626538917 };
            IData = new IdealCache(N0, rij);

            // residual part (IF97 Table 38)
            double[] Nij = { 0.0015736404855259, 0.00090153761673944, -0.0050270077677648, 2.2440037409485E-06, -4.1163275453471E-06, 3.7919454822955E-08 };
            // Iij and Jij give the pi and tau exponents of the six residual terms; all three
            // arrays must keep the same length and order.
            double[] Iij = { 1, 1, 1, 2, 2, 3 };
            double[] Jij = { 1, 2, 3, 3, 9, 7 };
            RData = new DataCache(Nij, Iij, Jij);
        }

        // basicfunctions (IF97 Table 40)
        // ==================================================
        internal SpecificVolume SpecificVolume(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            // v = R*T*(gamma0_pi + gammar_pi)/p*.
            return mfH * (IData.SumPi() + RData.SumPi()) / ReducingPressure;
        }
        internal SpecificEnthalpy Enthalpy(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            // h = R*T*tau*(gamma0_tau + gammar_tau).
            return mfH * mfTau * (IData.SumTau() + RData.SumTau());
        }
        internal SpecificEntropy Entropy(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            DataCache r = RData;
            // s = R*(tau*gamma_tau - gamma), with ideal and residual parts summed.
            return (SpecificEntropy)((((IData.SumTau() + r.SumTau()) * mfTau) - (IData.SumBase() + r.SumBase())) * Constants.Constants.GasConstH2O);
        }
        internal SpecificHeatCapacity IsoBaricHeatCapacity(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            // cp = -R*tau^2*(gamma0_tautau + gammar_tautau).
            return -Constants.Constants.GasConstH2O * mfTau2 * (IData.SumTau2() + RData.SumTau2());
        }
        internal SpecificHeatCapacity IsoChoricHeatCapacity(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            DataCache r = RData;
            // t = (1 + pi*gr_pi - tau*pi*gr_pitau)^2 / (1 - pi^2*gr_pipi), built from residual
            // sums only; R*t is subtracted from cp.
            double t = Math.Pow(1 + (mfPi * r.SumPi()) - (mfPi * mfTau * r.SumPiTau()), 2) / (1 - (mfPi2 * r.SumPi2()));
            // The nested cp call passes the same state, so its setters find nothing new to
            // compute.
            return IsoBaricHeatCapacity(pressure, temperature) - (t * Constants.Constants.GasConstH2O);
        }
        internal SpecificEnthalpy InternalEnergy(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            DataCache r = RData;
            // u = R*T*(tau*gamma_tau - pi*gamma_pi), with both parts in each derivative.
            return mfH * ((mfTau * (IData.SumTau() + r.SumTau())) - (mfPi * (IData.SumPi() + r.SumPi())));
        }
        internal Velocity SpeedOfSound(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            DataCache r = RData;
            double rpr = r.SumPi();
            double rpr2 = 1 - mfPi2 * r.SumPi2();
            double rpr3 = Math.Pow(1 + mfPi * rpr - mfTau * mfPi * r.SumPiTau(), 2);
            double rtr2 = mfTau2 * (IData.SumTau2() + r.SumTau2());
            double num = Math.Pow(1 + mfPi * rpr, 2);
            // den = (1 - pi^2*gr_pipi) + (1 + pi*gr_pi - tau*pi*gr_pitau)^2 /
            // (tau^2*gamma_tautau), and num = (1 + pi*gr_pi)^2. Only the tau_tau term includes the
            // ideal part.
            double den = rpr2 + (rpr3 / rtr2);
            // The quotient times R*T is the square of the speed of sound; the cast takes the root.
            return (Velocity)((num / den) * mfH);
        }
        public override string ToString()
        {
            return (Description);
        }
    }
}
