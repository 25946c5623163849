/*
 * Turns water conditions into a map from product name to recommended dose. These conditions are
 * the calcite and gypsum saturation ratios, residence time, calcium, iron, manganese, suspended
 * solids, temperature, pH and an emitter flag. ApplyCalcite and ApplyGypsum each get candidate
 * products and base doses from a dose model, add further demand terms, and keep products whose pH,
 * temperature and calcium limits fit the water; CombinedLists merges the two maps. Calcite doses
 * also pass through a low residence time correction, and the Apply methods round their maps to two
 * decimals. Fields are set only by the constructors, but the calcite paths add to ReqDosage on the
 * ProductInfo objects the dose model returns.
 */
namespace Bratero.Modeling.UnitOperation.Mining
{
    using System;
    using System.Collections.Generic;

    using Bratero.Modeling.Data.Entity;
    using Velrirel.Numerics.SI;

    internal class ProductFilters
    {
        private double mCalciteSR;
        private double mGypsumSR;
        /// <summary>
        /// Residence time in minutes when the first constructor sets it; CorrectionLowTau and
        /// correctedTauCalcite divide it by 60 and compare it with 240, treating it as minutes.
        /// </summary>
        private double mTau;
        private double mPpmCa;
        private double mPpmFe;
        private double mPpmMn;
        private double mTss;
        private double mTempdegF;
        private double mpH;
        private bool mIsEmitter;
        /// <summary>
        /// Floor for doses rescaled by CorrectionLowTau; doses that skip that rescaling are not
        /// floored.
        /// </summary>
        double minimumDose = 0.1;
        
        /// <summary>
        /// Tau is converted to minutes through the Time indexer; every other reading is stored as
        /// the plain number passed in.
        /// </summary>
        public ProductFilters(double calciteSR, double gypsumSR, Time tau, double ppmCa, double ppmFe, double ppmMn, double tss, double tempdegF, double pH, bool isEmitter) //Parameters
        {
            this.mCalciteSR = calciteSR;
            this.mGypsumSR = gypsumSR;
            this.mTau = tau[Time.Subunit.minute];
            this.mPpmCa = ppmCa;
            this.mPpmFe = ppmFe;
            this.mPpmMn = ppmMn;
            this.mTempdegF = tempdegF;
            this.mpH = pH;
            this.mIsEmitter = isEmitter;
            this.mTss = tss;


        }
        
