/*
 * Solves a unit that recommends scale-inhibitor products. It mixes the inlets, then re-speciates a
 * clone at the scaling temperature and derives corrected calcite and gypsum saturation ratios. It
 * feeds these into MiningProductFilter for dosages and into ProdTransitionPoint for
 * transition-point recommendations. It fills Output with ranked product lists, the ManhattenChart
 * grid and line-series curves built by sweeping one input in GetGraphData. Output is rebuilt on
 * every Solve, and both product dictionaries are set in Solve before PopulateProductRecomendations
 * reads them. The re-speciated clone becomes the single output stream.
 */
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Mining.Graphs;
using Bratero.Modeling.UnitOperation.Utilities;
using Velrirel.Numerics.SI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.Mining
{
    /// <summary>
    /// Mining Optimizer Model
    /// </summary>
    public class MiningOptimizerModel : UnitModel
    {
        #region "Members"

        /// <summary>
        /// Product name to dosage, filled during Solve and ranked by AddProductToList.
        /// </summary>
        private Dictionary<string, double> CalciteProducts;
        private Dictionary<string, double> GypsumProducts;
        private const string PRODUCT_CATEGORY_CALCITE = "Calcite";
        private const string PRODUCT_CATEGORY_GYPSUM = "Gypsum";

        #endregion

        #region "Properties"

        public MiningOptimizerParameter Parameters { get; set; }

        public MiningOptimizerModelOutput Output { get; set; }

        #endregion

        #region "Constructors"

        /// <summary>
        /// Copy Constructor used internally in the UnitModel when we override DeepClone() method
        /// </summary>
        /// <param name="model">Model to copy from</param>
        private MiningOptimizerModel(MiningOptimizerModel model)
             : base(model)
        { }

        /// <summary>
        /// The clone gets the same Parameters and ControlLoops; Output and the product dictionaries
        /// are not carried over because Solve rebuilds them.
        /// </summary>
        protected internal override UnitModel DeepClone()
        {
            return new MiningOptimizerModel(this)
            {
                Parameters = this.Parameters,
                ControlLoops = this.ControlLoops
            };
        }
        #endregion

        #region Public Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="id"></param>
        [SolverConstructor(IsSolverConstructor = true)]
        public MiningOptimizerModel(string id, MiningOptimizerParameter parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products)
           : base(id, products)
        {
            Parameters = parameters;
            ControlLoops = controlLoops;
        }
        #endregion

        #region Solver Implementation

        /// <summary>
        /// Order matters here: the clone must be speciated before the ratios are read, and both
        /// product fields must be set before ranking.
        /// </summary>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            // Fixed at false and passed to every MiningProductFilter this model builds.
            bool isEmit = false;

            ClearOutput();

            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds);

            // Several inlets are mixed into one stream; otherwise the first inlet is used.
            Stream stream = inStreams.Count() > 1 ? Mix(inStreams.ToList()) : inStreams.FirstOrDefault();

            // Every later value comes from this clone at the scaling temperature: ratios, Fe3,
            // both charts and the output stream.
            var stream2 = stream.DeepClone();
            stream2.Temperature = Parameters.ScalingTemperature;
            stream2.SpeciateByH();

            double Fe3InPpm = stream2.Conventional.Fe3[Species.SpeciesSubunit.Ppm];

            // The constructor supplies empty lists and a chart container, so the later steps can
            // write into MiningChartsData directly.
            Output = new MiningOptimizerModelOutput();

            var calSatRatio = stream2.GetCorrectedCalciteSR();
            var gypSatRatio = stream2.GetCorrectedGypsumSR();


            var manganeseInPpm = stream2.Conventional.Mn;
            var tss = stream2.Nonconventional.TSS;

            MiningProductFilter mProductFilter = new MiningProductFilter(calSatRatio,
                                                                        gypSatRatio,
                                                                        Parameters.ResidenceTime,
                                                                        stream2.Conventional.Ca,
                                                                        manganeseInPpm,
                                                                        tss,
                                                                        Parameters.ScalingTemperature,
                                                                        stream2.pH,
                                                                        isEmit);

            // Name-to-dosage pairs from the filter drive the ranked recommendation lists.
            CalciteProducts = mProductFilter.GetAllProductDosage();
            GypsumProducts = this.CalciteProducts;


            // Residence time is passed in seconds, and the two returned dictionaries become the
            // MaxProductRecommendations entries.
            ProdTransitionPoint calcPTP = new ProdTransitionPoint(calSatRatio, gypSatRatio, Parameters.ResidenceTime[Time.Subunit.second]);
            Dictionary<String, double> calcPTPDictionary = calcPTP.CalcitePTPforMiningProds();
            Dictionary<String, double> gypPTPDictionary = calcPTP.GypsumPTPforMiningProds();

            PopulateProductRecomendations(calSatRatio);

            Output.CalciteSaturationRatio = calSatRatio;
            Output.GypsumSaturationRatio = gypSatRatio;

            // The Manhattan grid is centred on the clone's scaling temperature and pH, in the unit
            // index from Parameters.
            Output.MiningChartsData.ManhattanSeries = ManhattenChart.GetSeriesData(stream2, Parameters.ScalingTemperatureUnit);

            Output.MiningChartsData.MaxProductRecommendations = GetRecommendedProductsData(calcPTPDictionary, gypPTPDictionary);
            SetLineSeriesData(stream2, Fe3InPpm, isEmit);

            // The clone is renamed to the configured id and returned as the only output stream.
            stream2.Id = Parameters.OutputStreamId;

            OutputStreams = new[] { stream2 }.ToList();
        }


        /// <summary>
        /// Builds the calcite and gypsum curves and keeps only points whose axes are both normal
        /// numbers. Zero, NaN, infinite and subnormal values are dropped, so a zero dosage never
        /// appears on the chart.
        /// </summary>
        private void SetLineSeriesData(Stream stream, double fe3ppm, bool isEmit)
        {
            List<LineSeriesData> graphData = new();

            Dictionary<double, Dictionary<string, double>> calciteProductsForGraph = GetGraphData(stream, fe3ppm, isEmit, 0.4, MiningProductCategoryTypes.CaCO3_Calcite);
            Dictionary<double, Dictionary<string, double>> gypsumProductsForGraph = GetGraphData(stream, fe3ppm, isEmit, 0.4, MiningProductCategoryTypes.CaSO4_Gypsum);

            var calcGraph = LineSeriesDataFormatter.GetSeriesData(calciteProductsForGraph, MiningProductCategoryTypes.CaCO3_Calcite);
            var gypGraph = LineSeriesDataFormatter.GetSeriesData(gypsumProductsForGraph, MiningProductCategoryTypes.CaSO4_Gypsum);

            graphData.AddRange(calcGraph.Where(graph => double.IsNormal(graph.XAxis) && double.IsNormal(graph.YAxis)));
            graphData.AddRange(gypGraph.Where(graph => double.IsNormal(graph.XAxis) && double.IsNormal(graph.YAxis)));

            Output.MiningChartsData.LineSeries = graphData;
        }

        /// <summary>
        /// Sweeps one input and records the filter's product dosages at each step. Calcite covers
        /// 10, 15 … 375, which is 74 values; gypsum covers 0, 0.25 … 5.75, which is 24 values.
        /// </summary>
        private Dictionary<double, Dictionary<string, double>> GetGraphData(Stream stream, double fe3ppm, bool isEmit, double range, MiningProductCategoryTypes miningCategory)
        {
            double minTSS = 0.0, maxTss = 0.0, step = 0.0;

            if (miningCategory == MiningProductCategoryTypes.CaCO3_Calcite)
            {
                minTSS = 10;
                maxTss = 380.0;
                step = 5;
            }
            else if (miningCategory == MiningProductCategoryTypes.CaSO4_Gypsum)
            {
                minTSS = 0;
                maxTss = 6;
                step = 0.25;
            }

            // Any other category leaves both bounds at zero, so an empty dictionary is returned.
            if (maxTss <= minTSS)
            {
                return new Dictionary<double, Dictionary<string, double>>();
            }

            // Ratios come from this clone at the scaling temperature; unlike Solve, it is not
            // re-speciated here.
            var currentStreamClone = stream.DeepClone();
            currentStreamClone.Temperature = Parameters.ScalingTemperature;

            Dictionary<double, Dictionary<string, double>> tssProducts = new Dictionary<double, Dictionary<string, double>>();


            double calcSatRatio = currentStreamClone.GetCorrectedCalciteSR();
            double gypSatRatio = currentStreamClone.GetCorrectedGypsumSR();

            // Calcium comes from the uncloned stream, while manganese, TSS and pH come from the
            // clone.
            var mProductFilter = new MiningProductFilter(calcSatRatio,
                                                        gypSatRatio,
                                                        Parameters.ResidenceTime,
                                                        stream.Conventional.Ca,
                                                        currentStreamClone.Conventional.Mn,
                                                        currentStreamClone.Nonconventional.TSS,
                                                        Parameters.ScalingTemperature,
                                                        currentStreamClone.pH,
                                                        isEmit);

            // The upper bound is exclusive, so maxTss itself is never evaluated.
            for (double tssToAdd = minTSS; tssToAdd < maxTss; tssToAdd += step)
            {
                Dictionary<string, double> products;

                if (miningCategory == MiningProductCategoryTypes.CaCO3_Calcite)
                {
                    // Calcite passes the swept value first with the fixed gypsum ratio; gypsum
                    // below passes the fixed calcite ratio first and the swept value second.
                    products = mProductFilter.GetCalciteGraphData(tssToAdd, gypSatRatio);
                }
                else
                {
                    products = mProductFilter.GetGypsmGraphData(calcSatRatio, tssToAdd);
                }

                // Steps with no products are skipped, so keys can have gaps; they cannot repeat
                // because the sweep only increases.
                if (products.Count > 0)
                {
                    tssProducts.Add(tssToAdd, products);
                }
            }

            return tssProducts;
        }

        /// <summary>
        /// Calcite entries come first, then gypsum; the flow-diagram and unit-op fields are left at
        /// their defaults.
        /// </summary>
        private List<MaxProductRecommendations> GetRecommendedProductsData(Dictionary<string, double> calciteProductDictionary,
                                                                           Dictionary<string, double> gypsumProductDictionary)
        {
            List<MaxProductRecommendations> maxProductRecommendations = new List<MaxProductRecommendations>();

            foreach (var product in calciteProductDictionary)
            {
                maxProductRecommendations.Add(new MaxProductRecommendations
                {
                    ProductName = product.Key,
                    DosingValue = product.Value,
                    Category = PRODUCT_CATEGORY_CALCITE
                });
            }

            foreach (var product in gypsumProductDictionary)
            {
                maxProductRecommendations.Add(new MaxProductRecommendations
                {
                    ProductName = product.Key,
                    DosingValue = product.Value,
                    Category = PRODUCT_CATEGORY_GYPSUM
                });
            }

            return maxProductRecommendations;
        }

        /// <summary>
        /// This method gets the current product name from in the Parmameters where it is set
        /// </summary>
        /// <returns>the name of the current product</returns>
        private string GetCurrentProductName()
        {
            return Parameters.CurrentProduct;
        }


        private void PopulateProductRecomendations(double calsiteSatRatio)
        {
            // The list is reset, then calcite rankings are added followed by gypsum rankings.
            Output.ProductRecomendations = new List<MiningProduct>();
            string currentProduct = GetCurrentProductName();

            AddProductToList(CalciteProducts, MiningProductCategoryTypes.CaCO3_Calcite, currentProduct);
            AddProductToList(GypsumProducts, MiningProductCategoryTypes.CaSO4_Gypsum, currentProduct);

        }

        /// <summary>
        /// Ranks products by ascending dosage and puts the current product first. Example: A=5,
        /// B=2, C=8 with C current sorts to B, A, C, then moves C to the front, giving C=1, B=2,
        /// A=3.
        /// </summary>
        private void AddProductToList(Dictionary<string, double> miningProducts, MiningProductCategoryTypes category, string currentProduct)
        {
            List<MiningProduct> tempProductList = new List<MiningProduct>();
            MiningProduct currentProductObj = null;

            foreach (var product in miningProducts)
            {
                MiningProduct productObj = new MiningProduct
                {
                    Dosage = product.Value,
                    ProductName = product.Key,
                    ProductCategory = category == MiningProductCategoryTypes.CaCO3_Calcite ? PRODUCT_CATEGORY_CALCITE : PRODUCT_CATEGORY_GYPSUM
                };

                // This match ignores case, while the ranking loop below compares names exactly.
                if (product.Key.Equals(currentProduct, StringComparison.InvariantCultureIgnoreCase))
                {
                    currentProductObj = productObj;
                }

                tempProductList.Add(productObj);
            }

            // Ascending dosage, so the lowest dose ranks highest among the products that are not
            // current.
            tempProductList = tempProductList.OrderBy(x => x.Dosage).ToList();

            if (currentProductObj != null)
            {
                tempProductList.Remove(currentProductObj);
                tempProductList.Insert(0, currentProductObj);
            }
            else if(!currentProduct.Equals("None", StringComparison.InvariantCultureIgnoreCase))
            {
                // A current product the filter did not return is appended last with zero dosage.
                // Example: B=2 and A=5 with X current give B rank 1, A rank 2 and X rank 1.
                MiningProduct productObj = new MiningProduct
                {
                    Dosage = 0,
                    ProductName = currentProduct,
                    ProductCategory = category == MiningProductCategoryTypes.CaCO3_Calcite ? PRODUCT_CATEGORY_CALCITE : PRODUCT_CATEGORY_GYPSUM
                };
                tempProductList.Add(productObj);
            }

            foreach (var productObj in tempProductList)
            {
                if (productObj.ProductName != currentProduct)
                {
                    // Rank is the list position plus one, taken after the current product has been
                    // moved or appended.
                    productObj.Ranking = tempProductList.IndexOf(productObj) + 1;
                }
                else
                {
                    productObj.Ranking = 1;
                }
            }

            // Appends rather than replaces, so calcite and gypsum rankings sit in one list in call
            // order.
            Output.ProductRecomendations.AddRange(tempProductList);
        }        
        #endregion
    }
}
