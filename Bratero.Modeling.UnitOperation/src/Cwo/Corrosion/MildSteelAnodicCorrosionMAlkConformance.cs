/*
 * Computes a minimum M-alkalinity for mild steel from the tower water's calcium, lowered by any
 * zinc, orthophosphate and molybdate present, and grades the measured M-alkalinity against it.
 * Solve builds a localized recommendation in three parts: the required minimum with the inhibitors
 * found, the current alkalinity and its margin, and a verdict matching the Red, Yellow or Green
 * color it sets. CanRun decides whether the metric applies from mild steel, the organic products
 * and the phosphonate mix. Solve does not call CanRun itself.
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
    /// Recommends an alkalinity for mild steel corrosion.
    /// </summary>
    public class MildSteelAnodicCorrosionMAlkConformance : PerformanceMetric
    {
        /// <summary>
        /// Each ppm of orthophosphate, zinc or molybdate subtracts this many ppm as CaCO3 from the
        /// required alkalinity in Solve, so zinc weighs two and a half times as much as either of
        /// the other two.
        /// </summary>
        private const double PO4_FACTOR = -20;
        private const double ZN_FACTOR = -50;
        private const double MOO4_FACTOR = -20;
        /// <summary>
        /// Bounds for the computed minimum. With no calcium the formula gives 300 + 2470.8 =
        /// 2770.8, which is cut to 2000. The floor of 25 also keeps the ratio in Solve from
        /// dividing by zero.
        /// </summary>
        private static readonly MAlkalinity MALK_MIN = new MAlkalinity(25, SpeciesSubunit.PpmAsCaCO3);
        private static readonly MAlkalinity MALK_MAX = new MAlkalinity(2000, SpeciesSubunit.PpmAsCaCO3);
        /// <summary>
        /// Bands on the current-minus-required difference: at or below -50 is Red, between -50 and
        /// 0 is Yellow, and 0 and up is Green.
        /// </summary>
        private static readonly MAlkalinity THRESOLD_VERY_LOW = new MAlkalinity(-50, SpeciesSubunit.PpmAsCaCO3);
        private static readonly MAlkalinity THRESOLD_LOW = new MAlkalinity(0.0, SpeciesSubunit.PpmAsCaCO3);

        /// <summary>
        /// Gives the subunit name for each species in each unit system, which FormatSpecies turns
        /// into a format string. Only US and SI have entries, and both map each species to the same
        /// subunit. Any other UnitSystem passed to Solve makes the lookups throw
        /// KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<UnitSystem, Dictionary<System.Type, string>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<System.Type, string>>()
        {
            {
                UnitSystem.US, 
                new Dictionary<System.Type, string>()
                {
                    { typeof(Bratero.Modeling.Species.Calcium), SpeciesSubunit.PpmAsCaCO3.ToString() },
                    { typeof(Bratero.Modeling.Species.MAlkalinity), SpeciesSubunit.PpmAsCaCO3.ToString() },
                    { typeof(Bratero.Modeling.Species.Molybdate), SpeciesSubunit.Ppm.ToString() },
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
                    { typeof(Bratero.Modeling.Species.Molybdate), SpeciesSubunit.Ppm.ToString() },
                    { typeof(Bratero.Modeling.Species.Orthophosphate), SpeciesSubunit.Ppm.ToString() },
                    { typeof(Bratero.Modeling.Species.Zinc), SpeciesSubunit.Ppm.ToString() }
                }
            }
        };

        /// <summary>
        /// Gets the display order to be used when the diagram is displayed to an RO.
        /// </summary>
        public override int SortOrder
        {
            get
            {
                return 4;
            }
        }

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

            // The result value starts as a NaN alkalinity and is replaced with the difference
            // further down. Solve has no early return, so every call ends with a value and a
            // color.
            PerformanceMetricResult result = new PerformanceMetricResult(
                MetricCategory.Corrosion,
                Names.MSAnodicCorrosionMAlkConformance,
                MetricModelID.MildSteelAnodicCorrosionMAlkConformance,
                new MAlkalinity(double.NaN));

            // The culture's list separator is passed to each inhibitor resource, so that the found
            // items read as a list in the user's locale.
            string listSeparator = ci.TextInfo.ListSeparator;
            string displayUnitsCalcium = DISPLAY_UNITS[preferredUnit][typeof(Bratero.Modeling.Species.Calcium)];
            string displayUnitsAlkalinity = DISPLAY_UNITS[preferredUnit][typeof(Bratero.Modeling.Species.MAlkalinity)];
            string displayUnitsPhosphate = DISPLAY_UNITS[preferredUnit][typeof(Bratero.Modeling.Species.Orthophosphate)];
            string displayUnitsMolybdate = DISPLAY_UNITS[preferredUnit][typeof(Bratero.Modeling.Species.Molybdate)];
            string displayUnitsZinc = DISPLAY_UNITS[preferredUnit][typeof(Bratero.Modeling.Species.Zinc)];

            // Collects one formatted entry for each of molybdate, zinc and orthophosphate whose
            // rounded ppm is above zero. With none present the builder stays empty and that slot
            // of the recommendation is blank.
            System.Text.StringBuilder foundAggressives = new System.Text.StringBuilder(PerformanceMetric.DefaultStringBuilderCapacity);
            if (RoundConcentration(towerWater.Conventional.MoO4[SpeciesSubunit.Ppm]) > 0)
            {
                foundAggressives.AppendFormat(ci, Resx.PM_MSAnodicMAlk_MoO4Concentration, listSeparator, string.Format(FormatSpecies(displayUnitsMolybdate, 0), towerWater.Conventional.MoO4));
            }

            if (RoundConcentration(towerWater.Conventional.Zn[SpeciesSubunit.Ppm]) > 0)
            {
                foundAggressives.AppendFormat(ci, Resx.PM_MSAnodicMAlk_ZnConcentration, listSeparator, string.Format(FormatSpecies(displayUnitsZinc, 0), towerWater.Conventional.Zn));
            }

            if (RoundConcentration(towerWater.Conventional.PO4[SpeciesSubunit.Ppm]) > 0)
            {
                foundAggressives.AppendFormat(ci, Resx.PM_MSAnodicMAlk_PO4Concentration, listSeparator, string.Format(FormatSpecies(displayUnitsPhosphate, 0), towerWater.Conventional.PO4));
            }

            // Required M-alkalinity in ppm as CaCO3: 300 plus a calcium term that decays
            // exponentially, minus the inhibitor factors. For Ca 100, Zn 1 and PO4 2: 300 + 2470.8
            // × e^-3.54 ≈ 371.7, minus 50 and 40, gives about 281.7. The subtraction uses raw
            // concentrations, not the rounded ones tested above.
            double tmp = 300 + 2470.8 * System.Math.Exp(-0.0354 * towerWater.Conventional.Ca[SpeciesSubunit.PpmAsCaCO3])+
                        ZN_FACTOR * towerWater.Conventional.Zn[SpeciesSubunit.Ppm] +
                        PO4_FACTOR * towerWater.Conventional.PO4[SpeciesSubunit.Ppm] +
                        MOO4_FACTOR * towerWater.Conventional.MoO4[SpeciesSubunit.Ppm];

            var minActives = new Bratero.Modeling.Species.MAlkalinity(tmp, SpeciesSubunit.PpmAsCaCO3);

            // Clamps the minimum into 25 to 2000. The two checks can run in either order because
            // the bounds don't overlap.
            if (minActives > MALK_MAX)
            {
                minActives = MALK_MAX;
            }

            if (minActives < MALK_MIN)
            {
                minActives = MALK_MIN;
            }

            // The recommendation is assigned here, replacing whatever it held, and the later steps
            // append to it.
            result.Recommendation = string.Format(
                ci,
                Resx.PM_MSAnodicMAlk_MinimumAlk,
                string.Format(FormatSpecies(displayUnitsCalcium, 0), towerWater.Conventional.Ca),
                foundAggressives,
                string.Format(FormatSpecies(displayUnitsAlkalinity, 0), minActives));

            // Despite its name this is a difference, current minus required. ResultValue holds the
            // difference and ScaledResultValue holds the ratio. With 250 measured and 281.7
            // required, the difference is -31.7 and the ratio is about 0.89.
            var defaultAlkRatio = towerWater.Calculated.MAlkalinity - minActives;
            result.ResultValue = defaultAlkRatio;
            result.ScaledResultValue = towerWater.Calculated.MAlkalinity / minActives;

            result.Recommendation += string.Format(ci, PerformanceMetric.FormatResource(Resx.PM_MSAnodicMAlk_CurrentAlk, displayUnitsAlkalinity, displayUnitsAlkalinity), towerWater.Calculated.MAlkalinity, defaultAlkRatio);
            // The -31.7 example falls in the Yellow band, while 230 measured would give -51.7 and
            // Red.
            if (defaultAlkRatio <= THRESOLD_VERY_LOW)
            {
                result.ResultColor = MetricColor.Red;
                result.Recommendation += Resx.PM_MSAnodicMAlk_CriticalLow;
            }
            else if (defaultAlkRatio < THRESOLD_LOW)
            {
                result.ResultColor = MetricColor.Yellow;
                result.Recommendation += Resx.PM_MSAnodicMAlk_Low;
            }
            else
            {
                result.ResultColor = MetricColor.Green;
                result.Recommendation += Resx.PM_MSAnodicMAlk_ValueGood;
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
            // Runs only when the system has mild steel, the product list is non-null and holds at
            // least one all-organic product, and HEDP and AMP are not both above zero. The null
            // check comes first, so Any is never called on null.
            if (cwoData.HasMildSteel && (products != null) && (products.Any(p => p.IsAllOrganic)) && (!(towerWater.Nonconventional.HEDP > HEDP.Zero) || !(towerWater.Nonconventional.AMP > AMP.Zero)))
            {
                return true;
            }

            return false;
        }
    }
}