        /// <summary>
        /// Sets only temperature and residence time, leaving every other field zero or false;
        /// correctedTauCalcite reads only these two. Tau is stored as given, with no unit
        /// conversion.
        /// </summary>
        public ProductFilters(double tau, double tempdegF)
        {
            this.mTempdegF = tempdegF;
            this.mTau = tau;

        }


        
        /// <summary>
        /// Gets candidates and base doses from GypsumDose, then filters them only when the gypsum
        /// saturation ratio exceeds 1.0; at 1.0 or less the result is empty. Unlike
        /// chkProductLimits, suspended solids are not checked on this path.
        /// </summary>
        public Dictionary<string, double> ApplyGypsum() //Returns a List with the Products recommended for Gypsum. P
        {
            List<ProductInfo> passedProducts = new List<ProductInfo>();
            Dictionary<string, double> gypsumRecommProd = new Dictionary<string, double>();
            GypsumDose csrdose = new GypsumDose(this.mGypsumSR, this.mTau);

            passedProducts = csrdose.DosageProduct();

                if (this.mGypsumSR > 1.0)
                {
                    foreach (ProductInfo product in passedProducts)
                    {
                    bool chkTemp = false;
                    bool chkpH = false;
                    bool chkhighCa = false;


                    if (this.mpH > product.PHLowLim && this.mpH < product.PHHigLim)
                    {
                        chkpH = true;
                    }

                    if (this.mTempdegF < product.TempLimdegF)
                    {
                        chkTemp = true;
                    }

                    if (this.mPpmCa < product.HighCaLim)
                    {
                        chkhighCa = true;
                    }

                    // The nested checks act as one AND: calcium below HighCaLim, pH strictly
                    // inside the product's band and temperature below TempLimdegF.
                    if (chkhighCa)
                    {
                        if (chkpH)
                        {
                            if (chkTemp)
                            {

                                
                                // Emitter systems accept only emitter products and add the iron,
                                // manganese and suspended solids demand while the calcite ratio is
                                // below 10. Non-emitter systems accept any product and add that
                                // demand while the ratio is 10 or less.
                                if (this.mIsEmitter)
                                {
                                    if (product.IsEmitterProd == true)
                                    {
                                        if (this.mCalciteSR < 10)
                                        {


                                            NonCalciteInhibitorDemand noncalciteDose = new NonCalciteInhibitorDemand(this.mPpmFe, this.mPpmMn, this.mTss, product);

                                            gypsumRecommProd[product.ProductName] = product.ReqDosage + noncalciteDose.NonCalcitedose();
                                        }
                                        else
                                        {
                                            gypsumRecommProd[product.ProductName] = product.ReqDosage;
                                        }
                                    }

                                }
                                else if (this.mCalciteSR <= 10)
                                {
                                    NonCalciteInhibitorDemand noncalciteDose = new NonCalciteInhibitorDemand(this.mPpmFe, this.mPpmMn, this.mTss, product);

                                    gypsumRecommProd[product.ProductName] = product.ReqDosage + noncalciteDose.NonCalcitedose();
                                }
                                else
                                {
                                    gypsumRecommProd[product.ProductName] = product.ReqDosage;
                                }
                            }
                        }
                    }

                }
                // The fallback runs only when GypsumDose offered no products at all and replaces
                // the empty map. A non-empty candidate list whose members all failed the limits
                // does not trigger it.
                if (passedProducts.Count == 0)
                {
                    gypsumRecommProd = this.RecommHighSRProdGypsum();
                }
            }
            // Rounding comes last, so a fallback result is rounded too; Math.Round(double, int)
            // rounds halfway cases to even.
            gypsumRecommProd = this.roundingDigits(gypsumRecommProd, 2);
            return gypsumRecommProd;
        }

