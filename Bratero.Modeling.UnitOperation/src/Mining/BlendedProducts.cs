/*
 * Computes a dose for a blended product from an initial dose, iron and manganese ppm, and
 * suspended solids. FinalDose scales the initial dose by separate phosphonate and polymer J
 * factors taken over the product's active fractions. It combines these with a solids demand that
 * treats dispersant polymers apart from the rest, caps the result, and adds an iron and manganese
 * term from FeMnDoseBlended. The per-active iron and manganese demands come from three ratios
 * fixed in the constructor.
 */
namespace Bratero.Modeling.UnitOperation.Mining
{
  internal class BlendedProducts
  {
    private double mPpmFe;
    private double mPpmMn;
    private double mTss;
    private double mInitialDose;
    private ProductInfo mProduct;
    private double mA;
    private double mB;
    private double mC;

    public BlendedProducts(
      double initialDose,
      double ppmFe,
      double ppmMn,
      double tss,
      ProductInfo p)
    {
      this.mPpmFe = ppmFe;
      this.mPpmMn = ppmMn;
      this.mProduct = p;
      this.mInitialDose = initialDose;
      this.mTss = tss;
      // Each active's Fe and Mn demand is the total ppm divided by 20, 5 or 4. For example, Fe+Mn
      // of 2 ppm gives 0.1, 0.4 and 0.5.
      this.mA = (ppmFe + ppmMn) / 20.0;
      this.mB = (ppmFe + ppmMn) / 5.0;
      this.mC = (ppmFe + ppmMn) / 4.0;
    }

    /// <summary>
    /// Each property below returns one of these three ratios, chosen per active.
    /// </summary>
    public double Hedp => this.mA;

    public double Papemp => this.mA;

    public double Amp => this.mA;

    public double HmdaTpaK => this.mA;

    public double Dentpp => this.mA;

    public double AmpsHsp2Na => this.mC;

    public double AmpsHsp2NH4 => this.mC;

    public double PrismHsp => this.mC;

    public double PaaNa => this.mB;

    public double PaaK => this.mB;

    public double PaaEA => this.mB;

    public double PMethA => this.mC;

    public double Pma => this.mC;

    public double MtpEAVA => this.mC;

    public double SulfonatedPAM => this.mC;

    public double PampaaNa => this.mC;

    public double PmaPAANa => this.mB;

    /// <summary>
    /// Weights each active's demand by its fraction in the product and divides by TotActives, which
    /// gives a fraction-weighted mean. AmpsHsp2NH4 is paired with the AcrylicAcid90Amps10NH4
    /// fraction.
    /// </summary>
    private double FeMnDoseBlended()
    {
      return (0.0 + this.Hedp * this.mProduct.A.Hedp + this.Papemp * this.mProduct.A.Papemp + this.Amp * this.mProduct.A.Amp + this.HmdaTpaK * this.mProduct.A.HmdaTpaK + this.Dentpp * this.mProduct.A.Dentpp + this.AmpsHsp2Na * this.mProduct.A.AmpsHsp2Na + this.AmpsHsp2NH4 * this.mProduct.A.AcrylicAcid90Amps10NH4 + this.PrismHsp * this.mProduct.A.PrismHsp + this.PaaNa * this.mProduct.A.PaaNa + this.PaaK * this.mProduct.A.PaaK + this.PaaEA * this.mProduct.A.PaaEA + this.PMethA * this.mProduct.A.PMethA + this.Pma * this.mProduct.A.Pma + this.MtpEAVA * this.mProduct.A.MtpEAVA + this.SulfonatedPAM * this.mProduct.A.SulfonatedPAM + this.PampaaNa * this.mProduct.A.PampaaNa + this.PmaPAANa * this.mProduct.A.PmaPAANa) / this.mProduct.TotActives;
    }

    public double FinalDose()
    {
      double num1 = 0.0;
      double num2 = 0.3156636438582028 * this.mInitialDose;
      double totActPhos = 0.0;
      double totActPoly = 0.0;
      double num3 = this.phopshonateJFactor(out totActPhos);
      double num4 = this.polymerJFactor(out totActPoly);
      double num5 = num2 * num3;
      double num6 = num2 * num4;
      double num7 = num5;
      double num8 = num6;
      // num9 is the phosphonate-scaled dose per unit of phosphonate active, and it serves as the
      // upper cap on num16.
      double num9 = num5 / (0.01 * totActPhos);
      double dispersantActives = this.dispersantActives();
      // The solids demand is 0.0043035 per unit of TSS, split across the polymer fractions.
      // Non-dispersant polymer is charged 1.33 times as much.
      double num11 = 0.0043035 * this.mTss * dispersantActives / totActPoly;
      double num12 = 1.33 * 0.0043035 * this.mTss * (totActPoly - dispersantActives) / totActPoly;
      double num13 = num11 + num12;
      double num14 = num8 * totActPhos / 100.0 + num7 * totActPoly / 100.0;
      double num15 = num7 * num8 + num13 * num7;
      double num16 = num15 / num14;
      // Keeps the smaller of num16 and the cap num9, then adds the Fe and Mn term.
      num1 = !(num16 > num9) ? num16 : num9;
      return num1 + this.FeMnDoseBlended();
    }

