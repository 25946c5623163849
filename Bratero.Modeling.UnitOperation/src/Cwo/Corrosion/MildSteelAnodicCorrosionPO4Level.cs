/*
 * Computes a minimum orthophosphate dose for mild steel from pH, calcium and pH-adjusted zinc, and
 * rates the measured orthophosphate by its ratio to that dose. Solve first screens out water
 * outside its range (M-alkalinity above 600, or a rounded pH outside about 6.5 to 9.2) and returns
 * early with a Gray or Red result and a NaN value. Otherwise it computes the dose and may cut it
 * for systems without mild steel heat exchangers. It then either reports doses above 25 ppm as
 * Gray or grades the ratio Red, Yellow or Green. CanRun admits only mild steel systems with no
 * all-organic product and no HPMA.
 */
namespace Bratero.Modeling.UnitOperation.Cwo.Corrosion
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Bratero.Modeling.Species;
    using Bratero.Modeling.Streams;
    using Resx = Properties.Resources;
    using Names = Bratero.Modeling.UnitOperation.Cwo.Names;

    /// <summary>
    /// Determines the best level of orthophosphate for mild steel corrosion.
    /// </summary>
    public class MildSteelAnodicCorrosionPO4Level : PerformanceMetric
    {
        /// <summary>
        /// Screening limits: above 600 ppm M-alkalinity, or outside the pH range, the metric
        /// returns without a value.
        /// </summary>
        private static readonly MAlkalinity MALK_MAX = new MAlkalinity(600, SpeciesSubunit.PpmAsCaCO3);
        /// <summary>
        /// Calcium of 250 or more turns on the dose cut in Solve. In that step 550 acts as a floor
        /// on the calcium used to size the cut, not as a ceiling.
        /// </summary>
        private static readonly Calcium CA_MIN = new Calcium(250, SpeciesSubunit.PpmAsCaCO3);
        private static readonly Calcium CA_MAX = new Calcium(550, SpeciesSubunit.PpmAsCaCO3);
        private const double MIN_PH = 6.495;
        private const double MODERATE_PH = 6.8;
        private const double MAX_PH = 9.2;
        /// <summary>
        /// Doses above 25 ppm are reported as out of reach with a Gray result. Doses above 20 ppm
        /// still pass, but they turn a Green result into Yellow.
        /// </summary>
        private static readonly Orthophosphate MAX_PO4_DEMAND = new Orthophosphate(25, SpeciesSubunit.Ppm);
        private static readonly Orthophosphate MODERATE_PO4_DEMAND = new Orthophosphate(20, SpeciesSubunit.Ppm);
        /// <summary>
        /// Clamp for the zinc solubility factor -0.35 × pH + 3.3, which reaches 0.99 at pH 6.6 and
        /// 0.2 near pH 8.86.
        /// </summary>
        private const double SOL_ZN_FACTOR_LOW = 0.2;
        private const double SOL_ZN_FACTOR_HIGH = 0.99;
        private const double ZN_FACTOR = 80;
        /// <summary>
        /// Caps the percentage cut so the dose keeps at least 1% of its value and stays above zero,
        /// which the ratio division relies on.
        /// </summary>
        private const double MAX_PO4_ADJ = 99;
        /// <summary>
        /// Bands on measured over required orthophosphate: at or below 0.8 is Red, below 1.0 is
        /// Yellow, and otherwise Green.
        /// </summary>
        private const double THRESOLD_VERY_LOW = 0.8;
        private const double THRESOLD_LOW = 1.0;

        /// <summary>
        /// Gets the display order to be used when the diagram is displayed to an RO.
        /// </summary>
        public override int SortOrder
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Display units for the model evaluation
        /// </summary>
        private static readonly Dictionary<UnitSystem, Dictionary<System.Type, string>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<System.Type, string>>()
        {
            {
                UnitSystem.US, 
                new Dictionary<System.Type, string>()
                {
                    { typeof(Bratero.Modeling.Species.Calcium), SpeciesSubunit.PpmAsCaCO3.ToString() },
                    { typeof(Bratero.Modeling.Species.MAlkalinity), SpeciesSubunit.PpmAsCaCO3.ToString() },
                    { typeof(Bratero.Modeling.Species.Orthophosphate), SpeciesSubunit.Ppm.ToString() },
                    { typeof(Bratero.Modeling.Species.Zinc), SpeciesSubunit.Ppm.ToString() }
                }
            },
            {
                UnitSystem.SI, 
                new Dictionary<System.Type, string>()
                {
                    { typeof(Bratero.Modeling.Species.Calcium), SpeciesSubunit.PpmAsCaCO3.ToString() },
                    { typeof(Bratero.Modeling.Species.MAlkalinity), SpeciesSubunit.PpmAsCaCO3.ToString() },
                    { typeof(Bratero.Modeling.Species.Orthophosphate), SpeciesSubunit.Ppm.ToString() },
                    { typeof(Bratero.Modeling.Species.Zinc), SpeciesSubunit.Ppm.ToString() }
                }
            }
        };

        /// <summary>
        /// Performs calculations to determine Mild Steel Anodic Corrosion results.
        /// </summary>
        /// <param name="ci">
        /// The culture to use for localization.
        /// </param>
        /// <param name="towerWater">
        /// The tower water stream.
        /// </param>
        /// <param name="products">
        /// All additive products comprising the drawn results.
        /// </param>
        /// <param name="cwoData">
        /// The properties of the system file.
        /// </param>
        /// <param name="preferredUnit">
        /// The preferred display unit.
        /// </param>
        /// <returns>
        /// A <see cref="PerformanceMetricResult" /> containing the results of the test.
        /// </returns>
        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            ValidateInputs(towerWater, products, cwoData);

            // The rounded pH is used for every range comparison, while the raw pH still feeds the
            // formulas and the messages.
            double tweak = RoundpH(towerWater.pH);
            bool continueCalc = true;
            // The value stays NaN on every early return and on the Gray over-limit result. Only
            // the ratio branch sets it.
            PerformanceMetricResult result = new PerformanceMetricResult(
                MetricCategory.Corrosion,
                Names.MSAnodicCorrosionPO4Level,
                MetricModelID.MildSteelAnodicCorrosionPO4Level,
                double.NaN);

            string displayUnitsCalcium = DISPLAY_UNITS[preferredUnit][typeof(Bratero.Modeling.Species.Calcium)];
            string displayUnitsPhosphate = DISPLAY_UNITS[preferredUnit][typeof(Bratero.Modeling.Species.Orthophosphate)];
            string displayUnitsAlkalinity = DISPLAY_UNITS[preferredUnit][typeof(Bratero.Modeling.Species.MAlkalinity)];
            string displayUnitsZinc = DISPLAY_UNITS[preferredUnit][typeof(Bratero.Modeling.Species.Zinc)];

            // These checks do not return at once. Each one appends its message, so high alkalinity
            // and a bad pH can both be reported, and a low pH's Red replaces the alkalinity Gray.
            if (towerWater.Calculated.MAlkalinity > MALK_MAX)
            {
                result.ResultColor = MetricColor.Gray;
                result.Recommendation += string.Format(ci, PerformanceMetric.FormatResource(Resx.PM_MSAnodicPO4_HighMAlk, displayUnitsAlkalinity), MALK_MAX);
                continueCalc = false;
            }

            if (tweak > RoundpH(MAX_PH))
            {
                result.ResultColor = MetricColor.Gray;
                result.Recommendation += string.Format(ci, Resx.PM_MSAnodicPO4_HighPH, towerWater.pH, MAX_PH);
                continueCalc = false;
            }
            else if (tweak < RoundpH(MIN_PH))
            {
                result.ResultColor = MetricColor.Red;
                result.Recommendation += string.Format(ci, Resx.PM_MSAnodicPO4_LowPH, towerWater.pH, MIN_PH);
                continueCalc = false;
            }

            if (!continueCalc)
            {
                return result;
            }

            // Fraction of zinc treated as soluble, which falls as pH rises. At pH 7.5 it is 0.675,
            // and at pH 9 the raw 0.15 is raised to 0.2.
            double solubilityAdj = -0.35 * towerWater.pH + 3.3;
            solubilityAdj = System.Math.Max(solubilityAdj, SOL_ZN_FACTOR_LOW);
            solubilityAdj = System.Math.Min(solubilityAdj, SOL_ZN_FACTOR_HIGH);
            Zinc zincSolubility = towerWater.Conventional.Zn * solubilityAdj;
            double calcium = towerWater.Conventional.Ca[SpeciesSubunit.PpmAsCaCO3];

            // Base dose in ppm: an exponential in calcium and soluble zinc, times a pH term that
            // rises steeply as pH nears 6. For pH 7.5, Ca 300 and no zinc: e^(147/365) ≈ 1.496,
            // times 5 × 1.5^-1.1 + 1 ≈ 4.20, gives about 6.28 ppm.
            double tmp = System.Math.Exp((147 / (65 + calcium + (zincSolubility[SpeciesSubunit.Ppm] * ZN_FACTOR))))
               * (5 * System.Math.Pow(towerWater.pH - 6, -1.1) + 1);

            double feedIncrease = 0;
            // With at least 250 calcium and no mild steel heat exchangers, the dose is cut by a
            // percentage. Math.Max lifts calcium to at least 550, so the cut starts at 30% and
            // grows by 0.1 for each ppm above 550. The message is built before the 99 cap below,
            // so it shows the uncapped figure.
            if (towerWater.Conventional.Ca >= CA_MIN && cwoData.NoMildSteelHeatExchanger)
            {
                double ca = System.Math.Max(calcium, CA_MAX[SpeciesSubunit.PpmAsCaCO3]);
                feedIncrease = 0.1 * ca - 25;
                result.Recommendation += string.Format(ci, Resx.PM_MSAnodicPO4_NoMSExchangers, feedIncrease);
            }

            feedIncrease = System.Math.Min(feedIncrease, MAX_PO4_ADJ);
            // Continuing the example, Ca 300 qualifies for a 30% cut, giving 6.28 × 0.7 ≈ 4.40
            // ppm. Ca 1500 would ask for 125, which is capped to 99 and leaves 1% of the dose.
            tmp = tmp * (1 - (feedIncrease / 100));

            var minActives = new Bratero.Modeling.Species.Orthophosphate(tmp, SpeciesSubunit.Ppm);

            // Both sides are rounded before comparing, so a dose that rounds to 25 still goes on
            // to the ratio branch.
            if (RoundConcentration(minActives[SpeciesSubunit.Ppm]) > RoundConcentration(MAX_PO4_DEMAND[SpeciesSubunit.Ppm]))
            {
                result.ResultColor = MetricColor.Gray;
                // This is an assignment, not an append, so any heat-exchanger message added above
                // is replaced here.
                result.Recommendation = string.Format(
                ci,
                Resx.PM_MSAnodicPO4_HighPO4Required,
                towerWater.pH, 
                string.Format(FormatSpecies(displayUnitsCalcium, 0), towerWater.Conventional.Ca), 
                string.Format(FormatSpecies(displayUnitsZinc, 0), zincSolubility), 
                string.Format(FormatSpecies(displayUnitsPhosphate, 0), minActives), 
                string.Format(FormatSpecies(displayUnitsPhosphate, 0), MAX_PO4_DEMAND));
            }
            else
            {
                // Measured over required, rounded, and stored as both ResultValue and the scaled
                // value. With 5 ppm measured against 4.40 ppm required, the ratio is about 1.14,
                // which is Green.
                double defaultPo4Ratio = RoundConcentration(towerWater.Conventional.PO4[SpeciesSubunit.Ppm] / minActives[SpeciesSubunit.Ppm]);
                result.ResultValue = defaultPo4Ratio;
                result.ScaledResultValue = (defaultPo4Ratio / 1d);

                result.Recommendation += string.Format(ci, Resx.PM_MSAnodicPO4_LowPO4Required,
                    towerWater.pH,
                    string.Format(FormatSpecies(displayUnitsCalcium, 0), towerWater.Conventional.Ca),
                    string.Format(FormatSpecies(displayUnitsZinc, 0), zincSolubility),
                    string.Format(FormatSpecies(displayUnitsPhosphate, 0), minActives),
                    string.Format(FormatSpecies(displayUnitsPhosphate, 0), towerWater.Conventional.PO4),
                    defaultPo4Ratio);

                if (defaultPo4Ratio <= THRESOLD_VERY_LOW)
                {
                    result.ResultColor = MetricColor.Red;
                    result.Recommendation += Resx.PM_MSAnodicPO4_CriticalLow;
                }
                else if (defaultPo4Ratio < THRESOLD_LOW)
                {
                    result.ResultColor = MetricColor.Yellow;
                    result.Recommendation += Resx.PM_MSAnodicPO4_Low;
                }
                else
                {
                    result.ResultColor = MetricColor.Green;
                    result.Recommendation += Resx.PM_MSAnodicPO4_ValueGood;

                    // A Green ratio is turned to Yellow when the dose exceeds 20 ppm or the
                    // rounded pH is below 6.8. Both notes can be appended to the same
                    // recommendation.
                    if (minActives > MODERATE_PO4_DEMAND)
                    {
                        result.ResultColor = MetricColor.Yellow;
                        result.Recommendation += string.Format(ci, PerformanceMetric.FormatResource(Resx.PM_MSAnodicPO4_PO4High, displayUnitsPhosphate), MODERATE_PO4_DEMAND);
                    }

                    if (tweak < RoundpH(MODERATE_PH))
                    {
                        result.ResultColor = MetricColor.Yellow;
                        result.Recommendation += string.Format(ci, Resx.PM_MSAnodicPO4_LowRangePH, MODERATE_PH);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Determines if the metric can run for the given inputs.
        /// </summary>
        /// <param name="towerWater">
        /// The tower water stream.
        /// </param>
        /// <param name="products">
        /// All additive products comprising the drawn results.
        /// </param>
        /// <param name="cwoData">
        /// The properties of the CWO.
        /// </param>
        /// <returns>
        /// True if the metric can run, false otherwise.
        /// </returns>
        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            // Runs for mild steel systems whose product list is null or holds no all-organic
            // product, and whose HPMA is zero or less. The all-organic test is the reverse of the
            // alkalinity metric's, so for a given product list the two never both pass.
            if (cwoData.HasMildSteel && ((products == null) || !products.Any(p => p.IsAllOrganic)) && (towerWater.Nonconventional.HPMA[SpeciesSubunit.Ppm] <= 0))
            {
                return true;
            }

            return false;
        }
    }
}