        /// <summary>
        /// Builds the calcite recommendation in order: base doses from CalciteDose, added crystal
        /// growth demand, replacement doses for blended products, limit and emitter filtering, low
        /// residence time correction and rounding. A calcite ratio below 1 skips the filter step
        /// and so returns an empty map.
        /// </summary>
        public Dictionary<string, double> ApplyCalcite() //Returns a List with the Products recommended for Calcite. P
        {
            

            List<ProductInfo> filtProd2 = new List<ProductInfo>();
            List<ProductInfo> tssexc = new List<ProductInfo>();
            Dictionary<string, double> passedProductCalcite = new Dictionary<string, double>();
            double calciteTempCorrect = this.correctedTauCalcite();
            



            // The temperature-corrected residence time is floored at 240, so CalciteDose never
            // receives less. For example, 60 minutes at 77 °F corrects to about 60 and is raised
            // to 240.
            if (calciteTempCorrect > 240)
            {
               
                CalciteDose dose = new CalciteDose(this.mCalciteSR, calciteTempCorrect, this.mPpmFe, this.mPpmMn, this.mTss);
                filtProd2 = dose.DosageProduct();
                tssexc = dose.DosageAllProds();
            }

            else
            {
                CalciteDose dose = new CalciteDose(this.mCalciteSR, 240, this.mPpmFe, this.mPpmMn, this.mTss);
                filtProd2 = dose.DosageProduct();
                tssexc = dose.DosageAllProds();
            }
            

            // ReqDosage is raised in place on the objects in filtProd2, so every later step sees
            // the increased dose.
            foreach (ProductInfo products in filtProd2)
            {
                
                
                    double calciteSRProdDemand = CalciteCrystalDemand(products, this.mCalciteSR);
                
                products.ReqDosage += calciteSRProdDemand;
            
            }

            
            Dictionary<string, double>dosezeroTSS = new Dictionary<string, double>();
            // A second full calcite run with suspended solids set to zero supplies the dose under
            // key "84699", or 0 if that key did not survive its filtering. BlendedProducts
            // receives that value as precipZnppm.
            dosezeroTSS = this.calciteDose0TSS();
            double precipZnppm = dosezeroTSS.ContainsKey("84699") ? dosezeroTSS["84699"] : 0;
            foreach (ProductInfo product in filtProd2)
            {
                // Products of this type have their dose replaced, not increased, by FinalDose.
                // BlendedProducts receives the product with the crystal demand already added.
                if (product.GetpType == "Polymer & OrgPO4")
                {
                    
                    BlendedProducts FeRemoval = new BlendedProducts(precipZnppm, this.mPpmFe, this.mPpmMn, this.mTss, product);
                    
                    product.ReqDosage = FeRemoval.FinalDose();
                }
            }

            
            
            if (this.mCalciteSR >= 1)
            {
                 

                foreach (ProductInfo product in filtProd2)
                {
                    bool chkTemp = false;
                    bool chkpH = false;
                    bool chkhighCa = false;

                    
                    if (this.mpH > product.PHLowLim && this.mpH < product.PHHigLim)
                    {
                        chkpH = true;
                    }

                    if (this.mTempdegF < product.TempLimdegF)
                    {
                        chkTemp = true;
                    }

                    if (this.mPpmCa < product.HighCaLim)
                    {
                        chkhighCa = true;
                    }



                    // These are the same calcium, pH and temperature checks as in ApplyGypsum.
                    if (chkhighCa)
                    {
                        if (chkpH)
                        {
                            if (chkTemp)
                            {
                                
                                
                                if (this.mCalciteSR < 1)
                                {
                                    if (this.mIsEmitter)
                                    {
                                        if (product.IsEmitterProd == true)
                                        {
                                            passedProductCalcite[product.ProductName] = product.ReqDosage;
                                        }
                                    }

                                    else
                                    {
                                        passedProductCalcite[product.ProductName] = product.ReqDosage;
                                    }
                                }
                                else 
                                {
                                    // Emitter systems keep only emitter products; other systems
                                    // keep every product that passed the checks.
                                    if (this.mIsEmitter)
                                    {
                                        if (product.IsEmitterProd == true)
                                        {
                                            passedProductCalcite[product.ProductName] = product.ReqDosage;
                                        }
                                    }

                                    else
                                    {
                                        passedProductCalcite[product.ProductName] = product.ReqDosage;
                                    }

                                }
                            }
                        }
                    }
                }
                // This fallback applies to emitter systems with a ratio above 1 when nothing
                // passed. It scans DosageAllProds for products flagged high saturation ratio,
                // emitter and calcite that also pass chkProductLimits, which adds the suspended
                // solids check. Their doses are taken as DosageAllProds set them; the crystal
                // demand loop above ran only over filtProd2.
                if (passedProductCalcite.Count == 0 && this.mIsEmitter && this.mCalciteSR > 1)
                {

                    foreach (ProductInfo product in tssexc)
                    {
                        bool suitableProd = chkProductLimits(product);
                        if (product.IsHighSRProd && product.IsEmitterProd && product.IsCalciteProd && suitableProd)
                        {
                            passedProductCalcite[product.ProductName] = product.ReqDosage;
                        }
                    }
                }
            }
            // The correction compares the uncorrected mTau, not the temperature-corrected value.
            passedProductCalcite = this.CorrectionLowTau(passedProductCalcite);
            passedProductCalcite = this.roundingDigits(passedProductCalcite, 2);
            return passedProductCalcite;

        }


