
namespace Bratero.Modeling.UnitOperation.Mining
{
    /// <summary>
    /// Class with basis model.
    /// </summary>
    public class BasisModelGypsum
    {
        private double mGypsumSaturationRatio;
        private double mResidenceTimeInMinutes;
        private ProductInfo mProduct = new ProductInfo();

        /// <summary>
        /// These are coefficients of a cubic surface in residence time (minutes) and gypsum
        /// saturation ratio. ZERO_ADJUSTMENT is its constant term.
        /// </summary>
        private const double COEFFICIENT_1 = 0.13047923395105;
        private const double COEFFICIENT_2 = 4.4085365758509;
        private const double COEFFICIENT_3 = -0.0369874107385510;
        private const double COEFFICIENT_4 = -0.0016007633858537;
        private const double COEFFICIENT_5 = -1.0782715073709;
        private const double COEFFICIENT_6 = -0.00011717446515787;
        private const double COEFFICIENT_7 = 0.0088698536846361;
        private const double COEFFICIENT_8 = 0.000014794218075373;
        private const double COEFFICIENT_9 = 0.11519153959793;
        private const double THIRTY = 30.0;
        private const double VALIDATION_VALUE = 3.4;
        private const double ZERO_ADJUSTMENT = -3.546115141342130;

        /// <summary>
        /// Constructor of BasisModelGypsum.
        /// </summary>
        public BasisModelGypsum(double saturationRatio, double mResidenceTimeInMinutesSeconds, ProductInfo product)
        {
            this.mGypsumSaturationRatio = saturationRatio;
            // The input is in seconds and is converted here to minutes; every threshold below
            // compares against minutes.
            this.mResidenceTimeInMinutes = mResidenceTimeInMinutesSeconds / 60;
            this.mProduct = product;
        }

        /// <summary>
        /// Gypsum saturation-ratio limit of the product (its base limit plus GypsumPTPDiff); the
        /// basis model applies below it.
        /// </summary>
        public double satLimLRF { get { return mProduct.GypsumProductSRLimit; } }

        /// <summary>
        /// Method to return the value gypsum from the basis model.
        /// </summary>
        public double GetGypsimBasisModel()
        {
            // Up to 30 minutes, the full time-dependent surface is used. Beyond that, the time
            // terms are frozen at 30 minutes and a correction factor is applied.
            if (mResidenceTimeInMinutes <= THIRTY)
            {
                return GetResidenceTimeInMinutesLessThanEqualToSixty(mGypsumSaturationRatio);
            }
            else
            {
                // At saturation ratios above 3.4, the correction is clamped at its 3.4 value while
                // the base ratio still follows the actual saturation ratio.
                if (mGypsumSaturationRatio <= VALIDATION_VALUE)
                {
                    return GetDosageForSaturationRatioLess(mGypsumSaturationRatio);
                }
                return GetDosageForSaturationRatioGreater(mGypsumSaturationRatio);
            }
        }

        /// <summary>
        /// Private method to get the value for a residence time of at most thirty minutes.
        /// </summary>
        private double GetResidenceTimeInMinutesLessThanEqualToSixty(double saturationRatio)
        {
            return ZERO_ADJUSTMENT + COEFFICIENT_1 * this.mResidenceTimeInMinutes + COEFFICIENT_2 * saturationRatio + COEFFICIENT_3 * this.mResidenceTimeInMinutes * saturationRatio +
                COEFFICIENT_4 * (System.Math.Pow(this.mResidenceTimeInMinutes, 2.0)) + COEFFICIENT_5 * (System.Math.Pow(saturationRatio, 2.0)) + COEFFICIENT_6 * System.Math.Pow(this.mResidenceTimeInMinutes, 2.0) * saturationRatio +
                COEFFICIENT_7 * this.mResidenceTimeInMinutes * (System.Math.Pow(saturationRatio, 2.0)) + COEFFICIENT_8 * (System.Math.Pow(this.mResidenceTimeInMinutes, 3.0)) + COEFFICIENT_9 * (System.Math.Pow(saturationRatio, 3.0));
        }
        /// <summary>
        /// Private method to get the basic ratio.
        /// </summary>
        /// <param name="saturationRatio"></param>
        /// <returns>Returns double</returns>
        private double GetBaseGypsmumRatio(double saturationRatio)
        {
            // This is the same cubic form with the residence time fixed at 30 minutes. Some terms
            // use constants that are already pre-multiplied by 30 instead of the named
            // coefficients.
            return 0.368261877189370 + COEFFICIENT_2 * saturationRatio + -1.1096223221565300 * saturationRatio + COEFFICIENT_4 * (System.Math.Pow(THIRTY, 2.0)) + COEFFICIENT_5 * (System.Math.Pow(saturationRatio, 2.0)) + COEFFICIENT_6 * System.Math.Pow(THIRTY, 2.0) * saturationRatio +
                0.26609561053908300 * (System.Math.Pow(saturationRatio, 2.0)) + COEFFICIENT_8 * (System.Math.Pow(THIRTY, 3.0)) + COEFFICIENT_9 * (System.Math.Pow(saturationRatio, 3.0));
        }

        /// <summary>
        /// Private method to get the dosage less the 3.4.
        /// </summary>
        private double GetDosageForSaturationRatioLess(double saturationRatio)
        {
            return GetCorrectionValue(saturationRatio) * GetBaseGypsmumRatio(saturationRatio);
        }

        /// <summary>
        /// Private method to get the correctional value for gypsum.
        /// </summary>
        private double GetCorrectionValue(double gypsumLimit)
        {
            // The saturation ratio is rescaled so that 1 maps to 0 and 3.4 maps to 275. Residence
            // time is rescaled as hours + 0.5, so 60 minutes gives 1.5.
            return 0.754201 - 0.000995 * ((gypsumLimit - 1) / 2.4 * 275) + 0.347241 * ((this.mResidenceTimeInMinutes / 60) + 0.5) +
                -0.000195 * ((gypsumLimit - 1) / 2.4 * 275) * ((this.mResidenceTimeInMinutes / 60) + 0.5) + 0.00000310743 * ((gypsumLimit - 1) / 2.4 * 275) * ((gypsumLimit - 1) / 2.4 * 275) + -0.008039 * ((this.mResidenceTimeInMinutes / 60 + 0.5) * (this.mResidenceTimeInMinutes / 60 + 0.5));
        }

        /// <summary>
        /// Method to get the dosage for greater the 3.4.
        /// </summary>
        private double GetDosageForSaturationRatioGreater(double saturationRatio)
        {
            return GetCorrectionValue(VALIDATION_VALUE) * GetBaseGypsmumRatio(saturationRatio);
        }
    }
}
