/*
 * Holds a mining product's composition and limits, and works out how much non-calcite inhibitor a
 * water needs from its iron, manganese and suspended solids. MiningProducts keeps each product's
 * actives, pH, TSS and saturation limits, plus its polymer split. NonCalciteInhibitorDemand takes
 * the water values and a ProductInfo in its constructor and precomputes three demand levels.
 * NonCalcitedose then pairs each active's demand with the product's amount of that active, scales
 * the sum by total actives and may add a TSS term.
 */
using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;
using System;

namespace Bratero.Modeling.UnitOperation.Mining
{
    /// <summary>
    /// Class defining the Mining Products
    /// </summary>
    public abstract class MiningProducts
    {
        /// <summary>
        /// Created with each instance, so A is not null unless it is replaced.
        /// </summary>
        public Actives A = new Actives();

        /// MinNo,TotActives,Ptype,isCalciteProd,IsGypsumProd,IsEmitterProd,PHLowLim,PHHigLim,TssHigLim, ReqDosage, HighSRProd, PercentOfPhosphonateActives, PercentOfPolymerActives 
        public String MinNo { get; set; }

        public Percentage TotActives { get; set; }

        public String Ptype { get; set; }

        public Boolean IsCalciteProd { get; set; }

        public Boolean IsGypsumProd { get; set; }

        public Boolean IsEmitterProd { get; set; }

        public Double PHLowLim { get; set; }

        public Double PHHigLim { get; set; }

        public Double TssHigLim { get; set; }

        public Double ReqDosage { get; set; }

        public Boolean HighSRProd { get; set; }

        public Percentage PercentOfPhosphonateActives { get; set; }

        public Percentage PercentOfPolymerActives { get; set; }

        public Percentage InhibitorPolymerActivesPercentage { get; set; }

        public Percentage DispersantPolymerActivesPercentage { get; set; }

        /// <summary>
        /// Share of inhibitor polymer in all polymer actives, for example 6% over 12% gives 0.5.
        /// When polymer actives are not above zero it returns 0.0 instead of dividing.
        /// </summary>
        public Double InhibitorPolymerPercentageOfTotalPolymer
        {
            get { return (PercentOfPolymerActives > Percentage.Zero) ? InhibitorPolymerActivesPercentage / PercentOfPolymerActives : 0.0; }
        }

        /// <summary>
        /// Same ratio for dispersant polymer, with the same zero guard.
        /// </summary>
        public Double DispersantPolymerPercentageOfTotalPolymer
        {
            get { return (PercentOfPolymerActives > Percentage.Zero) ? DispersantPolymerActivesPercentage / PercentOfPolymerActives : 0.0; }
        }

        public Double GypsumProductSRLimit { get; set; }

        public Double ProductCalciteSRLimit { get; set; }

        public Calcium CalciumUpperLimit { get; set; }

        public Temperature TemperatureUpperLimit { get; set; }

    }

    /// <summary>
    /// Class calculating the Non-Calcite Demand 
    /// </summary>
    class NonCalciteInhibitorDemand
    {
        private double mPpmFe;
        private double mPpmMn;
        private double mTss;
        private ProductInfo mProduct;
        /// <summary>
        /// Three demand levels built from combined iron and manganese; each active's demand
        /// property returns one of them.
        /// </summary>
        private Double mA;
        private Double mB;
        private Double mC;
        /// <summary>
        /// Multiplier applied to the TSS term in NonCalcitedose.
        /// </summary>
        private Double mTssScaleFactor = 0.362273;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ppmFe">Iron Value</param>
        /// <param name="ppmMn">Manganese Value</param>
        /// <param name="tss">TSS Value</param>
        /// <param name="p">Product Info object. This will have several properties of the Product Info</param>
        public NonCalciteInhibitorDemand(Double ppmFe, Double ppmMn, Double tss, ProductInfo p)
        {
            mPpmFe = ppmFe;
            mPpmMn = ppmMn;
            mProduct = p;
            // TSS is stored already scaled by 0.014345; both TSS demand methods build on this
            // scaled value.
            mTss = 0.014345 * tss;
            // Levels are the Fe plus Mn sum over 20, 5 and 4. For Fe 3 and Mn 1 the sum is 4,
            // giving mA 0.2, mB 0.8 and mC 1.0.
            mA = (ppmFe + ppmMn) / 20.0;
            mB = (ppmFe + ppmMn) / 5.0;
            mC = (ppmFe + ppmMn) / 4.0;
        }

        /// <summary>
        /// The phosphonate actives here and below all use the lowest level, mA.
        /// </summary>
        public Double Hedp
        {
            get { return mA; }
        }

        public Double Papemp
        {
            get { return mA; }
        }

        public Double Amp
        {
            get { return mA; }
        }

        public Double HmdaTpaK
        {
            get { return mA; }
        }

        public Double Dentpp
        {
            get { return mA; }
        }

        /// <summary>
        /// These actives use the highest level, mC.
        /// </summary>
        public Double AmpsHsp2Na
        {
            get { return mC; }
        }

        public Double AmpsHsp2NH4
        {
            get { return mC; }
        }

        public Double PrismHsp
        {
            get { return mC; }
        }

        /// <summary>
        /// The PAA salts and PmaPAANa use the middle level, mB.
        /// </summary>
        public Double PaaNa
        {
            get { return mB; }
        }

        public Double PaaK
        {
            get { return mB; }
        }

        public Double PaaEA
        {
            get { return mB; }
        }

