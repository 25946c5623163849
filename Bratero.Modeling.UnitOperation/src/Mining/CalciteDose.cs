/*
 * Computes calcite inhibitor doses for the products in Portfolio at one saturation ratio,
 * residence time, and Fe, Mn and TSS level. For each candidate product, ModifyBaseDose calls
 * BasisModelCalcite with a product-adjusted SR and tau to get a base dose. That dose is multiplied
 * by the product's J factor, scaled to its actives percent, raised by NonCalciteInhibitorDemand
 * for most product types, and multiplied by SafetyFactor. The public methods differ in which
 * products they admit and whether they return a name-to-dose map or ProductInfo objects with
 * ReqDosage set. While ModifyBaseDose runs, mTAU holds a corrected value.
 */
using System;
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.Mining
{
  internal class CalciteDose
  {
    /// <summary>
    /// This factor multiplies every dose the class produces.
    /// </summary>
    private static double SafetyFactor = 2.76;
    private double mPPMFe;
    private double mPPMMn;
    private double mTSS;
    private double mSR;
    private double mTAU;
    /// <summary>
    /// This is the floor for ReqDosage in the list methods, and DosageXL returns its values without
    /// it.
    /// </summary>
    private double minimumDose = 0.1;

    public CalciteDose(double sr, double tau, double ppmFe, double ppmMn, double tss)
    {
      this.mSR = sr;
      this.mTAU = tau;
      this.mPPMFe = ppmFe;
      this.mPPMMn = ppmMn;
      this.mTSS = tss;
    }

    public Dictionary<string, double> DosageXL()
    {
      Dictionary<string, double> dictionary1 = new Dictionary<string, double>();
      double satLimit = this.GetSatLimit();
      foreach (KeyValuePair<string, ProductInfo> product in Portfolio.GetProducts())
      {
        string key = product.Key;
        ProductInfo productInfo = product.Value;
        // A product qualifies when SR is below 95% of the saturation limit shifted by its
        // CalcitePTPDiff. At tau 720 or more the limit is 270, so with a diff of 10, SR must be
        // under 266. Polymer & OrgPO4 products are excluded here.
        if ((0.95 * (satLimit + productInfo.CalcitePTPDiff) > this.mSR && productInfo.IsCalciteProd) && !(productInfo.GetpType == "Polymer & OrgPO4"))
        {
          double num1 = new InhibitorModelCalcite(productInfo).JFactorNew();
          double num2 = this.ModifyBaseDose(productInfo) * num1 * 100.0 / productInfo.GetTotActPercent;
          NonCalciteInhibitorDemand inhibitorDemand = new NonCalciteInhibitorDemand(this.mPPMFe, this.mPPMMn, this.mTSS, productInfo);
          // Adds NonCalciteInhibitorDemand's dose, which is built from Fe, Mn and TSS, to the
          // calcite part.
          double num3 = num2 + inhibitorDemand.NonCalcitedose();
          dictionary1[key] = CalciteDose.SafetyFactor * num3;
        }
      }
      return dictionary1;
    }

    public List<ProductInfo> DosageProduct()
    {
      List<ProductInfo> productInfoList = new List<ProductInfo>();
      double satLimit = this.GetSatLimit();
      foreach (KeyValuePair<string, ProductInfo> product in Portfolio.GetProducts())
      {
        ProductInfo productInfo = product.Value;
        if ((0.95 * (satLimit + productInfo.CalcitePTPDiff) > this.mSR && productInfo.IsCalciteProd))
        {
          // Polymer & OrgPO4 products are admitted here but get no non-calcite demand term.
          if (!(productInfo.GetpType == "Polymer & OrgPO4"))
          {
            double num1 = new InhibitorModelCalcite(productInfo).JFactorNew();
            double num2 = this.ModifyBaseDose(productInfo) * num1 * 100.0 / productInfo.GetTotActPercent;
            NonCalciteInhibitorDemand inhibitorDemand = new NonCalciteInhibitorDemand(this.mPPMFe, this.mPPMMn, this.mTSS, productInfo);
            double num3 = num2 + inhibitorDemand.NonCalcitedose();
            productInfo.ReqDosage = CalciteDose.SafetyFactor * num3;
            if (productInfo.ReqDosage < this.minimumDose)
              productInfo.ReqDosage = this.minimumDose;
            productInfoList.Add(productInfo);
          }
          else
          {
            double num1 = new InhibitorModelCalcite(productInfo).JFactorNew() * this.ModifyBaseDose(productInfo) * 100.0 / productInfo.GetTotActPercent;
            productInfo.ReqDosage = CalciteDose.SafetyFactor * num1;
            if (productInfo.ReqDosage < this.minimumDose)
              productInfo.ReqDosage = this.minimumDose;
            productInfoList.Add(productInfo);
          }
        }
      }
      foreach (ProductInfo productInfo in productInfoList)
      {
        // 3DT138 is recomputed with Product3DT138Dose in place of ModifyBaseDose, which replaces
        // the value set in the first loop.
        if (productInfo.ProductName == "3DT138")
        {
          productInfo.ReqDosage = 0.0;
          double num = new Product3DT138Dose(this.mSR, this.mTAU).Doasge();
          double num1 = new InhibitorModelCalcite(productInfo).JFactorNew() * num * 100.0 / productInfo.GetTotActPercent;
          NonCalciteInhibitorDemand inhibitorDemand = new NonCalciteInhibitorDemand(this.mPPMFe, this.mPPMMn, this.mTSS, productInfo);
          double num2 = num1 + inhibitorDemand.NonCalcitedose();
          productInfo.ReqDosage = CalciteDose.SafetyFactor * num2;
          if (productInfo.ReqDosage < this.minimumDose)
            productInfo.ReqDosage = this.minimumDose;
        }
      }
      // When no product meets the saturation limit, the method falls back to the high-SR products.
      if (productInfoList.Count == 0)
      {
        foreach (ProductInfo productInfo in this.DosageHighSRProds())
          productInfoList.Add(productInfo);
      }
      return productInfoList;
    }

    public List<ProductInfo> DosageHighSRProds()
    {
      List<ProductInfo> productInfoList = new List<ProductInfo>();
      foreach (KeyValuePair<string, ProductInfo> product in Portfolio.GetProducts())
      {
        ProductInfo productInfo = product.Value;
        // There is no saturation-limit check here, so any HighSRProd qualifies once SR is at least
        // 10.
        if (this.mSR >= 10.0 && productInfo.HighSRProd)
        {
          if (!(productInfo.GetpType == "Polymer & OrgPO4"))
          {
            double num1 = new InhibitorModelCalcite(productInfo).JFactorNew();
            double num2 = this.ModifyBaseDose(productInfo) * num1 * 100.0 / productInfo.GetTotActPercent;
            NonCalciteInhibitorDemand inhibitorDemand = new NonCalciteInhibitorDemand(this.mPPMFe, this.mPPMMn, this.mTSS, productInfo);
            double num3 = num2 + inhibitorDemand.NonCalcitedose();
            productInfo.ReqDosage = CalciteDose.SafetyFactor * num3;
            if (productInfo.ReqDosage < this.minimumDose)
              productInfo.ReqDosage = this.minimumDose;
            productInfoList.Add(productInfo);
          }
          else
          {
            double num1 = new InhibitorModelCalcite(productInfo).JFactorNew();
            double num2 = this.ModifyBaseDose(productInfo) * num1 * 100.0 / productInfo.GetTotActPercent;
            productInfo.ReqDosage = CalciteDose.SafetyFactor * num2;
            if (productInfo.ReqDosage < this.minimumDose)
              productInfo.ReqDosage = this.minimumDose;
            productInfoList.Add(productInfo);
          }
        }
      }
      return productInfoList;
    }

    public List<ProductInfo> DosageAllProds()
    {
      List<ProductInfo> productInfoList = new List<ProductInfo>();
      foreach (KeyValuePair<string, ProductInfo> product in Portfolio.GetProducts())
      {
        ProductInfo productInfo = product.Value;
        // Admits every calcite product regardless of SR, using the same two formulas and the same
        // 3DT138 override as DosageProduct.
        if (productInfo.IsCalciteProd)
        {
          if (!(productInfo.GetpType == "Polymer & OrgPO4"))
          {
            double num1 = new InhibitorModelCalcite(productInfo).JFactorNew();
            double num2 = this.ModifyBaseDose(productInfo) * num1 * 100.0 / productInfo.GetTotActPercent;
            NonCalciteInhibitorDemand inhibitorDemand = new NonCalciteInhibitorDemand(this.mPPMFe, this.mPPMMn, this.mTSS, productInfo);
            double num3 = num2 + inhibitorDemand.NonCalcitedose();
            productInfo.ReqDosage = CalciteDose.SafetyFactor * num3;
            if (productInfo.ReqDosage < this.minimumDose)
              productInfo.ReqDosage = this.minimumDose;
            productInfoList.Add(productInfo);
          }
          else
          {
            double num1 = new InhibitorModelCalcite(productInfo).JFactorNew();
            double num2 = this.ModifyBaseDose(productInfo) * num1 * 100.0 / productInfo.GetTotActPercent;
            productInfo.ReqDosage = CalciteDose.SafetyFactor * num2;
            if (productInfo.ReqDosage < this.minimumDose)
              productInfo.ReqDosage = this.minimumDose;
            productInfoList.Add(productInfo);
          }
        }
      }
      foreach (ProductInfo productInfo in productInfoList)
      {
        if (productInfo.ProductName == "3DT138")
        {
          productInfo.ReqDosage = 0.0;
          double num = new Product3DT138Dose(this.mSR, this.mTAU).Doasge();
          double num1 = new InhibitorModelCalcite(productInfo).JFactorNew() * num * 100.0 / productInfo.GetTotActPercent;
          NonCalciteInhibitorDemand inhibitorDemand = new NonCalciteInhibitorDemand(this.mPPMFe, this.mPPMMn, this.mTSS, productInfo);
          double num2 = num1 + inhibitorDemand.NonCalcitedose();
          productInfo.ReqDosage = CalciteDose.SafetyFactor * num2;
          if (productInfo.ReqDosage < this.minimumDose)
            productInfo.ReqDosage = this.minimumDose;
        }
      }
      return productInfoList;
    }

    public Dictionary<string, double> DosageAllProdsXL()
    {
      Dictionary<string, double> dictionary = new Dictionary<string, double>();
      foreach (ProductInfo productInfo in this.DosageAllProds())
        dictionary[productInfo.ProductName] = productInfo.ReqDosage;
      return dictionary;
    }

    private double GetSatLimit()
    {
      // The limit is 270 from tau 720 upward and rises linearly below that, so tau 300 gives 291.
      // Both pieces give 270 at tau 720.
      return this.mTAU >= 720.0 ? 270.0 : -0.05 * this.mTAU + 306.0;
    }

    /// <summary>
    /// Shifts the basis dose by the product's CalcitePTPDiff around a pivot SR. mTAU is swapped for
    /// the TEAP-corrected tau because BasisModelCalcite reads it. It is restored before returning
    /// so that later code, such as Product3DT138Dose, sees the original.
    /// </summary>
    private double ModifyBaseDose(ProductInfo product)
    {
      double a = 0.0;
      double tau1 = this.mTAU;
      this.mTAU = this.TeaptauCorrection(product, this.mTAU);
      // The pivot SR is linear in tau below 780 and is 270 from there on. At 780 the line gives
      // about 269.5.
      double num2 = this.mTAU < 780.0 ? -0.0437 * this.mTAU + 303.61 : 270.0;
      double num3 = new BasisModelCalcite(this.mSR, this.mTAU).Dosage();
      if (product.CalcitePTPDiff < 0.0)
      {
        double num4 = num2 + product.CalcitePTPDiff;
        double num5 = new BasisModelCalcite(num2, this.mTAU).Dosage();
        double num6 = new BasisModelCalcite(num4, this.mTAU).Dosage();
        double num7 = num5 - num6;
        // For a negative diff, below the threshold pivot+diff the plain dose is used. At or above
        // it, the dose is read at SR+|diff| and the step between the pivot and the threshold is
        // subtracted.
        a = this.mSR >= num4 ? new BasisModelCalcite(this.mSR + Math.Abs(product.CalcitePTPDiff), this.mTAU).Dosage() - num7 : num3;
      }
      else
      {
        double num4 = num2 + product.CalcitePTPDiff;
        double num5 = num2 - product.CalcitePTPDiff;
        double num6 = new BasisModelCalcite(num2, this.mTAU).Dosage();
        double num7 = new BasisModelCalcite(num5, this.mTAU).Dosage();
        double num8 = new BasisModelCalcite(num4, this.mTAU).Dosage();
        double num9 = num6 - num7;
        double num10 = num8 - num6;
        double num11 = new BasisModelCalcite(this.mSR - product.CalcitePTPDiff, this.mTAU).Dosage();
        // A positive diff defines the band [pivot-diff, pivot+diff]. Below the band the plain dose
        // is used; inside it, the dose at SR-diff plus the step from the lower edge to the pivot;
        // above it, the dose at SR-diff plus the step from the pivot to the upper edge. With pivot
        // 270 and diff 20, SR 260 gives Dose(240)+Dose(270)-Dose(250).
        if (this.mSR < num5)
          a = num3;
        if (this.mSR < num2 && this.mSR >= num5)
          a = num11 + num9;
        if (this.mSR >= num2 && this.mSR < num4)
          a = num11 + num9;
        if (this.mSR >= num4)
          a = num11 + num10;
      }
      // A zero diff always yields the plain basis dose.
      if (product.CalcitePTPDiff == 0.0)
        a = num3;
      this.mTAU = tau1;
      return a;
    }

    /// <summary>
    /// When the product has TEAP, tau is replaced by 10 raised to a quadratic in log10(tau), so tau
    /// 1000 becomes about 728. Without TEAP, tau is returned unchanged.
    /// </summary>
    private double TeaptauCorrection(ProductInfo product, double tau)
    {
      double num = tau;
      if (product.A.Teap != 0.0)
      {
        double x = Math.Log10(tau);
        double y = -0.322774 * x * x + 2.45811 * x - 1.60718;
        num = Math.Pow(10.0, y);
      }
      return num;
    }
  }
}