        /// <summary>
        /// Uses the same dose steps as ApplyCalcite, but returns every product from DosageProduct.
        /// There is no saturation ratio gate, no calcium, pH, temperature or emitter filtering and
        /// no fallback. The low residence time correction and rounding still apply.
        /// </summary>
        public Dictionary<string, double> ApplyCalciteLineChart() //Returns a List with the Products recommended for Calcite. P
        {
            

            List<ProductInfo> filtProd2 = new List<ProductInfo>();
            List<ProductInfo> tssexc = new List<ProductInfo>();
            Dictionary<string, double> passedProductCalcite = new Dictionary<string, double>();
            double calciteTempCorrect = this.correctedTauCalcite();

            


            if (calciteTempCorrect > 240)
            {
                
                CalciteDose dose = new CalciteDose(this.mCalciteSR, calciteTempCorrect, this.mPpmFe, this.mPpmMn, this.mTss);
                filtProd2 = dose.DosageProduct();
                tssexc = dose.DosageAllProds();
            }

            else
            {
                
                CalciteDose dose = new CalciteDose(this.mCalciteSR, 240, this.mPpmFe, this.mPpmMn, this.mTss);
                filtProd2 = dose.DosageProduct();
                tssexc = dose.DosageAllProds();
            }
            

            foreach (ProductInfo products in filtProd2)
            {
                

                
                    double calciteSRProdDemand = CalciteCrystalDemand(products, this.mCalciteSR);
                
                products.ReqDosage += calciteSRProdDemand;
            
            }

            Dictionary<string, double> dosezeroTSS = new Dictionary<string, double>();
            dosezeroTSS = this.calciteDose0TSS();
            double precipZnppm = dosezeroTSS.ContainsKey("84699") ? dosezeroTSS["84699"] : 0;
            foreach (ProductInfo product in filtProd2)
            {

                if (product.GetpType == "Polymer & OrgPO4")
                {
                    BlendedProducts FeRemoval = new BlendedProducts(precipZnppm, this.mPpmFe, this.mPpmMn, this.mTss, product);
                    product.ReqDosage = FeRemoval.FinalDose();
                }
            }

            // Entries are keyed by ProductName, so of two products with the same name the later
            // dose wins.
            foreach (ProductInfo product in filtProd2)
            {
                passedProductCalcite[product.ProductName] = product.ReqDosage;

            }
                
            passedProductCalcite = this.CorrectionLowTau(passedProductCalcite);
            passedProductCalcite = this.roundingDigits(passedProductCalcite, 2);
            return passedProductCalcite;

        }