        public Double PMethA
        {
            get { return mC; }
        }

        public Double Pma
        {
            get { return mC; }
        }

        public Double MtpEAVA
        {
            get { return mC; }
        }

        public Double SulfonatedPAM
        {
            get { return mC; }
        }

        public Double PampaaNa
        {
            get { return mC; }
        }

        public Double PmaPAANa
        {
            get { return mB; }
        }

        public Double sumPolymerActives
        {
            // Polymer actives of the product: the four PAA and PMethA amounts.
            get { return 0.0 + mProduct.A.PaaEA + mProduct.A.PaaK + mProduct.A.PaaNa + mProduct.A.PMethA; }
        }

        public Double sumDispersantActives
        {
            // Dispersant actives: eight amounts, including AcrylicAcid90Amps10NH4, which is
            // matched with the AmpsHsp2NH4 demand.
            get { return 0.0 + mProduct.A.Pma + mProduct.A.PmaPAANa + mProduct.A.MtpEAVA + mProduct.A.AmpsHsp2Na + mProduct.A.AcrylicAcid90Amps10NH4 + mProduct.A.SulfonatedPAM + mProduct.A.PampaaNa + mProduct.A.PrismHsp; }
        }

        public Double sumPhosphonatesActives
        {
            // Phosphonate actives: the five amounts matched with mA.
            get { return 0.0 + mProduct.A.Hedp + mProduct.A.Papemp + mProduct.A.HmdaTpaK + mProduct.A.Amp + mProduct.A.Dentpp; }
        }

        /// <summary>
        /// Calculating Polymer TSS Demand
        /// </summary>
        /// <returns>The calculated Polymer TSS Demand</returns>
        public double PolymerTSSDemand()
        {
            // Polymer TSS demand is 1.33 times the dispersant one; for TSS 100 the scaled value is
            // 1.4345, giving 1.907885.
            return 0.0 + mTss * 1.33;
        }

        /// <summary>
        /// Calculating Dispersant TSS Demand
        /// </summary>
        /// <returns>The calculated Dispersant TSS Demand</returns>
        public double DispersantTSSDemand()
        {
            return 0.0 + mTss;
        }

        /// <summary>
        /// Cslculating the NonCalcitedose Value
        /// </summary>
        /// <returns>The calculated NonCalcitedose Value</returns>
        public double NonCalcitedose()
        {
            Double TotalDoseActives = 0.0;
            Double TotalDose = 0.0;

            // Each line multiplies an active's demand level by the product's amount of that
            // active, so actives the product lacks add nothing.
            TotalDoseActives += this.Hedp * mProduct.A.Hedp;
            TotalDoseActives += this.Papemp * mProduct.A.Papemp;
            TotalDoseActives += this.Amp * mProduct.A.Amp;
            TotalDoseActives += this.HmdaTpaK * mProduct.A.HmdaTpaK;
            TotalDoseActives += this.Dentpp * mProduct.A.Dentpp;

            TotalDoseActives += this.AmpsHsp2Na * mProduct.A.AmpsHsp2Na;
            // The AmpsHsp2NH4 demand is paired with the product's AcrylicAcid90Amps10NH4 amount.
            TotalDoseActives += this.AmpsHsp2NH4 * mProduct.A.AcrylicAcid90Amps10NH4;
            TotalDoseActives += this.PrismHsp * mProduct.A.PrismHsp;
            TotalDoseActives += this.PaaNa * mProduct.A.PaaNa;
            TotalDoseActives += this.PaaK * mProduct.A.PaaK;
            TotalDoseActives += this.PaaEA * mProduct.A.PaaEA;
            TotalDoseActives += this.PMethA * mProduct.A.PMethA;
            TotalDoseActives += this.Pma * mProduct.A.Pma;
            TotalDoseActives += this.MtpEAVA * mProduct.A.MtpEAVA;

            TotalDoseActives += this.SulfonatedPAM * mProduct.A.SulfonatedPAM;
            TotalDoseActives += this.PampaaNa * mProduct.A.PampaaNa;
            TotalDoseActives += this.PmaPAANa * mProduct.A.PmaPAANa;

            // Divides by total actives in percent units; a total of zero gives infinity or NaN
            // under double division.
            TotalDoseActives /= mProduct.TotActives[Percentage.Subunit.percent];

            TotalDose += TotalDoseActives;

            // The TSS term is skipped for the two listed product types, which must match exactly,
            // including case and spacing.
            if (mProduct.GetpType != "Polymer & OrgPO4" && mProduct.GetpType != "Org PO4"
                && (this.sumDispersantActives + this.sumPolymerActives) != 0.0)
            {
                // The TSS term is each demand weighted by its actives share, times 100, over the
                // square of total dispersant plus polymer actives. With no such actives the
                // term is skipped.
                Double Numerator = (this.DispersantTSSDemand() * this.sumDispersantActives) + (this.PolymerTSSDemand() * this.sumPolymerActives);
                // Example with TSS 100 and dispersant and polymer actives both 2: 1.4345*2 plus
                // 1.907885*2 is 6.68477, then 668.477 here, then 41.78 after dividing by 16.
                Numerator *= 100;
                Numerator /= Math.Pow(this.sumDispersantActives + this.sumPolymerActives, 2);

                // Continuing the example, 41.78 times 0.362273 adds about 15.14 to the dose.
                TotalDose = TotalDose + (mTssScaleFactor * Numerator);
            }

            return TotalDose;
        }
    }
}
