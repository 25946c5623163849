using Velrirel.Numerics.SI;
using System;

namespace Bratero.Modeling.UnitOperation.Mining
{
    /// <summary>
    /// PolymerPhosphonateBlends is used to represent PhosphoPoly products in Mining.
    /// It keeps the product it was created with in the attribute named mProduct.
    /// </summary>
    public class PolymerPhosphonateBlends
    {
        /// <summary>
        /// mProduct is used to keep the phosphpoly product associated with it. Poly/HEDP or DTPMP.
        /// </summary>
        private ProductInfo mProduct { get; set; }
        /// <summary>
        /// Since the inhibitor is limiting here in phospho poly blends, thus ptp is need to find dose at blok calcite before
        /// starting the solution.
        /// </summary>
        private double mPTPadjustedBasisInhibitorDoseCalcite;
        /// <summary>
        /// Product J factors for both the malleable and inhibitors are worked on gypsum dose.
        /// </summary>  
        private double mBaseDoseGypsum;
        /// <summary>
        /// For the TSS in PPM value
        /// </summary>
        private double mTSSInPpm;
                
        /// <summary>
        /// COEFFICIENT_3 is multiplied by the TSS ppm to give a polymer demand per unit of TSS.
        /// COEFFICIENT_2 scales only the inhibitor-polymer share of that demand, and COEFFICIENT_1
        /// weights the whole TSS term in the blended dose.
        /// </summary>
        private const double COEFFICIENT_1 = 0.3;
        private const double COEFFICIENT_2 = 1.33;
        private const double COEFFICIENT_3 = 0.014345;

        #region "Constructors"
        /// <summary>
        /// Methond to create PolymerPhosphonateBlends. Depending on the phospho poly type, suitable values will be used.
        /// </summary>
        /// <param name="product"> Product info</param>
        /// <param name="PTPadjustedBasisInhibitorDoseCalcite">Phosp Tran. Point calcite</param>
        /// <param name="baseDoseGypsum">Base dose for gypsum</param>
        /// <param name="TSSINppm">Tss in ppm value</param>
        public PolymerPhosphonateBlends(ProductInfo product, double PTPadjustedBasisInhibitorDoseCalcite, double baseDoseGypsum, double TSSINppm)
        {
            // No null check is made on the product. Every dose method reads its J factors and
            // actives percentages, so a null product only fails on the first call.
            mProduct = product;
            mPTPadjustedBasisInhibitorDoseCalcite = PTPadjustedBasisInhibitorDoseCalcite;
            mBaseDoseGypsum = baseDoseGypsum;
            mTSSInPpm = TSSINppm;
        }
        #endregion

        #region "Public Methods"

        /// <summary>
        /// Return the min value of max dosing for calcite.
        /// </summary>
        /// <returns>Double</returns>
        public double GetDosageForCalcite()
        {
            // The product dose is the lower of the phosphonate-alone dose and the TSS-blended
            // dose. If the blend would need more than phosphonate alone, the phosphonate figure
            // caps it.
            double phosphonateAloneProductDose = GetPhosphonateAloneProductDoseCalcite();
            double tSSImpactedProdosage = GetTSSImpactedProductDosageForCalcite();

            // If either value is NaN, the comparison is false and the phosphonate-alone value is
            // returned. Math.Min would return NaN instead.
            return tSSImpactedProdosage < phosphonateAloneProductDose ? tSSImpactedProdosage : phosphonateAloneProductDose;
        }

