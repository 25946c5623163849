/*
 * Chooses inhibitor products and doses for a mining water stream using conditions fixed at
 * construction: calcite SR, gypsum SR, residence time, temperature, TSS, calcium and pH. For each
 * product it runs a calcite base model and a gypsum basis model. It passes both doses and the TSS
 * ppm to a PolymerPhosphonateBlends object. It then picks one dose from whether each stored SR is
 * above 1 and from the product class. GetAllProductDosage keeps only products that pass the
 * private limit checks, while the two graph methods report a dose per product class without them.
 */
using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.Mining
{
    public class MiningProductFilter
    {
        /// <summary>
        /// Every branch compares these two against 1 with a strict test, so an SR of exactly 1
        /// counts as not above.
        /// </summary>
        private double mCalciteSR, mGypsumSR;
        private Time mResidenceTime;
        private Calcium mCa;
        private Manganese mMn;
        private TotalSuspendedSolids mTSS;
        private Temperature mTemperature;
        private double mpH;
        private bool mIsEmitter;

        /// <summary>
        /// Stores the arguments as given with no checks; TSS is read in ppm and residence time in
        /// seconds only later, when models are built.
        /// </summary>
        public MiningProductFilter(double calciteSR, double gypsumSR, Time residenceTime, Calcium Ca, Manganese Mn, TotalSuspendedSolids tss, Temperature temperature, double pH, bool isEmitter)
        {
            mCalciteSR = calciteSR;
            mGypsumSR = gypsumSR;
            mResidenceTime = residenceTime;
            mCa = Ca;
            mMn = Mn;
            mTemperature = temperature;
            mpH = pH;
            mIsEmitter = isEmitter;
            mTSS = tss;
        }

        /// <summary>
        /// The result maps ProductName to dose for products that pass IsValidProduct and get a dose
        /// above zero; Dictionary.Add throws if two portfolio products share a name.
        /// </summary>
        public Dictionary<string, double> GetAllProductDosage()
        {
            var productDosageDict = new Dictionary<string, double>();
            var allProducts = Portfolio.GetProducts();
            foreach (var product in allProducts.Values)
            {
                // The gypsum model gets residence time as plain seconds, while the calcite model
                // gets the Time object and TSS in ppm.
                var gypsumModel = new BasisModelGypsum(mGypsumSR, mResidenceTime[Time.Subunit.second], product);
                var calciteModel = new CalciteBaseModel(product, mResidenceTime, mCalciteSR, mTemperature, mTSS[SpeciesSubunit.Ppm]);

                double ptpAdjustedCalciteDose = calciteModel.GetPTPAdjustedBasisInhibitorDose();
                double gypsumBasisDose = gypsumModel.GetGypsimBasisModel();
                // Scales the gypsum basis dose by the J factor and divides by the active fraction;
                // e.g. basis 2, J factor 1.5 and actives 0.3 give 2 × 1.5 / 0.3 = 10.
                double gypsumJFactorDose = gypsumBasisDose * product.GypsumJFactor / product.TotActives[Percentage.Subunit.ratio];
                var inhibitorPolym = new PolymerPhosphonateBlends(product, ptpAdjustedCalciteDose, gypsumBasisDose, mTSS[SpeciesSubunit.Ppm]);

                double finalInhibitorDosage;
                if (mCalciteSR > 1)
                {
                    if (mGypsumSR > 1)
                    {
                        // With both SRs above 1, blends use the combined calcite-and-gypsum
                        // method, and all other classes go through GetPolyDosage with the TSS
                        // demand.
                        if (product.ProductClass == MiningProductType.PhosphateAndPoly)
                        {
                            finalInhibitorDosage = inhibitorPolym.GetPhosphoPolyDosageForCalciteAndGypsum(gypsumJFactorDose);
                        }
                        else
                        {
                            finalInhibitorDosage = inhibitorPolym.GetPolyDosage(gypsumJFactorDose, inhibitorPolym.PolymerProductTSSDemand());
                        }
                    }
                    else
                    {
                        // Calcite above 1 and gypsum not: the J-factor dose is not used here, only
                        // the TSS demand is passed in.
                        finalInhibitorDosage = inhibitorPolym.GetPhosphoPolyDosageForCalcite(inhibitorPolym.PolymerProductTSSDemand());
                    }
                }
                else
                {
                    // This branch does not test the gypsum SR, so it also runs when both SRs are
                    // at or below 1; IsAllowedProduct then admits only calcite products.
                    if (product.ProductClass == MiningProductType.PhosphateAndPoly)
                    {
                        finalInhibitorDosage = inhibitorPolym.GetGypsumAloneTSSDosage();
                    }
                    else if (product.ProductClass == MiningProductType.Polymer)
                    {
                        finalInhibitorDosage = gypsumJFactorDose + (inhibitorPolym.PolymerProductTSSDemand());
                    }
                    else
                    {
                        finalInhibitorDosage = gypsumJFactorDose;
                    }
                }
                // Validity is checked after the dose is computed; a zero or negative dose drops
                // the product even if it passes every limit.
                if (IsValidProduct(product, allProducts) && finalInhibitorDosage > 0)
                {
                    productDosageDict.Add(product.ProductName, finalInhibitorDosage);
                }
            }
            return productDosageDict;
        }

        /// <summary>
        /// Returns a dose per calcite product for charting. The models use the arguments, but the
        /// branch follows the SRs stored at construction. No validity or positivity filter applies,
        /// and a class outside the three handled ones gets no entry.
        /// </summary>
        public Dictionary<string, double> GetCalciteGraphData(double calciteSR, double gypsumSR)
        {
            var calciteGraphData = new Dictionary<string, double>();

            var miningProducts = Portfolio.GetProducts().Values.Where(p => p.IsCalciteProd == true);
            foreach (var miningProduct in miningProducts)
            {
                var calciteModel = new CalciteBaseModel(miningProduct, mResidenceTime, calciteSR, mTemperature, mTSS[SpeciesSubunit.Ppm]);
                double ptpAdjustedInhibitorBasisDose = calciteModel.GetPTPAdjustedBasisInhibitorDose();

                var gypsumModel = new BasisModelGypsum(gypsumSR, mResidenceTime[Time.Subunit.second], miningProduct);
                double gypsumBasisDose = gypsumModel.GetGypsimBasisModel();
                var inhibitorProduct = new PolymerPhosphonateBlends(miningProduct, ptpAdjustedInhibitorBasisDose, gypsumBasisDose, mTSS[SpeciesSubunit.Ppm]);
                double TSSInducedDemand = inhibitorProduct.PolymerProductTSSDemand();

                double unAdjustedInhibitorBasisDose = calciteModel.CalculateProductDosageUnAdjTSSAndMn()[SpeciesSubunit.Ppm];
                double gypsumJFactorDose = gypsumBasisDose * miningProduct.GypsumJFactor / miningProduct.TotActives[Percentage.Subunit.ratio];
                double calcitePhosPolymerProductDose = inhibitorProduct.GetCalcitePhosPolymerProductDoseWTSSDemand();
                double gypsumPhosPolymerProductDose = inhibitorProduct.GetGypsumPhosPolymerProductDoseWTSSDemand();

                if (mCalciteSR > 1 && mGypsumSR > 1)
                {
                    switch (miningProduct.ProductClass)
                    {
                        case MiningProductType.Phosphate:
                            calciteGraphData.Add(miningProduct.ProductName, unAdjustedInhibitorBasisDose);
                            break;
                        case MiningProductType.Polymer:
                            calciteGraphData.Add(miningProduct.ProductName, unAdjustedInhibitorBasisDose + TSSInducedDemand);
                            break;
                        case MiningProductType.PhosphateAndPoly:
                            // Compares how far each blend dose exceeds its plain basis dose; e.g.
                            // calcite blend 12 over unadjusted 8 gives 4, and gypsum blend 15 over
                            // J-factor 13 gives 2. The calcite graph then shows 12, while
                            // GetGypsmGraphData shows 13 for the same product.
                            if (calcitePhosPolymerProductDose - unAdjustedInhibitorBasisDose > gypsumPhosPolymerProductDose - gypsumJFactorDose)
                                calciteGraphData.Add(miningProduct.ProductName, calcitePhosPolymerProductDose);
                            else
                                calciteGraphData.Add(miningProduct.ProductName, unAdjustedInhibitorBasisDose);
                            break;
                    }
                }
                else
                {
                    switch (miningProduct.ProductClass)
                    {
                        case MiningProductType.Phosphate:
                            calciteGraphData.Add(miningProduct.ProductName, unAdjustedInhibitorBasisDose);
                            break;
                        case MiningProductType.Polymer:
                            calciteGraphData.Add(miningProduct.ProductName, unAdjustedInhibitorBasisDose + TSSInducedDemand);
                            break;
                        // Outside the both-above-1 case, blends always chart the calcite blend
                        // dose, even when neither stored SR is above 1.
                        case MiningProductType.PhosphateAndPoly:
                            calciteGraphData.Add(miningProduct.ProductName, calcitePhosPolymerProductDose);
                            break;
                    }
                }
            }
            return calciteGraphData;
        }

        /// <summary>
        /// Works like GetCalciteGraphData for gypsum products, but adds nothing when the stored
        /// gypsum SR is not above 1, so the map is then empty.
        /// </summary>
        public Dictionary<string, double> GetGypsmGraphData(double calciteSR, double gypsumSR)
        {
            var gypsumGraphData = new Dictionary<string, double>();
            var miningProducts = Portfolio.GetProducts().Values.Where(p => p.IsGypsumProd == true);
            foreach (var miningProduct in miningProducts)
            {
                var calciteModel = new CalciteBaseModel(miningProduct, mResidenceTime, calciteSR, mTemperature, mTSS[SpeciesSubunit.Ppm]);
                double unAdjustedInhibitorBasisDose = calciteModel.CalculateProductDosageUnAdjTSSAndMn()[SpeciesSubunit.Ppm];
                double ptpAdjustedInhibitorBasisDose = calciteModel.GetPTPAdjustedBasisInhibitorDose();

                var gypsumModel = new BasisModelGypsum(gypsumSR, mResidenceTime[Time.Subunit.second], miningProduct);
                double gypsumBasisDose = gypsumModel.GetGypsimBasisModel();
                var inhibitorProduct = new PolymerPhosphonateBlends(miningProduct, ptpAdjustedInhibitorBasisDose, gypsumBasisDose, mTSS[SpeciesSubunit.Ppm]);

                double gypsumJFactorDose = gypsumBasisDose * miningProduct.GypsumJFactor / miningProduct.TotActives[Percentage.Subunit.ratio];
                double calcitePhosPolymerProductDose = inhibitorProduct.GetCalcitePhosPolymerProductDoseWTSSDemand();
                double gypsumPhosPolymerProductDose = inhibitorProduct.GetGypsumPhosPolymerProductDoseWTSSDemand();
                double TSSInducedDemand = inhibitorProduct.PolymerProductTSSDemand();   

                if (mCalciteSR > 1 && mGypsumSR > 1)
                {
                    switch (miningProduct.ProductClass)
                    {
                        // With both SRs above 1, phosphates and polymers both chart the bare
                        // J-factor dose; TSS demand is added only in the gypsum-only branch below.
                        case MiningProductType.Phosphate:
                            gypsumGraphData.Add(miningProduct.ProductName, gypsumJFactorDose);
                            break;
                        case MiningProductType.Polymer:
                            gypsumGraphData.Add(miningProduct.ProductName, gypsumJFactorDose);
                            break;
                        case MiningProductType.PhosphateAndPoly:
                            // Same comparison as in GetCalciteGraphData with the opposite outcome,
                            // so a blend's larger excess is charted on one graph and the bare
                            // basis dose on the other.
                            if (calcitePhosPolymerProductDose - unAdjustedInhibitorBasisDose > gypsumPhosPolymerProductDose - gypsumJFactorDose)
                                gypsumGraphData.Add(miningProduct.ProductName, gypsumJFactorDose);
                            else
                                gypsumGraphData.Add(miningProduct.ProductName, gypsumPhosPolymerProductDose);
                            break;
                    }
                }
                else if (mGypsumSR > 1)
                {
                    switch (miningProduct.ProductClass)
                    {
                        case MiningProductType.Polymer:
                            gypsumGraphData.Add(miningProduct.ProductName, gypsumJFactorDose + TSSInducedDemand);
                            break;
                        case MiningProductType.Phosphate:
                            gypsumGraphData.Add(miningProduct.ProductName, gypsumJFactorDose);
                            break;
                        case MiningProductType.PhosphateAndPoly:
                            gypsumGraphData.Add(miningProduct.ProductName, gypsumPhosPolymerProductDose);
                            break;
                    }
                }
            }
            return gypsumGraphData;
        }

        /// <summary>
        /// True only when both stored SRs are above 1 and no portfolio product has a calcite SR
        /// limit above the calcite SR or a gypsum SR limit above the gypsum SR. It tests the whole
        /// portfolio, so when true it rejects every product.
        /// </summary>
        private bool IsNoProductBelowSRCalciteorGypsumLimit(Dictionary<string, ProductInfo> miningPrjoducts)
        {
            return (mCalciteSR > 1 && !miningPrjoducts.Values.ToList().Any(pr => pr.ProductCalciteSRLimit > mCalciteSR)) && (mGypsumSR > 1 && !miningPrjoducts.Values.ToList().Any(pr => (pr.GypsumProductSRLimit > mGypsumSR)));
        }
        /// <summary>
        /// Both SRs above 1 require both product flags; gypsum alone requires the gypsum flag;
        /// otherwise, including both at or below 1, the calcite flag decides.
        /// </summary>
        private bool IsAllowedProduct(ProductInfo product)
        {
            if (mCalciteSR > 1 && mGypsumSR > 1)
                return product.IsCalciteProd && product.IsGypsumProd;
            else if (mGypsumSR > 1)
                return product.IsGypsumProd;
            else
                return product.IsCalciteProd;
        }
        /// <summary>
        /// The calcium, temperature and calcite SR limits are strict, so a limit equal to the
        /// stream value rejects the product. The gypsum SR limit is checked only through the
        /// portfolio-wide test.
        /// </summary>
        private bool IsValidProduct(ProductInfo product, Dictionary<string, ProductInfo> miningPrjoducts)
        {
            return !IsNoProductBelowSRCalciteorGypsumLimit(miningPrjoducts) && IsAllowedProduct(product) && product.CalciumUpperLimit > mCa && IsTemperatureBelowLimit(product) && product.ProductCalciteSRLimit > mCalciteSR && IspHInRange(product);
        }
        private bool IsTemperatureBelowLimit(ProductInfo product)
        {
            return product.TemperatureUpperLimit > mTemperature;
        }
        /// <summary>
        /// Both pH bounds are inclusive, unlike the strict limits above; e.g. limits 6.5 to 9
        /// accept pH 9 exactly.
        /// </summary>
        private bool IspHInRange(ProductInfo product)
        {
            return mpH <= product.PHHigLim && mpH >= product.PHLowLim;
        }
    }
}
