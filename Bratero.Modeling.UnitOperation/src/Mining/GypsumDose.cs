/*
 * Computes gypsum inhibitor doses for the products in Portfolio at one saturation ratio and
 * residence time. Each product gets its own BasisModelGypsum, whose base dose is multiplied by the
 * product's InhibitorModelGypsum J factor, scaled to its actives percent and by SafetyFactor, and
 * floored at minimumDose. The methods differ in how they compare SR with the model's satLimLRF and
 * whether they return a name-to-dose map or ProductInfo objects with ReqDosage set.
 */
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.Mining
{
  public class GypsumDose
  {
    /// <summary>
    /// At 1.0, this factor leaves the dose unchanged.
    /// </summary>
    private static double SafetyFactor = 1.0;
    private double mSR;
    private double mTAU;
    private double minimumDose = 0.1;

    public GypsumDose(double sr, double tau)
    {
      this.mSR = sr;
      // The gypsum models receive tau divided by 60, so an input of 1800 becomes 30.
      this.mTAU = tau / 60.0;
    }

    public Dictionary<string, double> Dosage()
    {
      Dictionary<string, double> dictionary1 = new Dictionary<string, double>();
      foreach (KeyValuePair<string, ProductInfo> product in Portfolio.GetProducts())
      {
        string key = product.Key;
        ProductInfo productInfo = product.Value;
        // The basis model is built and evaluated for every product, including those the filter
        // then rejects, because the filter reads its satLimLRF.
        BasisModelGypsum basisModelGypsum = new BasisModelGypsum(this.mSR, this.mTAU, productInfo);
        double num1 = basisModelGypsum.GetGypsimBasisModel();
        // Only gypsum products whose saturation limit is above SR get a dose, and results are
        // keyed by the portfolio key.
        if (basisModelGypsum.satLimLRF > this.mSR && productInfo.IsGypsumProd)
        {
          double num2 = new InhibitorModelGypsum(this.mSR, productInfo).JFactorNew();
          double num3 = num1 * num2 * 100.0 / productInfo.GetTotActPercent;
          dictionary1[key] = GypsumDose.SafetyFactor * num3;
          // The returned value is floored at the minimum dose; ReqDosage is not changed here.
          if (dictionary1[key] < this.minimumDose)
            dictionary1[key] = this.minimumDose;
        }
      }
      return dictionary1;
    }

    public List<ProductInfo> DosageProduct()
    {
      List<ProductInfo> productInfoList = new List<ProductInfo>();
      foreach (KeyValuePair<string, ProductInfo> product in Portfolio.GetProducts())
      {
        ProductInfo productInfo = product.Value;
        BasisModelGypsum basisModelGypsum = new BasisModelGypsum(this.mSR, this.mTAU, productInfo);
        double num1 = basisModelGypsum.GetGypsimBasisModel();
        if (basisModelGypsum.satLimLRF > this.mSR && productInfo.IsGypsumProd)
        {
          double num2 = new InhibitorModelGypsum(this.mSR, productInfo).JFactorNew();
          double num3 = num1 * num2 * 100.0 / productInfo.GetTotActPercent;
          // ReqDosage is written on the same ProductInfo that is added to the returned list.
          productInfo.ReqDosage = GypsumDose.SafetyFactor * num3;
          if (productInfo.ReqDosage < this.minimumDose)
            productInfo.ReqDosage = this.minimumDose;
          productInfoList.Add(productInfo);
        }
      }
      return productInfoList;
    }

    public List<ProductInfo> DosageHighSRProds()
    {
      List<ProductInfo> productInfoList = new List<ProductInfo>();
      foreach (KeyValuePair<string, ProductInfo> product in Portfolio.GetProducts())
      {
        ProductInfo productInfo = product.Value;
        BasisModelGypsum basisModelGypsum = new BasisModelGypsum(this.mSR, this.mTAU, productInfo);
        double num1 = basisModelGypsum.GetGypsimBasisModel();
        // This is the reverse test: only high-SR gypsum products whose limit is below SR. An SR
        // exactly equal to satLimLRF falls into neither this method nor DosageProduct.
        if (basisModelGypsum.satLimLRF < this.mSR && productInfo.IsGypsumProd && productInfo.HighSRProd)
        {
          double num2 = new InhibitorModelGypsum(this.mSR, productInfo).JFactorNew();
          double num3 = num1 * num2 * 100.0 / productInfo.GetTotActPercent;
          productInfo.ReqDosage = GypsumDose.SafetyFactor * num3;
          if (productInfo.ReqDosage < this.minimumDose)
            productInfo.ReqDosage = this.minimumDose;
          productInfoList.Add(productInfo);
        }
      }
      return productInfoList;
    }

    public List<ProductInfo> DosageAllProducts()
    {
      List<ProductInfo> productInfoList = new List<ProductInfo>();
      foreach (KeyValuePair<string, ProductInfo> product in Portfolio.GetProducts())
      {
        ProductInfo productInfo = product.Value;
        BasisModelGypsum basisModelGypsum = new BasisModelGypsum(this.mSR, this.mTAU, productInfo);
        double num1 = basisModelGypsum.GetGypsimBasisModel();
        double satLimLrf = basisModelGypsum.satLimLRF;
        // There is no SR check here, so every gypsum product is dosed.
        if (productInfo.IsGypsumProd)
        {
          double num2 = new InhibitorModelGypsum(this.mSR, productInfo).JFactorNew();
          double num3 = num1 * num2 * 100.0 / productInfo.GetTotActPercent;
          productInfo.ReqDosage = GypsumDose.SafetyFactor * num3;
          if (productInfo.ReqDosage < this.minimumDose)
            productInfo.ReqDosage = this.minimumDose;
          productInfoList.Add(productInfo);
        }
      }
      return productInfoList;
    }

    public Dictionary<string, double> DosageHighSRProdsXL()
    {
      Dictionary<string, double> dictionary = new Dictionary<string, double>();
      foreach (ProductInfo productInfo in this.DosageHighSRProds())
        dictionary[productInfo.ProductName] = productInfo.ReqDosage;
      return dictionary;
    }

    public Dictionary<string, double> DosageAllProdsXL()
    {
      Dictionary<string, double> dictionary = new Dictionary<string, double>();
      foreach (ProductInfo productInfo in this.DosageAllProducts())
        dictionary[productInfo.ProductName] = productInfo.ReqDosage;
      return dictionary;
    }
  }
}