        /// <summary>
        /// Return the min value of max dosing for Gypsum.
        /// </summary>
        /// <returns>Double</returns>
        public double GetDosageForGypsum()
        {
            double phosphonateAloneProductDose = GetPhosphonateAloneProductDoseGypsum();
            double tSSImpactedProdosage = GetTSSImpactedProductDosageForGypsum();

            return tSSImpactedProdosage < phosphonateAloneProductDose ? tSSImpactedProdosage : phosphonateAloneProductDose;
        }
        /// <summary>
        /// Method to get the phosporous-polymer produt dosage for both calcite and gypsum.
        /// Min value of phosphosphonate produt alone dose and TSS impcated dose for calcite and gypsum
        /// Gypsum requireddose which is a gypsum minimum dose, is substracted from the calcite dosage
        /// plus Min value of phosphosphonate produt alone dose and TSS impcated dose for calcite and gypsum
        /// as calcite products contains the gypsum prodcut also. 
        /// </summary>
        /// <param name="gypsumRequiredDose"></param>
        /// <returns>Returns dose for phospho poly product for both calcite and gypsum</returns>
        public double GetPhosphoPolyDosageForCalciteAndGypsum(double gypsumRequiredDose)
        {
            // Each of these is the margin of its capped product dose over a baseline, and the
            // larger margin chooses the branch. The calcite baseline is PTP dose × CalciteJFactor
            // / total actives; the gypsum baseline is the caller's gypsumRequiredDose.
            double calciteDosage = GetCalciteDosage();
            double gypsumDosage = GetGypsumDosage(gypsumRequiredDose);
            if (calciteDosage > gypsumDosage)
            {
                // The calcite margin is larger, so the calcite-capped dose is used and the gypsum
                // requirement is added on top.
                return Math.Min(GetPhosphonateAloneProductDoseCalcite(), GetTSSImpactedProductDosageForCalcite()) + gypsumRequiredDose;
            }
            else
            {
                // The gypsum margin is larger or equal, so the gypsum-capped dose is used and the
                // calcite baseline is added back. If total actives are zero, this division yields
                // Infinity or NaN.
                return Math.Min(GetPhosphonateAloneProductDoseGypsum(), GetTSSImpactedProductDosageForGypsum()) + (mPTPadjustedBasisInhibitorDoseCalcite * mProduct.CalciteJFactor) / (mProduct.TotActives[Percentage.Subunit.ratio]);
            }
        }

        /// <summary>
        /// For calcite demand, polymerProductDemand is only consdered for Phosphonate and Polymer.
        /// Polymer product is a TSS based product there is increased calcuim dependancy.
        /// </summary>
        /// <param name="polymerProductDemand"></param>
        /// <returns></returns>
        public double GetPhosphoPolyDosageForCalcite(double polymerProductDemand)
        {
            // Only PhosphateAndPoly products get the capped calcite dose. Other classes take the
            // calcite baseline plus the caller's polymer demand instead.
            if (mProduct.ProductClass == MiningProductType.PhosphateAndPoly)
            {
                return Math.Min(GetPhosphonateAloneProductDoseCalcite(), GetTSSImpactedProductDosageForCalcite());
            }
            else
            {
                return (mPTPadjustedBasisInhibitorDoseCalcite * mProduct.CalciteJFactor) / (mProduct.TotActives[Percentage.Subunit.ratio]) + polymerProductDemand;
            }
        }
        /// <summary>
        /// Min value of phosphosphonate produt alone dose and TSS impcated dose for calcite
        /// this method used when Both Polymer and Calcite products are required and compared 
        /// to each other for which has higher product demand.
        /// this is poymer product use case in which Phosphate is limiting factor.
        /// </summary>
        /// <returns></returns>
        public double GetCalcitePhosPolymerProductDoseWTSSDemand()
        {
            return Math.Min(GetPhosphonateAloneProductDoseCalcite(), GetTSSImpactedProductDosageForCalcite());
        }

        /// <summary>
        /// Min value of phosphosphonate produt alone dose and TSS impcated dose for gypsum, 
        /// this method used when Both Polymer and Calcite products are required and compared 
        /// to each other for which has higher product demand.
        /// this is poymer product use case in which in which Phosphate is limiting factor.
        /// </summary>
        /// <returns></returns>
        public double GetGypsumPhosPolymerProductDoseWTSSDemand()
        {
            return Math.Min(GetPhosphonateAloneProductDoseGypsum(), GetTSSImpactedProductDosageForGypsum());
        }

