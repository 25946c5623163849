/*
 * Evaluates water properties in region 3 from a dimensionless Helmholtz free energy of reduced
 * density δ and reduced temperature τ, both taken relative to the critical point. Each property
 * method assigns temperature and then density through private setters, which refresh δ, τ and R·T
 * and push them into one coefficient cache. Small helpers add the logarithmic term to the cache's
 * sums to give the free energy and its derivatives, and each method combines these. ValidateDT
 * checks a density–temperature pair against the region limits. The remaining members create the
 * backward-equation objects on first use and keep them.
 */
using Velrirel.Numerics.SI;
using Velrirel.Steam.Constants;
using Velrirel.Steam.BackwardHS;
using Velrirel.Steam.IF97_Region3.BackwardPT;
using Velrirel.Steam.My.Resources;
using System;

namespace Velrirel.Steam.IF97_Region3
{
    // IF97 Region 3 equation
    internal sealed class Region3
    {
        /// <summary>
        /// Holds the same value as MinTemperature.
        /// </summary>
        public static Temperature Region13IsoTherm = Constants.Constants.R3MinTemperature;
        public static Temperature MinTemperature = Constants.Constants.R3MinTemperature;
        public static Temperature MaxTemperature = Constants.Constants.R3MaxTemperature;
        public static Pressure MinPressure = Constants.Constants.R3MinPressure;
        public static Pressure MaxPressure = Constants.Constants.R3MaxPressure;
        public const string Description = "IAPWS IF97 Region 3";

        /// <summary>
        /// Coefficient of the n1·ln δ term, which has no power-law form and so stays out of the
        /// cache. HH and its δ-derivative helpers add its contribution by hand.
        /// </summary>
        private const double N0 = 1.06580700285130;
        #region holding variables
        // backward equations
        private Region3ABBoundary MyRegion3HSabBoundary;
        private Region3A MyRegion3HSa;
        private Region3B MyRegion3HSb;
        private Region3PT MyRegion3PT;
        private IF97_Region4.Region4 MyRegion4;

        private DataCache MyData;

        private SpecificEnthalpy mfH;
        private Density mfDensity;
        private Temperature mfTemperature;
        private Pressure mfPressure;

        private double mfTau;
        private double mfTau2;
        private double mfRho;
        private double mfRho2;
        #endregion

        internal Region3()
        {
            InitializeData();
        }
        private void InitializeData()
        {
            double[] n = {
				-15.732845290239, 20.944396974307, -7.6867707878716, 2.6185947787954, -2.808078114862,
				1.2053369696517, -0.0084566812812502, -1.2654315477714, -1.1524407806681, 0.88521043984318,
				-0.64207765181607, 0.38493460186671, -0.85214708824206, 4.8972281541877, -3.0502617256965,
				0.0394205368791540, 0.12558408424308, -0.27999329698710, 1.3899799569460, -2.0189915023570,
				-0.0082147637173963, -0.47596035734923, 0.043984074473500, -0.44476435428739, 0.90572070719733,
				0.70522450087967, 0.10770512626332, -0.32913623258954, -0.50871062041158, -0.022175400873096,
				0.094260751665092, 0.16436278447961, -0.013503372241348, -0.014834345352472, 0.00057922953628084,
				0.0032308904703711, 0.000080964802996215, -0.00016557679795037, -0.000044923899061815
			};
            // Ii are δ exponents and Ji are τ exponents, paired by index with n; each array holds
            // 39 entries.
            double[] Ii = { 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 2, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 4, 4, 4, 4, 5, 5, 5, 6, 6, 6, 7, 8, 9,
				9, 10, 10, 11
			};
            double[] Ji = { 0, 1, 2, 7, 10, 12, 23, 2, 6, 15, 17, 0, 2, 6, 7, 22, 26, 0, 2, 4, 16, 26, 0, 2, 4, 26, 1, 3, 26, 0, 2,
				26, 2, 26, 2, 26, 0, 1, 26
			};
            MyData = new DataCache(n, Ii, Ji);
            MyData.Name = Description + " data";
        }
        #region Auxilliary functions
        // ==================================================
        // set the temperature

        private Temperature setTemperature
        {
            set
            {
                // Recomputes only when the temperature changes. τ is the critical temperature over
                // T, so T at the critical temperature gives τ = 1.
                if (value != mfTemperature)
                {
                    mfTemperature = value;
                    mfTau = Constants.Constants.CriticalTemperature / mfTemperature;
                    mfH = Constants.Constants.GasConstH2O * mfTemperature;
                    MyData.Tau = mfTau;
                    mfTau2 = Math.Pow(mfTau, 2);
                }
            }
        }
        // set the density
        private Density setDensity
        {
            set
            {
                // Unlike the temperature setter, this always recomputes. δ goes into the cache's
                // Pi slot, which this class uses for reduced density.
                mfDensity = value;
                mfRho = mfDensity / Constants.Constants.CriticalDensity;
                MyData.Pi = mfRho;
                mfRho2 = Math.Pow(mfRho, 2);
            }
        }

        // dimensionless Helmholtz free energy
        private double HH()
        {
            // δ must be positive: Math.Log gives negative infinity at zero and NaN below it.
            return (MyData.SumBase() + (N0 * Math.Log(mfRho)));
        }
        // for pressure
        private double HH_r()
        {
            // n1/δ is the δ-derivative of n1·ln δ, and −n1/δ² in HH_rr is its second derivative.
            return (MyData.SumPi() + (N0 / mfRho));
        }
        // for isobaric heat capacity
        private double HH_rr()
        {
            return (MyData.SumPi2() - (N0 / mfRho2));
        }
        // for internal energy
        private double HH_t()
        {
            return MyData.SumTau();
        }
        // for isovolume heat capacity
        private double HH_tt()
        {
            return MyData.SumTau2();
        }
        // for isobaric heat capacity
        private double HH_rt()
        {
            return MyData.SumPiTau();
        }
        #endregion

