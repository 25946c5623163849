/*
 * Evaluates IF97 region 1 properties of compressed liquid from pressure and temperature through
 * the dimensionless Gibbs free energy gamma(pi, tau) of Eq. (7). Each property method first pushes
 * p and T through the private Pressure and Temperature setters. These reduce the inputs, store pi,
 * tau, tau squared and R*T, and hand the shifted values to the DataCache. The method then combines
 * the cached series sums and derivatives in the Table 3 relations. The setters skip all work when
 * a value equals the last one, so consecutive calls at one state reuse the reduced values.
 */
using Velrirel.Steam.Constants;
using Velrirel.Numerics.SI;
using System;

namespace Velrirel.Steam.IF97_Region1
{
    // IF97 Section 5: Region 1 (compressed liquid), basic equation Eq. (7)
    internal sealed class Region1
    {
        public const string Description = "IAPWS IF97 Region 1";

        /// <summary>
        /// The series of Eq. (7) is expanded in (7.1 - pi) and (tau - 1.222), so the cache receives
        /// those shifted values. A derivative by pi changes the sign of an odd pi-derivative sum.
        /// </summary>
        private DataCache RData;

        /// <summary>
        /// mfTemperature and mfPressure remember the last inputs, so the setters can tell when pi,
        /// tau and the cache must be updated.
        /// </summary>
        private Temperature mfTemperature;
        private double mfTau;
        private double mfTau2;
        /// <summary>
        /// mfH holds R*T, typed as a specific enthalpy because R*T has those units; it is the
        /// factor that turns each dimensionless relation into a property.
        /// </summary>
        private SpecificEnthalpy mfH;
        private Pressure mfPressure;
        private double mfPi;

        // Reducing values
        private static Temperature ReducingTemperature = new Temperature(1386, Temperature.Subunit.kelvin);
        /// <summary>
        /// pi = p / 16.53 MPa and tau = 1386 K / T; for 3 MPa and 300 K, pi = 0.18149 and tau =
        /// 4.62, so the cache receives 7.1 - 0.18149 = 6.91851 and 4.62 - 1.222 = 3.398.
        /// </summary>
        private static Pressure ReducingPressure = new Pressure(16.53, Pressure.Subunit.megapascal);

        internal Region1()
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
                    // Dividing the reducing temperature by T gives tau; its square is kept for cp,
                    // cv and the speed of sound.
                    mfTau = ReducingTemperature / value;
                    mfTau2 = mfTau * mfTau;
                    mfTemperature = value;
                    mfH = value * Constants.Constants.GasConstH2O;
                    RData.Tau = mfTau - 1.222;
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
                    mfPressure = value;
                    RData.Pi = 7.1 - mfPi;
                }
            }
        }

        // initialize the data set (IF97 Table 2)
        private void InitializeData()
        {
            double[] Nij = {
                0.14632971213167, -0.84548187169114, -3.756360367204, 3.3855169168385, -0.95791963387872,
                0.15772038513228, -0.016616417199501, 0.00081214629983568, 0.00028319080123804, -0.00060706301565874,
                -0.018990068218419, -0.032529748770505, -0.021841717175414, -5.283835796993E-05, -0.00047184321073267,
                -0.00030001780793026, 4.7661393906987E-05, -4.4141845330846E-06, -7.2694996297594E-16, -3.1679644845054E-05,
                -2.8270797985312E-06, -8.5205128120103E-10, -2.2425281908E-06, -6.5171222895601E-07, -1.4341729937924E-13,
                -4.0516996860117E-07, -1.2734301741641E-09, -1.7424871230634E-10, -6.8762131295531E-19, 1.4478307828521E-20,
                2.6335781662795E-23, -1.1947622640071E-23, 1.8228094581404E-24, -9.3537087292458E-26
            };
            // Iij holds the exponents of (7.1 - pi) and Jij those of (tau - 1.222); all three
            // arrays stay 34 long and aligned.
            double[] Iij = { 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 3, 3, 3, 4, 4, 4, 5, 8, 8, 21, 23, 29, 30, 31, 32 };
            double[] Jij = { -2, -1, 0, 1, 2, 3, 4, 5, -9, -7, -1, 0, 1, 3, -3, 0, 1, 3, 17, -4, 0, 6, -5, -2, 10, -8, -11, -6, -29, -31, -38, -39, -40, -41 };

            RData = new DataCache(Nij, Iij, Jij);
        }

        // gamma_pi: the cache differentiates by (7.1 - pi), hence the sign
        private double GammaPi()
        {
            return -RData.SumPi();
        }
        private double GammaPiTau()
        {
            // The mixed derivative also holds one pi derivative, so its sign flips too; the second
            // pi derivative SumPi2 keeps its sign and is used unchanged below.
            return -RData.SumPiTau();
        }

        // basicfunctions (IF97 Table 3)
        // ==================================================
        internal SpecificVolume SpecificVolume(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            // From pi*gamma_pi = p*v/(R*T), v = R*T*gamma_pi / p*, so pi cancels against p.
            return mfH * GammaPi() / ReducingPressure;
        }
        internal SpecificEnthalpy Enthalpy(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            // h = R*T*tau*gamma_tau; the tau derivative of (tau - 1.222) is 1, so SumTau needs no
            // sign change.
            return mfH * mfTau * RData.SumTau();
        }
        internal SpecificEntropy Entropy(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            // s = R*(tau*gamma_tau - gamma), with SumBase giving gamma itself.
            return (SpecificEntropy)(((mfTau * RData.SumTau()) - RData.SumBase()) * Constants.Constants.GasConstH2O);
        }
        internal SpecificHeatCapacity IsoBaricHeatCapacity(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            return -Constants.Constants.GasConstH2O * mfTau2 * RData.SumTau2();
        }
        internal SpecificHeatCapacity IsoChoricHeatCapacity(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            // cv/R is -tau^2*gamma_tautau plus (gamma_pi - tau*gamma_pitau)^2 / gamma_pipi; both
            // pi derivatives inside the square carry the flipped sign, and gamma_pipi is SumPi2
            // directly.
            double t = Math.Pow(GammaPi() - (mfTau * GammaPiTau()), 2) / RData.SumPi2();
            return Constants.Constants.GasConstH2O * ((-mfTau2 * RData.SumTau2()) + t);
        }
        internal SpecificEnthalpy InternalEnergy(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            // u = R*T*(tau*gamma_tau - pi*gamma_pi), using the unshifted pi stored by the Pressure
            // setter rather than the cache's 7.1 - pi.
            return mfH * ((mfTau * RData.SumTau()) - (mfPi * GammaPi()));
        }
        internal Velocity SpeedOfSound(Pressure pressure, Temperature temperature)
        {
            Pressure = pressure;
            Temperature = temperature;
            double gp = GammaPi();
            // den is the denominator of w^2/(R*T) = gamma_pi^2 / den, namely (gamma_pi -
            // tau*gamma_pitau)^2/(tau^2*gamma_tautau) - gamma_pipi.
            double den = (Math.Pow(gp - (mfTau * GammaPiTau()), 2) / (mfTau2 * RData.SumTau2())) - RData.SumPi2();
            // The quotient times R*T is the square of the speed of sound; the cast takes the root.
            return (Velocity)((gp * gp / den) * mfH);
        }
        public override string ToString()
        {
            return (Description);
        }
    }
}