        /// <summary>
        /// Repeats the ApplyCalcite dose and filter steps with suspended solids forced to zero and
        /// without the BlendedProducts step. ApplyCalcite and ApplyCalciteLineChart each read one
        /// entry of this result.
        /// </summary>
        private Dictionary<string, double> calciteDose0TSS()
        {

            List<ProductInfo> filtProd2 = new List<ProductInfo>();
            List<ProductInfo> tssexc = new List<ProductInfo>();
            Dictionary<string, double> passedProductCalcite = new Dictionary<string, double>();
            double calciteTempCorrect = this.correctedTauCalcite();

            if (calciteTempCorrect > 240)
            {
                CalciteDose dose = new CalciteDose(this.mCalciteSR, calciteTempCorrect, this.mPpmFe, this.mPpmMn, 0);
                filtProd2 = dose.DosageProduct();
                tssexc = dose.DosageAllProds();
            }

            else
            {
                CalciteDose dose = new CalciteDose(this.mCalciteSR, 240, this.mPpmFe, this.mPpmMn, 0);
                filtProd2 = dose.DosageProduct();
                tssexc = dose.DosageAllProds();
            }

            foreach (ProductInfo products in filtProd2)
            {

                    double calciteSRProdDemand = CalciteCrystalDemand(products, this.mCalciteSR);
                
                products.ReqDosage += calciteSRProdDemand;
            }


            if (this.mCalciteSR >= 1)
            {


                foreach (ProductInfo product in filtProd2)
                {
                    bool chkTemp = false;
                    bool chkpH = false;
                    bool chkhighCa = false;


                    if (this.mpH > product.PHLowLim && this.mpH < product.PHHigLim)
                    {
                        chkpH = true;
                    }

                    if (this.mTempdegF < product.TempLimdegF)
                    {
                        chkTemp = true;
                    }

                    if (this.mPpmCa < product.HighCaLim)
                    {
                        chkhighCa = true;
                    }



                    if (chkhighCa)
                    {
                        if (chkpH)
                        {
                            if (chkTemp)
                            {
                                if (this.mCalciteSR < 1)
                                {
                                    
                                        if (this.mIsEmitter)
                                        {
                                            if (product.IsEmitterProd == true)
                                            {
                                                
                                                passedProductCalcite[product.ProductName] =  product.ReqDosage;
                                            }
                                        }

                                        else
                                        {
                                            
                                            passedProductCalcite[product.ProductName] =  product.ReqDosage;
                                        }
                                    
                                }
                                else
                                {
                                    if (this.mIsEmitter)
                                    {
                                        if (product.IsEmitterProd == true)
                                        {
                                            
                                            passedProductCalcite[product.ProductName] =  product.ReqDosage;
                                        }
                                    }

                                    else
                                    {
                                        
                                        passedProductCalcite[product.ProductName] =  product.ReqDosage;
                                    }

                                }
                            }
                        }
                    }
                }
                if (passedProductCalcite.Count == 0 && this.mIsEmitter && this.mCalciteSR > 1)
                {

                    foreach (ProductInfo product in tssexc)
                    {
                        bool suitableProd = chkProductLimits(product);
                        if (product.IsHighSRProd && product.IsEmitterProd && product.IsCalciteProd && suitableProd)
                        {
                            passedProductCalcite[product.ProductName] = product.ReqDosage;
                        }
                    }
                }
            }
            passedProductCalcite = this.CorrectionLowTau(passedProductCalcite);
            passedProductCalcite = this.roundingDigits(passedProductCalcite, 2);
            return passedProductCalcite;

        }

        /// <summary>
        /// Runs ApplyCalcite, then ApplyGypsum, and merges the results. An empty map is returned if
        /// the calcite ratio exceeds 10 with no calcite products, or the gypsum ratio exceeds 4
        /// with no gypsum products. If one list is empty, the other dictionary object is returned
        /// as is. If both have entries, only products named in both are kept, with their doses
        /// added: calcite {A: 1.2, B: 0.5} and gypsum {A: 0.3, C: 2.0} give {A: 1.5}.
        /// </summary>
        public Dictionary<string, double> CombinedLists() //Combines both the Lists from inhibitors and returns the summation of products 
        {
            Dictionary<string, double> iProdDoseCombined = new Dictionary<string, double>();

                
            Dictionary<string, double> calList = new Dictionary<string, double>();
            Dictionary<string, double> gypList = new Dictionary<string, double>();

            calList = this.ApplyCalcite();
            gypList = this.ApplyGypsum();

            if(this.mCalciteSR > 10 &&  calList.Count == 0)
            {
                return iProdDoseCombined;
                
            }
            if(this.mGypsumSR > 4 && gypList.Count == 0)
            {
                return iProdDoseCombined;
            }
            
            if (gypList.Count == 0)  //check if empty lists for gypsum of empty lists of calcite.if any one is empty, other list will get passed on. 
            {
                iProdDoseCombined = calList;
            }
            if (calList.Count == 0)
            {
                iProdDoseCombined = gypList;
            }

            if (calList.Count != 0 && gypList.Count != 0)
            {
                foreach (KeyValuePair<string, double> kvp in calList)
                {
                    string productid = kvp.Key;
                    if (gypList.ContainsKey(productid))
                    {
                        iProdDoseCombined[productid] = calList[productid] + gypList[productid];
                    }
                }
            }
            return iProdDoseCombined;
        }