    /// <summary>
    /// Returns the fraction-weighted harmonic mean of J over the positive phosphonate actives,
    /// total/Σ(fraction/J), and passes their total out through totActPhos. With Hedp 10 at J 2 and
    /// Amp 10 at J 4, it returns 20/7.5 ≈ 2.67. With no positive phosphonate active, both sums stay
    /// 0 and the ratio is NaN.
    /// </summary>
    private double phopshonateJFactor(out double totActPhos)
    {
      double val1 = 0.0;
      double num1 = 0.0;
      if (this.mProduct.A.Amp > 0.0)
      {
        val1 += this.mProduct.A.Amp / JFactCalcite.Amp;
        num1 += this.mProduct.A.Amp;
      }
      if (this.mProduct.A.Papemp > 0.0)
      {
        val1 += this.mProduct.A.Papemp / JFactCalcite.Papemp;
        num1 += this.mProduct.A.Papemp;
      }
      if (this.mProduct.A.Hedp > 0.0)
      {
        val1 += this.mProduct.A.Hedp / JFactCalcite.Hedp;
        num1 += this.mProduct.A.Hedp;
      }
      if (this.mProduct.A.Dentpp > 0.0)
      {
        val1 += this.mProduct.A.Dentpp / JFactCalcite.Dentpp;
        num1 += this.mProduct.A.Dentpp;
      }
      if (this.mProduct.A.HmdaTpaK > 0.0)
      {
        val1 += this.mProduct.A.HmdaTpaK / JFactCalcite.HmdaTpaK;
        num1 += this.mProduct.A.HmdaTpaK;
      }
      double num2 = num1 / val1;
      totActPhos = num1;
      return num2;
    }

    /// <summary>
    /// Computes the same harmonic mean over ten polymer actives and passes their total out through
    /// totActPoly.
    /// </summary>
    private double polymerJFactor(out double totActPoly)
    {
      double val1 = 0.0;
      double num1 = 0.0;
      if (this.mProduct.A.PaaK > 0.0)
      {
        val1 += this.mProduct.A.PaaK / JFactCalcite.PaaK;
        num1 += this.mProduct.A.PaaK;
      }
      if (this.mProduct.A.PaaNa > 0.0)
      {
        val1 += this.mProduct.A.PaaNa / JFactCalcite.PaaNa;
        num1 += this.mProduct.A.PaaNa;
      }
      if (this.mProduct.A.PaaEA > 0.0)
      {
        val1 += this.mProduct.A.PaaEA / JFactCalcite.PaaEA;
        num1 += this.mProduct.A.PaaEA;
      }
      if (this.mProduct.A.PmaPAANa > 0.0)
      {
        val1 += this.mProduct.A.PmaPAANa / JFactCalcite.PmaPAANa;
        num1 += this.mProduct.A.PmaPAANa;
      }
      if (this.mProduct.A.AmpsHsp2Na > 0.0)
      {
        val1 += this.mProduct.A.AmpsHsp2Na / JFactCalcite.AmpsHsp2Na;
        num1 += this.mProduct.A.AmpsHsp2Na;
      }
      if (this.mProduct.A.AcrylicAcid90Amps10NH4 > 0.0)
      {
        val1 += this.mProduct.A.AcrylicAcid90Amps10NH4 / JFactCalcite.AcrylicAcid90Amps10NH4;
        num1 += this.mProduct.A.AcrylicAcid90Amps10NH4;
      }
      if (this.mProduct.A.PrismHsp > 0.0)
      {
        val1 += this.mProduct.A.PrismHsp / JFactCalcite.PrismHsp;
        num1 += this.mProduct.A.PrismHsp;
      }
      if (this.mProduct.A.Pma > 0.0)
      {
        val1 += this.mProduct.A.Pma / JFactCalcite.Pma;
        num1 += this.mProduct.A.Pma;
      }
      if (this.mProduct.A.MtpEAVA > 0.0)
      {
        val1 += this.mProduct.A.MtpEAVA / JFactCalcite.MtpEAVA;
        num1 += this.mProduct.A.MtpEAVA;
      }
      if (this.mProduct.A.SulfonatedPAM > 0.0)
      {
        val1 += this.mProduct.A.SulfonatedPAM / JFactCalcite.SulfonatedPAM;
        num1 += this.mProduct.A.SulfonatedPAM;
      }
      double num2 = num1 / val1;
      totActPoly = num1;
      return num2;
    }

    /// <summary>
    /// Sums the six polymer actives treated as dispersants. All six are also in polymerJFactor's
    /// set, so totActPoly minus this sum is the non-dispersant share used in FinalDose.
    /// </summary>
    private double dispersantActives()
    {
      double num = 0.0;
      if (this.mProduct.A.AmpsHsp2Na > 0.0)
        num += this.mProduct.A.AmpsHsp2Na;
      if (this.mProduct.A.AcrylicAcid90Amps10NH4 > 0.0)
        num += this.mProduct.A.AcrylicAcid90Amps10NH4;
      if (this.mProduct.A.PrismHsp > 0.0)
        num += this.mProduct.A.PrismHsp;
      if (this.mProduct.A.Pma > 0.0)
        num += this.mProduct.A.Pma;
      if (this.mProduct.A.MtpEAVA > 0.0)
        num += this.mProduct.A.MtpEAVA;
      if (this.mProduct.A.SulfonatedPAM > 0.0)
        num += this.mProduct.A.SulfonatedPAM;
      return num;
    }
  }
}