        /// <summary>
        /// To get PolyDosage which uses considration of TSS in the equation as we have polymer percentages on TSS in the product.
        /// This method is used for phosponate and poly product in which Polymer do not contribute to calcium added to water.
        /// Hence GypsumRequiredDose that carries the gypsum demand needs to be added to calulate the polymer dosage as well.
        /// This method is not used for Poly and Polymer in which Poly will contribute to calcium added to water and be limiting factor that why it does not need gypsum required dose.
        /// </summary>
        /// <param name="gypsumRequiredDose"></param>
        /// <param name="polymerProductTSSDemand"></param>
        /// <returns>Returns Polymer product dosage.</returns>
        public double GetPolyDosage(double gypsumRequiredDose, double polymerProductTSSDemand)
        {
            //For the phosphate and Poly product polymer do dont contribute to calcium hardness, Hence we need to add gypsumRequiredDose that has carry the gypsum demand as well.
            if (mProduct.ProductClass == MiningProductType.PhosphateAndPoly)
            {
                // PhosphateAndPoly adds both the gypsum requirement and the polymer TSS demand on
                // top of the calcite baseline. The other classes add only the gypsum requirement.
                return (mPTPadjustedBasisInhibitorDoseCalcite * mProduct.CalciteJFactor) / (mProduct.TotActives[Percentage.Subunit.ratio]) + gypsumRequiredDose + polymerProductTSSDemand;
            }

            return (mPTPadjustedBasisInhibitorDoseCalcite * mProduct.CalciteJFactor) / (mProduct.TotActives[Percentage.Subunit.ratio]) + gypsumRequiredDose;
        }

        /// <summary>
        /// Method to get the gypsum alone product dosage. 
        /// </summary>
        /// <returns></returns>
        public double GetGypsumAloneTSSDosage()
        {
            return Math.Min(GetPhosphonateAloneProductDoseGypsum(), GetTSSImpactedProductDosageForGypsum());
        }

        /// <summary>
        /// Method to get the polymer product TSS demand. 
        /// </summary>
        /// <returns></returns>
        public double PolymerProductTSSDemand()
        {
            // TSS demand exists only for PhosphateAndPoly. Any other class returns 0, so adding it
            // changes nothing for those classes.
            if (mProduct.ProductClass == MiningProductType.PhosphateAndPoly)
            {
                // For example, with TSS 100 ppm the per-TSS demand is 0.014345 × 100 = 1.4345.
                // This is weighted by inhibitor share × 1.33 plus dispersant share, then divided
                // by the polymer actives fraction.
                return ((COEFFICIENT_3 * mTSSInPpm) * COEFFICIENT_2 * mProduct.InhibitorPolymerPercentageOfTotalPolymer +
                    (COEFFICIENT_3 * mTSSInPpm) * mProduct.DispersantPolymerPercentageOfTotalPolymer) / mProduct.PercentOfPolymerActives[Percentage.Subunit.ratio];
            }
            return 0.0;
        }
        #endregion

        #region "Private Methods"

        /// <summary>
        /// Get the dosage 100% actives calcite no  TSS
        /// </summary>
        private double GetPhosphonateAloneDose100PercAndActiveNoTSSForCalcite()
        {
            // This is the dose at 100% actives with no TSS: the PTP-adjusted calcite basis times
            // the phosphonate J factor. The gypsum variants below use mBaseDoseGypsum instead of
            // the calcite basis.
            return this.mPTPadjustedBasisInhibitorDoseCalcite * this.mProduct.PhosphonateJFactor;
        }

        /// <summary>
        /// Get the polymer plone dose 100%. 
        /// </summary>
        private double GetPolymerAloneDose100PercentActivesNoTSSForCalcite()
        {
            return this.mPTPadjustedBasisInhibitorDoseCalcite * this.mProduct.PolymerJFactor;
        }
        /// <summary>
        /// Get the gypsum dosage 100% actives no TSS.
        /// </summary>
        private double GetPhosphonateAloneDose100PercAndActiveNoTSSForGypsum()
        {
            return this.mBaseDoseGypsum * this.mProduct.PhosphonateGypsumJFactor;
        }

        /// <summary>
        /// Get the polymer plone dose 100%. 
        /// </summary>
        private double GetPolymerAloneDose100PercentActivesNoTSSForGypsum()
        {
            return this.mBaseDoseGypsum * this.mProduct.PolymerGypsumJFactor;
        }
        
