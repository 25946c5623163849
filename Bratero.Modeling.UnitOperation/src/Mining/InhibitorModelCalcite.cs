/*
 * Combines a product's per-active calcite J factors from JFactCalcite into a single J factor,
 * weighting each by the active fractions in its A. CalciteDose multiplies base doses by
 * JFactorNew.
 */
namespace Bratero.Modeling.UnitOperation.Mining
{
  internal class InhibitorModelCalcite
  {
    private ProductInfo mProduct;

    public InhibitorModelCalcite(ProductInfo product) => this.mProduct = product;

    /// <summary>
    /// Returns the fraction-weighted arithmetic mean of J over 18 actives, divided by TotActives.
    /// </summary>
    public double JFactor()
    {
      return (0.0 + JFactCalcite.Hedp * this.mProduct.A.Hedp + JFactCalcite.Papemp * this.mProduct.A.Papemp + JFactCalcite.Amp * this.mProduct.A.Amp + JFactCalcite.HmdaTpaK * this.mProduct.A.HmdaTpaK + JFactCalcite.Dentpp * this.mProduct.A.Dentpp + JFactCalcite.AmpsHsp2Na * this.mProduct.A.AmpsHsp2Na + JFactCalcite.AcrylicAcid90Amps10NH4 * this.mProduct.A.AcrylicAcid90Amps10NH4 + JFactCalcite.PrismHsp * this.mProduct.A.PrismHsp + JFactCalcite.PaaEA * this.mProduct.A.PaaEA + JFactCalcite.PaaNa * this.mProduct.A.PaaNa + JFactCalcite.PaaK * this.mProduct.A.PaaK + JFactCalcite.PMethA * this.mProduct.A.PMethA + JFactCalcite.Pma * this.mProduct.A.Pma + JFactCalcite.MtpEAVA * this.mProduct.A.MtpEAVA + JFactCalcite.SulfonatedPAM * this.mProduct.A.SulfonatedPAM + JFactCalcite.PampaaNa * this.mProduct.A.PampaaNa + JFactCalcite.PmaPAANa * this.mProduct.A.PmaPAANa + JFactCalcite.Teap * this.mProduct.A.Teap) / this.mProduct.TotActives;
    }

    /// <summary>
    /// Returns the fraction-weighted harmonic mean, TotActives / Σ(fraction/J), over the same 18
    /// actives, dividing every term including those with zero fractions. Two actives at 50 each
    /// with J 1 and J 3 give 100/66.7 = 1.5, whereas JFactor gives 2.
    /// </summary>
    public double JFactorNew()
    {
      double num = 0.0 + this.mProduct.A.Hedp / JFactCalcite.Hedp + this.mProduct.A.Papemp / JFactCalcite.Papemp + this.mProduct.A.Amp / JFactCalcite.Amp + this.mProduct.A.HmdaTpaK / JFactCalcite.HmdaTpaK + this.mProduct.A.Dentpp / JFactCalcite.Dentpp + this.mProduct.A.AmpsHsp2Na / JFactCalcite.AmpsHsp2Na + this.mProduct.A.AcrylicAcid90Amps10NH4 / JFactCalcite.AcrylicAcid90Amps10NH4 + this.mProduct.A.PrismHsp / JFactCalcite.PrismHsp + this.mProduct.A.PaaEA / JFactCalcite.PaaEA + this.mProduct.A.PaaNa / JFactCalcite.PaaNa + this.mProduct.A.PaaK / JFactCalcite.PaaK + this.mProduct.A.PMethA / JFactCalcite.PMethA + this.mProduct.A.Pma / JFactCalcite.Pma + this.mProduct.A.MtpEAVA / JFactCalcite.MtpEAVA + this.mProduct.A.SulfonatedPAM / JFactCalcite.SulfonatedPAM + this.mProduct.A.PampaaNa / JFactCalcite.PampaaNa + this.mProduct.A.PmaPAANa / JFactCalcite.PmaPAANa + this.mProduct.A.Teap / JFactCalcite.Teap;
      return this.mProduct.TotActives / num;
    }
  }
}