        /// <summary>
        /// Takes GypsumDose's high saturation ratio products and keeps those passing
        /// chkProductLimits, which includes suspended solids; the emitter flag is ignored. The
        /// non-calcite demand is added when the calcite ratio is 10 or less. The map is not rounded
        /// here; ApplyGypsum rounds it afterwards.
        /// </summary>
        public Dictionary<string, double> RecommHighSRProdGypsum()
        {
            List<ProductInfo> filtProd2 = new List<ProductInfo>();
            Dictionary<string, double> passFiltProducts = new Dictionary<string, double>();


            GypsumDose csrdose = new GypsumDose(this.mGypsumSR, this.mTau);
            filtProd2 = csrdose.DosageHighSRProds();
            foreach (ProductInfo filteredProd in filtProd2)
            {


                bool suitableProd = chkProductLimits(filteredProd);
                if (suitableProd)
                {
                    
                    if (this.mCalciteSR <= 10)
                    {
                        NonCalciteInhibitorDemand noncalciteDose = new NonCalciteInhibitorDemand(this.mPpmFe, this.mPpmMn, this.mTss, filteredProd);

                        passFiltProducts[filteredProd.ProductName] = filteredProd.ReqDosage + noncalciteDose.NonCalcitedose();
                    }
                    else
                    {
                        passFiltProducts[filteredProd.ProductName] = filteredProd.ReqDosage;
                    }
                }

            }
            
            return passFiltProducts;

        }

        /// <summary>
        /// Langelier index, the actual pH minus the saturation pH from PHs. With the PHs example
        /// inputs, pH 8.0 gives about 8.0 − 7.59 = 0.41.
        /// </summary>
        public double LanglierSatIndex(double tdsppm, double alkalinity)
        {
            return this.mpH - PHs(tdsppm, alkalinity);
        }

        /// <summary>
        /// Ryznar index, 2 × pHs − pH; with the same inputs this is 2 × 7.59 − 8.0 ≈ 7.18.
        /// </summary>
        public double RyznarSatIndex(double tdsppm, double alkalinity)
        {
            return 2.0 * PHs(tdsppm, alkalinity) - this.mpH;
        }

        /// <summary>
        /// Saturation pH is 9.3 + A + B − C − D, where A comes from TDS, B from the temperature in
        /// kelvin, C from scaled calcium and D from alkalinity. With TDS 1000, 77 °F (298.15 K),
        /// calcium 100 and alkalinity 100: A = 0.2, B ≈ 2.085, C ≈ 1.997 and D = 2, so pHs ≈ 7.59.
        /// A zero or negative TDS, calcium or alkalinity sends Math.Log10 to negative infinity or
        /// NaN.
        /// </summary>
        private double PHs(double tdsppm, double alkalinityAsPpmCaCO3)
        {
            double tdsConstant = (Math.Log10(tdsppm) - 1.0) / 10.0;
            double temperatureConstant = -13.12 * Math.Log10((5.0 * (this.mTempdegF + 459.67)) / 9.0) + 34.55;
            double calciumConstant = Math.Log10(2.4973002644842555 * this.mPpmCa) - 0.4;
            double alkalinityConstant = Math.Log10(alkalinityAsPpmCaCO3);

            return 9.3 + tdsConstant + temperatureConstant - calciumConstant - alkalinityConstant;
        }