        private double GetPhosphonateAloneProductDoseCalcite()
        {
            // Dividing by the phosphonate actives fraction converts the active dose into a product
            // dose, so 0.5 actives doubles it. A zero fraction gives Infinity.
            return GetPhosphonateAloneDose100PercAndActiveNoTSSForCalcite() / mProduct.PercentOfPhosphonateActives[Percentage.Subunit.ratio];
        }

        private double GetPhosphonateAloneProductDoseGypsum()
        {
            return GetPhosphonateAloneDose100PercAndActiveNoTSSForGypsum() / mProduct.PercentOfPhosphonateActives[Percentage.Subunit.ratio];
        }

        private double GetCalciteDosage()
        {
            // Calcite margin: the capped calcite dose minus the calcite baseline. A negative
            // result means the baseline exceeds the capped dose.
            return Math.Min(GetPhosphonateAloneProductDoseCalcite(), GetTSSImpactedProductDosageForCalcite()) - (mPTPadjustedBasisInhibitorDoseCalcite * mProduct.CalciteJFactor) / (mProduct.TotActives[Percentage.Subunit.ratio]);
        }

        private double GetGypsumDosage(double gypsumRequiredDose)
        {
            return Math.Min(GetPhosphonateAloneProductDoseGypsum(), GetTSSImpactedProductDosageForGypsum()) - gypsumRequiredDose;
        }

        /// <summary>
        /// This combines the phosphonate dose P and the polymer dose Q as (P·Q + TSS term) /
        /// (phosActives·Q + P·polyActives). It behaves like a harmonic-style mix of the two, so it
        /// never exceeds either single-component product dose when TSS is 0.
        /// </summary>
        private double GetTSSImpactedProductDosage(double phosphonateAloneDose100PercentActivesAndNoTSS, double polymerAloneDose100PercentActivesNoTSS)
        {
            double dosage = phosphonateAloneDose100PercentActivesAndNoTSS * polymerAloneDose100PercentActivesNoTSS;

            // The TSS term scales with P. The percentage ratios here are taken from the Percentage
            // objects directly, not through the Fraction subunit used elsewhere.
            double polymerImpactByTssDosage =
                COEFFICIENT_1 *
                    (

                            (COEFFICIENT_3 * mTSSInPpm) * mProduct.DispersantPolymerActivesPercentage / mProduct.PercentOfPolymerActives +
                            (COEFFICIENT_3 * mTSSInPpm) * COEFFICIENT_2 * mProduct.InhibitorPolymerActivesPercentage / mProduct.PercentOfPolymerActives
                    )
            * phosphonateAloneDose100PercentActivesAndNoTSS;
            // If both single doses are zero, the denominator is zero and the result is NaN.
            var result = (dosage + polymerImpactByTssDosage) / (mProduct.PercentOfPhosphonateActives[Percentage.Subunit.ratio] * polymerAloneDose100PercentActivesNoTSS +
                phosphonateAloneDose100PercentActivesAndNoTSS * mProduct.PercentOfPolymerActives[Percentage.Subunit.ratio]);

            return result;
        }
        private double GetTSSImpactedProductDosageForCalcite()
        {
            double phosphonateAloneDose100PercentActivesAndNoTSS = GetPhosphonateAloneDose100PercAndActiveNoTSSForCalcite();
            double polymerAloneDose100PercentActivesNoTSS = GetPolymerAloneDose100PercentActivesNoTSSForCalcite();

            return GetTSSImpactedProductDosage(phosphonateAloneDose100PercentActivesAndNoTSS, polymerAloneDose100PercentActivesNoTSS);
        }

        private double GetTSSImpactedProductDosageForGypsum()
        {
            double phosphonateAloneDose100PercentActivesAndNoTSS = GetPhosphonateAloneDose100PercAndActiveNoTSSForGypsum();
            double polymerAloneDose100PercentActivesNoTSS = GetPolymerAloneDose100PercentActivesNoTSSForGypsum();

            return GetTSSImpactedProductDosage(phosphonateAloneDose100PercentActivesAndNoTSS, polymerAloneDose100PercentActivesNoTSS);
        }

        #endregion
    }
}
