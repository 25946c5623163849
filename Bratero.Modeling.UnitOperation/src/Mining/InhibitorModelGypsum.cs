/*
 * Combines the per-chemistry gypsum factors from JFactGypsum into one factor for a product,
 * weighting each factor by the product's amount of that active component (mProduct.A) and dividing
 * by its total actives. Two blends are offered, an arithmetic mean and a weighted harmonic mean.
 * The saturation ratio given to the constructor is only handed on to JFactGypsum, whose instance
 * is needed for the Teap factor.
 */
namespace Bratero.Modeling.UnitOperation.Mining
{
    internal class InhibitorModelGypsum
    {
        private ProductInfo mProduct = null;
        private double mSR;

        public InhibitorModelGypsum(double sr, ProductInfo product)
        {
            this.mSR = sr;
            this.mProduct = product;
        }

        /// <summary>
        /// Weighted arithmetic mean: each static factor times the product's amount, summed and
        /// divided by TotActives. With Amp 2, PaaNa 2 and TotActives 4 this gives (4.0*2 + 1.0*2)/4
        /// = 2.5. A TotActives of zero yields infinity or NaN.
        /// </summary>
        public double GetJFactor()
        {
            double jf = 0.0;

            // Teap is an instance property, so an object built from mSR is needed just to read it.
            JFactGypsum jfact = new JFactGypsum(mSR);

            jf = (
                (JFactGypsum.Aae10aa * mProduct.A.Aae10aa) +
                (JFactGypsum.Amp * mProduct.A.Amp) +
                (JFactGypsum.AmpsHsp2Na * mProduct.A.AmpsHsp2Na) +
                (JFactGypsum.AcrylicAcid90Amps10NH4 * mProduct.A.AcrylicAcid90Amps10NH4) +
                (JFactGypsum.Dentpp * mProduct.A.Dentpp) +
                (JFactGypsum.Hedp * mProduct.A.Dentpp) +
                (JFactGypsum.HmdaTpaK * mProduct.A.HmdaTpaK) +
                (JFactGypsum.MtpEAVA * mProduct.A.MtpEAVA) +
                (JFactGypsum.PaaEA * mProduct.A.PaaEA) +
                (JFactGypsum.PaaK * mProduct.A.PaaK) +
                (JFactGypsum.PaaNa * mProduct.A.PaaNa) +
                (JFactGypsum.PampaaHydro * mProduct.A.PampaaHydro) +
                (JFactGypsum.PampaaNa * mProduct.A.PampaaNa) +
                (JFactGypsum.Papemp * mProduct.A.Papemp) +
                (JFactGypsum.Pma * mProduct.A.Pma) +
                (JFactGypsum.PMethA * mProduct.A.PMethA) +
                (JFactGypsum.PrismHsp * mProduct.A.PrismHsp) +
                (JFactGypsum.SulfonatedPAM * mProduct.A.SulfonatedPAM) +
                (jfact.Teap * mProduct.A.Teap)
                ) / mProduct.TotActives;

            return jf;
        }
        /// <summary>
        /// Weighted harmonic mean, TotActives / sum(amount / factor), which leans toward the lower
        /// factors; the same product gives 4 / (2/4.0 + 2/1.0) = 1.6. Every divisor used here is
        /// nonzero in JFactGypsum, and adding a component whose factor is 0.0 would divide by zero.
        /// </summary>
        public double JFactorNew()
        {
            double jfinverse = 0;
            JFactGypsum jfGypsum = new JFactGypsum(mSR);
            jfinverse += mProduct.A.Papemp / JFactGypsum.Papemp;
            jfinverse += mProduct.A.Amp / JFactGypsum.Amp;
            jfinverse += mProduct.A.HmdaTpaK / JFactGypsum.HmdaTpaK;
            jfinverse += mProduct.A.Dentpp / JFactGypsum.Dentpp;
            jfinverse += mProduct.A.AmpsHsp2Na / JFactGypsum.AmpsHsp2Na;
            jfinverse += mProduct.A.AcrylicAcid90Amps10NH4 / JFactGypsum.AcrylicAcid90Amps10NH4;
            jfinverse += mProduct.A.PrismHsp / JFactGypsum.PrismHsp;
            jfinverse += mProduct.A.PaaEA / JFactGypsum.PaaEA;
            jfinverse += mProduct.A.PaaNa / JFactGypsum.PaaNa;
            jfinverse += mProduct.A.PaaK / JFactGypsum.PaaK;
            jfinverse += mProduct.A.Pma / JFactGypsum.Pma;
            jfinverse += mProduct.A.MtpEAVA / JFactGypsum.MtpEAVA;
            jfinverse += mProduct.A.PampaaNa / JFactGypsum.PampaaNa;
            jfinverse += mProduct.A.Teap / jfGypsum.Teap;


            jfinverse = mProduct.TotActives / jfinverse;

            return jfinverse;
        }
    }
}