        // basis functions
        // ==================================================
        internal Pressure Pressure(Density density, Temperature temperature)
        {
            setTemperature = temperature;
            setDensity = density;
            double hpr = HH_r();
            // p = ρ·R·T·δ·φδ.
            return mfH * mfDensity * mfRho * hpr;
        }

        internal SpecificEnthalpy InternalEnergy(Density density, Temperature temperature)
        {
            setTemperature = temperature;
            setDensity = density;
            double htr = HH_t();
            // u = R·T·τ·φτ, and since τ = Tc/T the temperature cancels, leaving R·Tc·φτ.
            return Constants.Constants.GasConstH2O * Constants.Constants.CriticalTemperature * htr;
        }

        internal SpecificEntropy Entropy(Density density, Temperature temperature)
        {
            setTemperature = temperature;
            setDensity = density;
            double h = HH();
            double htr = HH_t();
            // s = R·(τ·φτ − φ).
            return (SpecificEntropy)(Constants.Constants.GasConstH2O * ((mfTau * htr) - h));
        }

        internal SpecificEnthalpy Enthalpy(Density density, Temperature temperature)
        {
            setTemperature = temperature;
            setDensity = density;
            // h = R·T·(τ·φτ + δ·φδ).
            return mfH * ((mfTau * HH_t()) + (mfRho * HH_r()));
        }

        internal SpecificHeatCapacity IsoChoricHeatCapacity(Density density, Temperature temperature)
        {
            setTemperature = temperature;
            setDensity = density;
            // cv = −R·τ²·φττ.
            return -Constants.Constants.GasConstH2O * mfTau2 * HH_tt();
        }

        internal SpecificHeatCapacity IsoBaricHeatCapacity(Density density, Temperature temperature)
        {
            setTemperature = temperature;
            setDensity = density;
            double hpr = HH_r();
            double htt = HH_tt();
            double hpp = HH_rr();
            double hpt = HH_rt();
            // cp/R = −τ²φττ + (δφδ − δτφδτ)²/(2δφδ + δ²φδδ), and num, den and c hold those pieces.
            double num = Math.Pow(mfRho * (hpr - mfTau * hpt), 2);
            double den = (2 * mfRho * hpr) + (mfRho2 * hpp);
            double c = -(mfTau2 * htt);
            return ((num / den) + c) * Constants.Constants.GasConstH2O;
        }

        internal Velocity SpeedOfSound(Density density, Temperature temperature)
        {
            setTemperature = temperature;
            setDensity = density;
            double hpr = HH_r();
            double htt = HH_tt();
            double hpp = HH_rr();
            double hpt = HH_rt();
            // Uses the same pieces as cp but combines them as den + num/c, that is 2δφδ + δ²φδδ −
            // (δφδ − δτφδτ)²/(τ²φττ).
            double num = Math.Pow(mfRho * (hpr - mfTau * hpt), 2);
            double den = (2 * mfRho * hpr) + (mfRho2 * hpp);
            double c = -(mfTau2 * htt);
            // This yields the square of the speed of sound; the cast to Velocity takes the root.
            return (Velocity)(((num / c) + den) * mfH);
        }

        internal bool ValidateDT(Density density, Temperature temperature)
        {
            bool result = false;
            // Checks stop at the first failure. The temperature must lie within the inclusive
            // limits. Then the pressure from this region's equation must be no higher than
            // MaxPressure and no lower than the Region4 pressure at that temperature.
            if ((temperature >= MinTemperature) && (temperature <= MaxTemperature))
            {
                // This call overwrites the cached state with the candidate pair.
                Pressure p = Pressure(density, temperature);
                if (p <= MaxPressure)
                {
                    if (MyRegion4 is null)
                    {
                        // Created on first need and kept for later calls.
                        MyRegion4 = new IF97_Region4.Region4();
                    }
                    if (p >= MyRegion4.Pressure(temperature))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
        internal SpecificVolume SpecificVolume(Pressure pressure, Temperature temperature)
        {
            try
            {
                if (MyRegion3PT is null)
                    MyRegion3PT = new Region3PT();
                // SpecificVolumeFunction picks an object for this pressure and temperature, and
                // that object then evaluates the volume.
                return MyRegion3PT.SpecificVolumeFunction(pressure, temperature).SpecificVolume(pressure, temperature);
            }
            catch (Exception ex)
            {
                Exception e = ex;
                // Any failure, including one while constructing Region3PT, is rethrown as
                // GalroRiaCoreException with a resource message and the original as inner
                // exception.
                throw new GalroRiaCoreException(Resources.ErrSteamCoreException, e);
            }
        }
        internal SpecificEnthalpy EnthalpyAB(Pressure pressure)
        {
            if (MyRegion3HSabBoundary is null)
                MyRegion3HSabBoundary = new Region3ABBoundary();
            return MyRegion3HSabBoundary.Enthalpy(pressure);
        }
        internal Region3A Region3HSa()
        {
            // Each accessor builds its object on the first call and returns that same instance
            // afterward.
            if (MyRegion3HSa is null)
                MyRegion3HSa = new Region3A();
            return MyRegion3HSa;
        }
        internal Region3B Region3HSb()
        {
            if (MyRegion3HSb is null)
                MyRegion3HSb = new Region3B();
            return MyRegion3HSb;
        }
        internal Region3PT Region3PT()
        {
            if (MyRegion3PT is null)
                MyRegion3PT = new Region3PT();
            return MyRegion3PT;
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
