/*
 * Evaluates IF97 region 2 vapour properties from pressure and temperature through gamma = gamma0 +
 * gammar. The ideal-gas part is kept in an IdealCache and the residual part in a DataCache. The
 * private Pressure and Temperature setters reduce p and T, store pi, pi squared, tau, tau squared
 * and R*T, and feed both caches. Each property method sets the state first and then adds the ideal
 * and residual sums in the Table 12 relations. The setters recompute only when a value changes, so
 * repeated calls at the same state reuse pi and tau.
 */
using Velrirel.Steam.Constants;
using Velrirel.Numerics.SI;
using System;

namespace Velrirel.Steam.IF97_Region2
{
    // IF97 Section 6: Region 2 (vapour), basic equation Eq. (15)
    internal sealed class Region2
    {
        public const string Description = "IAPWS IF97 Region 2";

        /// <summary>
        /// The residual cache receives tau minus 0.5, while the ideal cache receives tau itself.
        /// </summary>
        private DataCache RData;
        /// <summary>
        /// Both caches must describe the same state; the setters below update them together.
        /// </summary>
        private IdealCache IData;

        private Temperature mfTemperature;
        private double mfTau;
        private double mfTau2;
        private SpecificEnthalpy mfH;
        private Pressure mfPressure;
        private double mfPi;
        /// <summary>
        /// mfPi2 is kept for the pi^2*gammar_pipi terms of cv and the speed of sound.
        /// </summary>
        private double mfPi2;

        // Reducing values
        private static Temperature ReducingTemperature = new Temperature(540, Temperature.Subunit.kelvin);
        /// <summary>
        /// With p* = 1 MPa, pi is the pressure in MPa and tau = 540 K / T; at 0.0035 MPa and 300 K,
        /// pi = 0.0035, tau = 1.8, and the residual cache receives 1.8 - 0.5 = 1.3.
        /// </summary>
        private static Pressure ReducingPressure = new Pressure(1, Pressure.Subunit.megapascal);

        internal Region2()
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
                    RData.Tau = mfTau - 0.5;
                    // Each cache takes its own form of tau; updating only one would mix two states
                    // in the sums.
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
                    mfPi = value / ReducingPressure;
                    mfPi2 = mfPi * mfPi;
                    mfPressure = value;
                    // Both caches take pi unshifted, unlike region 1.
                    RData.Pi = mfPi;
                    IData.Pi = mfPi;
                }
            }
        }

        // initialize specific data set
        private void InitializeData()
        {
            // The two calls fill separate fields, so their order does not matter.
            InitializeIdeal();
            InitializeResidual();
        }
        // initialize the ideal-gas part (IF97 Table 10)
        private void InitializeIdeal()
        {
            // rij holds the tau exponents of the nine ideal-gas terms, aligned with Nij.
            double[] rij = { 0, 1, -5, -4, -3, -2, -1, 2, 3 };
            double[] Nij = {
                -9.6927686500217, 10.086655968018, -0.005608791128302, 0.071452738081455, -0.40710498223928,
                1.4240819171444, -4.383951131945, -0.28408632460772, 0.021268463753307
            };

            IData = new IdealCache(Nij, rij);
        }
        // initialize the residual part (IF97 Table 11)
        private void InitializeResidual()
        {
            double[] Nij = {
                -0.0017731742473213, -0.017834862292358, -0.045996013696365, -0.057581259083432, -0.05032527872793,
                -3.3032641670203E-05, -0.00018948987516315, -0.0039392777243355, -0.043797295650573, -2.6674547914087E-05,
                2.0481737692309E-08, 4.3870667284435E-07, -3.227767723857E-05, -0.0015033924542148, -0.040668253562649,
                -7.8847309559367E-10, 1.2790717852285E-08, 4.8225372718507E-07, 2.2922076337661E-06, -1.6714766451061E-11,
                -0.0021171472321355, -23.895741934104, -5.905956432427E-18, -1.2621808899101E-06, -0.038946842435739,
                1.1256211360459E-11, -8.2311340897998, 1.9809712802088E-08, 1.0406965210174E-19, -1.0234747095929E-13,
                -1.0018179379511E-09, -8.0882908646985E-11, 0.10693031879409, -0.33662250574171, 8.9185845355421E-25,
                3.0629316876232E-13, -4.2002467698208E-06, -5.9056029685639E-26, 3.7826947613457E-06, -1.2768608934681E-15,
                7.3087610595061E-29, 5.5414715350778E-17, -9.436970724121E-07
            };
            // Iij holds the pi exponents and Jij the (tau - 0.5) exponents; all three arrays stay
            // 43 long and aligned.
            double[] Iij = { 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 4, 4, 4, 5, 6, 6, 6, 7, 7, 7, 8, 8, 9, 10, 10, 10, 16, 16, 18, 20, 20, 20, 21, 22, 23, 24, 24, 24 };
            double[] Jij = { 0, 1, 2, 3, 6, 1, 2, 4, 7, 36, 0, 1, 3, 6, 35, 1, 2, 3, 7, 3, 16, 35, 0, 11, 25, 8, 36, 13, 4, 10, 14, 29, 50, 57, 20, 35, 48, 21, 53, 39, 26, 40, 58 };

            RData = new DataCache(Nij, Iij, Jij);
        }

        // basicfunctions (IF97 Table 12)
        // ==================================================
        internal SpecificVolume SpecificVolume(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            // v = R*T*(gamma0_pi + gammar_pi)/p*, from pi*gamma_pi = p*v/(R*T); with p* = 1 MPa
            // the division only sets the unit.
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
            // s = R*(tau*gamma_tau - gamma), with ideal and residual parts summed in both terms.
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
            // cv = cp - R (1 + pi*gr_pi - tau*pi*gr_pitau)^2 / (1 - pi^2*gr_pipi); residual sums only.
            double t = Math.Pow(1 + (mfPi * r.SumPi()) - (mfPi * mfTau * r.SumPiTau()), 2) / (1 - (mfPi2 * r.SumPi2()));
            // Calling IsoBaricHeatCapacity with the same p and T finds the setters' stored values
            // equal, so nothing is recomputed.
            return IsoBaricHeatCapacity(pressure, temperature) - (t * Constants.Constants.GasConstH2O);
        }
        internal SpecificEnthalpy InternalEnergy(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            DataCache r = RData;
            // u = R*T*(tau*gamma_tau - pi*gamma_pi)
            return mfH * ((mfTau * (IData.SumTau() + r.SumTau())) - (mfPi * (IData.SumPi() + r.SumPi())));
        }
        internal Velocity SpeedOfSound(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            DataCache r = RData;
            double rpr = r.SumPi();
            // rpr2 = 1 - pi^2*gammar_pipi is the same factor as the cv denominator.
            double rpr2 = 1 - mfPi2 * r.SumPi2();
            double rpr3 = Math.Pow(1 + mfPi * rpr - mfTau * mfPi * r.SumPiTau(), 2);
            double rtr2 = mfTau2 * (IData.SumTau2() + r.SumTau2());
            // num = (1 + pi*gammar_pi)^2, the compact form of 1 + 2*pi*gammar_pi +
            // pi^2*gammar_pi^2.
            double num = Math.Pow(1 + mfPi * rpr, 2);
            // w^2/(R*T) = num / (rpr2 + rpr3/rtr2). Only rtr2 = tau^2*gamma_tautau carries both
            // ideal and residual parts; the other factors use the residual part alone.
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
