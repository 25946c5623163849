/*
 * Supplies fixed gypsum factors per inhibitor chemistry for InhibitorModelGypsum, mostly as static
 * constant getters. Teap is the single instance property, so reading it needs an object built from
 * a saturation ratio; its getter returns 1.0 and reads no field. Five entries are 0.0 (PMethA,
 * SulfonatedPAM, Aae10aa, PampaaHydro, Hedp). In the arithmetic blend these reduce that
 * component's share to nothing, and none of them can serve as a divisor in the harmonic blend.
 */
namespace Bratero.Modeling.UnitOperation.Mining
{
    internal class JFactGypsum
    {
        private double mSR;

        public JFactGypsum(double sr)
        {
            mSR = sr;
        }

        public static double PaaNa
        {
            get
            {
                return 1.0;
            }
        }

        /// <summary>
        /// Forwards to PaaNa, so the two factors stay equal whenever PaaNa changes.
        /// </summary>
        public static double PaaK
        {
            get
            {
                return PaaNa;
            }
        }

        public static double PaaEA
        {
            get
            {
                return 0.9;
            }
        }

        public static double PMethA
        {
            get
            {

                return 0.0;

            }
        }

        public static double Pma
        {
            get
            {
                return 3.8;
            }
        }

        public static double PrismHsp
        {
            get
            {
                return 3.5;
            }
        }

        public static double SulfonatedPAM
        {
            get
            {
                return 0.0;
            }
        }

        public static double AmpsHsp2Na
        {
            get
            {
                return 3.5;
            }
        }

        public static double AcrylicAcid90Amps10NH4
        {
            get
            {
                return 1.3929;
            }
        }

        public static double Aae10aa
        {
            get
            {
                return 0.0;

            }
        }

        public static double PampaaHydro
        {
            get
            {
                return 0.0;

            }
        }

        public static double PampaaNa
        {
            get
            {
                return 1.2;
            }
        }

        public static double MtpEAVA
        {
            get
            {
                return 1.09;
            }
        }

        public static double Papemp
        {
            get
            {
                return 0.5;
            }
        }

        public static double Amp
        {
            get
            {
                return 4.0;
            }
        }

        /// <summary>
        /// Unlike every other factor here, this is an instance member; callers must construct the
        /// class to read it.
        /// </summary>
        public double Teap
        {
            get
            {
                return 1.0;
            }
        }

        public static double HmdaTpaK
        {
            get
            {
                return 1.1;
            }
        }

        public static double Dentpp
        {
            get
            {
                return 0.90;
            }
        }

        public static double Hedp
        {
            get
            {
                return 0.0;
            }
        }
    }
}
