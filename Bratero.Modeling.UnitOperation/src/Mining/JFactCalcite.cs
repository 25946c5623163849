/*
 * Supplies fixed calcite factors, one per inhibitor chemistry, as read-only static properties with
 * constant getters and no state. Several entries share a value as separate literals, so changing
 * one does not change its twin: Hedp and Teap are both 0.30325, HmdaTpaK and PaaNa 1.213, Dentpp
 * and PaaEA 1.0917, AmpsHsp2Na and PrismHsp 2.0621, PMethA and Pma 1.3343, and Papemp and PampaaNa
 * 1.4556. Every value is positive.
 */
namespace Bratero.Modeling.UnitOperation.Mining
{
    internal static class JFactCalcite
    {
        public static double Hedp
        {
            get
            {
                return 0.30325;
            }
        }

        /// <summary>
        /// 1.4556 is exactly twice Amp's 0.7278; the two are independent literals.
        /// </summary>
        public static double Papemp
        {
            get
            {
                return 1.4556;
            }
        }
        public static double Amp
        {
            get
            {
                return 0.7278;
            }
        }

        /// <summary>
        /// The same 1.213 also appears as a fixed divisor in ProductFilters.CalciteCrystalDemand,
        /// written there as its own literal.
        /// </summary>
        public static double HmdaTpaK
        {
            get
            {
                return 1.213;
            }
        }

        public static double Dentpp
        {
            get
            {
                return 1.0917;
            }
        }


        /// <summary>
        /// Pbtc and PmaPAANa have no counterpart in JFactGypsum, while JFactGypsum has Aae10aa and
        /// PampaaHydro, which this class lacks.
        /// </summary>
        public static double Pbtc
        {
            get
            {
                return 0.9704;
            }
        }

        public static double AmpsHsp2Na
        {
            get
            {
                return 2.0621;
            }
        }

        public static double AcrylicAcid90Amps10NH4
        {
            get
            {
                return 1.3464;
            }
        }

        public static double PrismHsp
        {
            get
            {
                return 2.0621;
            }
        }

        public static double PaaNa
        {
            get
            {
                return 1.213;
            }
        }

        public static double PaaK
        {
            get
            {
                return 1.17;
            }
        }

        public static double PaaEA
        {
            get
            {
                return 1.0917;
            }
        }

        public static double PMethA
        {
            get
            {
                return 1.3343;
            }
        }

        public static double Pma
        {
            get
            {
                return 1.3343;
            }
        }

        public static double MtpEAVA
        {
            get
            {
                return 1.32217;
            }
        }
        public static double SulfonatedPAM
        {
            get
            {
                return 1.8195;
            }
        }

        public static double PampaaNa
        {
            get
            {
                return 1.4556;
            }
        }
        public static double PmaPAANa
        {
            get
            {
                return 1.2;
            }
        }

        /// <summary>
        /// Static here, whereas the gypsum Teap factor is an instance property.
        /// </summary>
        public static double Teap
        {
            get
            {
                return 0.30325;
            }
        }
    }
}