        /// <summary>
        /// Only when mTau is under 240 is each dose scaled by 1.00069 − 0.0490825 × (4 − mTau/60)
        /// and floored at minimumDose. The factor rises linearly from about 0.804 at 0 minutes; at
        /// 60 minutes it is about 0.853, so 2.0 becomes about 1.71. At 240 or more, the input
        /// dictionary itself is returned unchanged.
        /// </summary>
        private  Dictionary<string, double> CorrectionLowTau(Dictionary<string, double> d)
        {
            Dictionary<string, double> lowTauDose = new Dictionary<string, double>();
            
            if (this.mTau < 240)
            {
                foreach(KeyValuePair<string, double> dosage in d )
                {
                    double dose = dosage.Value * (1.00069 + (-0.0490825) * (4.0 - (this.mTau / 60.0)));
                    if (dose < this.minimumDose)
                    {
                        dose = this.minimumDose;
                    }
                    lowTauDose[dosage.Key] = dose;
                }
            }
            else
            {
                lowTauDose = d;
            }
            return lowTauDose;
        }

        /// <summary>
        /// Builds a new dictionary of rounded values and leaves the input untouched.
        /// </summary>
        private Dictionary<string, double> roundingDigits(Dictionary<string, double> d, int roundDigits)
        {
            Dictionary<string, double> tempdouble = new Dictionary<string, double>();
            
            foreach (KeyValuePair<string, double> dosage in d)
            {
                tempdouble[dosage.Key] = Math.Round(dosage.Value, roundDigits);
            }
            
            return tempdouble;
        }

        /// <summary>
        /// All four limits are strict, so a reading exactly equal to a limit fails. Suspended
        /// solids must be below TssHigLim, pH strictly between PHLowLim and PHHigLim, temperature
        /// below TempLimdegF and calcium below HighCaLim.
        /// </summary>
        private bool chkProductLimits(ProductInfo product)
        {
            bool isSuitableProduct = false;
        
            bool chkSusSol = false;
            bool chkTemp = false;
            bool chkpH = false;
            bool chkhighCa = false;

            if (this.mTss < product.TssHigLim)
            {
                chkSusSol = true;
            }

            if (this.mpH > product.PHLowLim && this.mpH < product.PHHigLim)
            {
                chkpH = true;
            }

            if (this.mTempdegF < product.TempLimdegF)
            {
                chkTemp = true;
            }

            if (this.mPpmCa < product.HighCaLim)
            {
                chkhighCa = true;
            }



            if (chkSusSol)
            {
                if (chkhighCa)
                {
                    if (chkpH)
                    {
                        if (chkTemp)
                        {
                            isSuitableProduct = true;


                        }
                    }

                }
            }
            return isSuitableProduct;
        }

        /// <summary>
        /// Scales residence time by 0.1768 × e^(0.0693131 × °C), which is about 1 at 25 °C and
        /// roughly doubles every 10 °C. So 60 minutes stays about 60 at 77 °F and becomes about 120
        /// at 95 °F. Dividing by 60 and multiplying back cancels out, so the result keeps the unit
        /// of mTau.
        /// </summary>
        public double correctedTauCalcite()
        {
            double tempC = (this.mTempdegF - 32.0) / 1.8;
            
            double tempRes = this.mTau / 60.0;
            return 0.1768 * Math.Exp(0.0693131 * tempC) * tempRes * 60.0;
        }
        /// <summary>
        /// Demand grows linearly with the calcite ratio as 0.0023994 × SR / 1.213, then is scaled
        /// by 100 × J / TotActives, with J from InhibitorModelCalcite.JFactorNew. For SR 50, J
        /// 1.213 and TotActives 20 this gives 0.0989 × 121.3 / 20 ≈ 0.60. A TotActives of zero
        /// gives infinity or NaN.
        /// </summary>
        private double CalciteCrystalDemand(ProductInfo product, double calciteSR)
        {
                               
            double phosDemand = (0.0023994 * calciteSR) / 1.213;

            InhibitorModelCalcite rk = new InhibitorModelCalcite(product);
            double jFactor = rk.JFactorNew();


            double phosDemand2 = phosDemand * (100.00 * jFactor) / product.TotActives;

            return phosDemand2;

        }
    }
}
