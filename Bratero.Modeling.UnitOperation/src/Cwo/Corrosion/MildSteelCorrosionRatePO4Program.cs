/*
 * Estimates the mild-steel corrosion rate of cooling-tower water under a phosphate treatment
 * program and turns it into a colored, culture-formatted recommendation. Solve reads pH and
 * species from the tower-water stream, and the corrosion temperature and acceptable rate from
 * cwoData. It checks each input against fixed ranges: an input that can't be clamped is an error
 * that stops the calculation, and the others are clamped with a warning. When no error is raised,
 * the bounded values go to ComputeCorrosionRate, a log-linear correlation, and the rate is graded
 * against limits taken from the acceptable rate or the pitting history. CanRun decides beforehand
 * whether the metric applies to the system.
 */
using Bratero.Modeling.Species;
using Velrirel.Core;
using Velrirel.Numerics.SI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using PO4Res = Bratero.Modeling.UnitOperation.Properties.Resources;

namespace Bratero.Modeling.UnitOperation.Cwo.Corrosion
{
    /// <summary>
    /// Declares no instance fields of its own; every limit below is static, so Solve keeps all its
    /// working state in locals.
    /// </summary>
    public class MildSteelCorrosionRatePO4Program : PerformanceMetric
    {
        #region Constants

        // Min and Max values used for computation
        private static readonly Velocity CORROSION_THRESHOLD_WITH_PITTING = new Velocity(1.0, Velocity.Subunit.mil_per_year);
        /// <summary>
        /// Added to the chosen maximum rate to get the top of the yellow band; with a 2 mpy maximum
        /// the yellow band ends at 4 mpy.
        /// </summary>
        private static readonly Velocity CORROSION_THRESHOLD_DIFFERENCE = new Velocity(2.0, Velocity.Subunit.mil_per_year);
        /// <summary>
        /// Default maximum when no acceptable rate is given and neither pitting nor under-deposit
        /// corrosion is reported; the pitting default above is the stricter 1 mpy.
        /// </summary>
        private static readonly Velocity CORROSION_THRESHOLD_NO_PITTING = new Velocity(2.0, Velocity.Subunit.mil_per_year);
        /// <summary>
        /// Ca hardness range in ppm as CaCO3: below 50 the run is invalid, above 1000 the value is
        /// clamped to 1000 with a warning.
        /// </summary>
        private static readonly Calcium CA_MIN = new Calcium(50.0, SpeciesSubunit.PpmAsCaCO3);
        private static readonly Calcium CA_MAX = new Calcium(1000.0, SpeciesSubunit.PpmAsCaCO3);
        /// <summary>
        /// Limits are asymmetric: a temperature below 90 F is raised to 90 with a warning, while
        /// one above 180 F makes the run invalid.
        /// </summary>
        private static readonly Temperature CORROSION_TEMP_MIN = new Temperature(90.0, Temperature.Subunit.Fahrenheit);
        private static readonly Temperature CORROSION_TEMP_MAX = new Temperature(180.0, Temperature.Subunit.Fahrenheit);
        /// <summary>
        /// Total inorganic phosphate below 4 ppm as PO4 is an error; above 25 it is clamped to 25
        /// with a warning.
        /// </summary>
        private static readonly TotalInorganicPhosphate TOT_INORGANIC_PO4_MIN = new TotalInorganicPhosphate(4.0, SpeciesSubunit.PpmAsPO4);
        private static readonly TotalInorganicPhosphate TOT_INORGANIC_PO4_MAX = new TotalInorganicPhosphate(25.0, SpeciesSubunit.PpmAsPO4);
        /// <summary>
        /// Zinc has only an upper check; values above 3 ppm are clamped with a warning.
        /// </summary>
        private static readonly Zinc ZN_MAX = new Zinc(3.0, SpeciesSubunit.Ppm);
        private const double SOL_ZN_FACTOR_LOW = 0.2;
        private const double SOL_ZN_FACTOR_HIGH = 0.99;
        private static readonly PSO PSO_MIN = new PSO(0.0, SpeciesSubunit.Ppm);
        /// <summary>
        /// PSO above 25 ppm is clamped with a warning; no lower check is made.
        /// </summary>
        private static readonly PSO PSO_MAX = new PSO(25.0, SpeciesSubunit.Ppm);
        /// <summary>
        /// pH below 6.5 is an error; above 8.8 it is clamped to 8.8 with a warning.
        /// </summary>
        private const double PH_MIN = 6.5;
        private const double PH_MAX = 8.8;
        private const double CLSO4_EXCESS_MIN = 0.0;
        /// <summary>
        /// A Cl/SO4 excess above 3000 ppm as CaCO3 makes the run invalid; a negative excess is
        /// raised to zero.
        /// </summary>
        private const double CLSO4_EXCESS_MAX = 3000.0;
        /// <summary>
        /// ComputeCorrosionRate caps the excess here, so any excess from 1500 to 3000 passes
        /// validation and gives the same rate as 1500.
        /// </summary>
        private const double CLSO4_EXCESS_HIGH = 1500.0;
        private const double HIGH_CLSO4_EXCESS_FACTOR = 0.3333333333333333;
        /// <summary>
        /// CanRun lets the metric run when either HEDP or AMP is below 1 ppm.
        /// </summary>
        private static readonly HEDP HEDP_MAX = new HEDP(1.0, SpeciesSubunit.Ppm);
        private static readonly AMP AMP_MAX = new AMP(1.0, SpeciesSubunit.Ppm);

        #region Mod Rate

        /// <summary>
        /// Correlation rates below 1.5 mpy are remapped by a quadratic in ComputeCorrosionRate.
        /// </summary>
        private const double CORROSION_MOD_THRESHOLD = 1.5;
        /// <summary>
        /// Below this 0.2 mpy rate the recommendation quotes the threshold instead of the computed
        /// value.
        /// </summary>
        private static readonly Velocity CORROSION_LOW_THRESHOLD = new Velocity(SOL_ZN_FACTOR_LOW, Velocity.Subunit.mil_per_year);
        private static readonly Velocity MIN_CORROSION = new Velocity(0.0, Velocity.Subunit.mil_per_year);
        /// <summary>
        /// Top of the very-high red band; any rate above it is reported as too high, also red.
        /// </summary>
        private static readonly Velocity MAX_CORROSION = new Velocity(30.0, Velocity.Subunit.mil_per_year);

        #endregion Mod Rate

        /// <summary>
        /// Display units by unit system; only the temperature unit differs. Entries are enum names,
        /// so Solve parses them back into subunit enums. A preferredUnit other than SI or US throws
        /// KeyNotFoundException on the first lookup.
        /// </summary>
        private static readonly Dictionary<UnitSystem, Dictionary<Type, string>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<Type, string>>()
            {
                {
                    UnitSystem.SI,
                    new Dictionary<Type, string>()
                        {
                            { typeof(Calcium), SpeciesSubunit.PpmAsCaCO3.ToString() },
                            { typeof(Molybdate), SpeciesSubunit.Ppm.ToString() },
                            { typeof(Orthophosphate), SpeciesSubunit.Ppm.ToString() },
                            { typeof(PSO), SpeciesSubunit.Ppm.ToString() },
                            { typeof(Zinc), SpeciesSubunit.Ppm.ToString() },
                            { typeof(Temperature), Temperature.Subunit.Celsius.ToString() },
                            { typeof(Velocity), Velocity.Subunit.mil_per_year.ToString() },
                        }
                },
                {
                    UnitSystem.US,
                    new Dictionary<Type, string>()
                        {
                            { typeof(Calcium), SpeciesSubunit.PpmAsCaCO3.ToString() },
                            { typeof(Molybdate), SpeciesSubunit.Ppm.ToString() },
                            { typeof(Orthophosphate), SpeciesSubunit.Ppm.ToString() },
                            { typeof(PSO), SpeciesSubunit.Ppm.ToString() },
                            { typeof(Zinc), SpeciesSubunit.Ppm.ToString() },
                            { typeof(Temperature), Temperature.Subunit.Fahrenheit.ToString() },
                            { typeof(Velocity), Velocity.Subunit.mil_per_year.ToString() },
                        }
                }
            };

        #endregion Constants

        /// <summary>
        /// Ordering is defined in this list.
        /// </summary>
        public override int SortOrder
        {
            get
            {
                // Returns a fixed position of 2 in the ordering of metrics.
                return 2;
            }
        }

        /// <summary>
        /// Gets the culture specific message for the recommendation.
        /// </summary>
        /// <param name="ci">Culture specific information.</param>
        /// <param name="towerWater">Tower water.</param>
        /// <param name="products">Chemicals.</param>
        /// <returns>Recommendation for a culture.</returns>
        public override PerformanceMetricResult Solve(CultureInfo ci, Bratero.Modeling.Streams.Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            // Input checks run before any stream or cwoData value is read.
            ValidateInputs(towerWater, products, cwoData);

            // Set false by any input that can't be clamped; once false the correlation is skipped
            // and only the errors are reported.
            bool isValid = true;
            // Errors and warnings are kept apart: errors replace the recommendation, while
            // warnings are appended only to a valid result.
            StringBuilder errorText = new StringBuilder(DefaultStringBuilderCapacity);
            StringBuilder warningText = new StringBuilder(DefaultStringBuilderCapacity);

            // ResultValue starts as NaN mpy and keeps that value when the run is invalid.
            PerformanceMetricResult performanceMetricResult = new PerformanceMetricResult(MetricCategory.Corrosion, Names.MSCorrosionRatePO4Program, MetricModelID.MildSteelCorrosionRatePO4Program, new Velocity(double.NaN, Velocity.Subunit.mil_per_year));

            string tempDisplayUnit = DISPLAY_UNITS[preferredUnit][typeof(Temperature)];
            // Turns the unit name back into its enum so temperatures are compared in the unit the
            // user sees, Fahrenheit for US and Celsius for SI.
            Temperature.Subunit tempDisplayUnitEnum = (Temperature.Subunit)Enum.Parse(typeof(Temperature.Subunit), tempDisplayUnit);
            string calciumDisplayUnit = DISPLAY_UNITS[preferredUnit][typeof(Calcium)];
            string psoDisplayUnit = DISPLAY_UNITS[preferredUnit][typeof(PSO)];
            string zincDisplayUnit = DISPLAY_UNITS[preferredUnit][typeof(Zinc)];
            string corrosionRateDisplayUnit = DISPLAY_UNITS[preferredUnit][typeof(Velocity)];
            // Rate comparisons below all use this enum, which is mils per year in both unit
            // systems.
            Velocity.Subunit corrosionRateDisplayUnitEnum = (Velocity.Subunit)Enum.Parse(typeof(Velocity.Subunit), corrosionRateDisplayUnit);

            // A positive acceptable rate overrides the pitting-based default limits chosen further
            // down.
            Velocity acceptableCorrosionRateSI = cwoData.MildSteelAcceptableCorrosionRate;
            Temperature corrosionTemp = cwoData.CorrosionTemperature;

            // PreviewCorrosion
            double pH = towerWater.pH;
            // These locals may be replaced by clamped limits below; the pyrophosphate species and
            // molybdate are still read straight from the stream.
            MAlkalinity mAlk = towerWater.Calculated.MAlkalinity;
            Zinc zn = towerWater.Conventional.Zn;
            PSO pso = towerWater.Nonconventional.PSO;
            Calcium ca = towerWater.Conventional.Ca;
            Magnesium mg = towerWater.Conventional.Mg;
            Chloride cl = towerWater.Conventional.Cl;
            Sulfate so4 = towerWater.Conventional.SO4;
            // Cl plus SO4 minus Ca plus Mg plus M alkalinity, all as CaCO3; for example 300 + 400
            // - (500 + 200) + 100 = 100 ppm.
            double clSO4Excess = cl[SpeciesSubunit.PpmAsCaCO3] + so4[SpeciesSubunit.PpmAsCaCO3] - (ca[SpeciesSubunit.PpmAsCaCO3] + mg[SpeciesSubunit.PpmAsCaCO3]) + mAlk[SpeciesSubunit.PpmAsCaCO3];

            // bound the inputs:
            // the inputs for the correlation equation in the PO4 program are different from the PO4-HEDP-ZnRatio program.
            // the ranges are:
            //  Ca 50       -  1000 ppm as CaCO3
            //  Corr Temp   90    - 180 F
            //  TIP        4     - 25 ppm as PO4
            //  PO4/ortho  .004  - -.99
            //  Zn          0    - 3 ppm as Zn
            //  PSO         0     - 25 ppm as PSOT3
            //  pH          6.5  - 8.8 pH
            //  CSO4e       0    - 3000 ppm as CaCO3

            int significantFigures;
            // Ca is rounded to CaSignificantFigures before comparing, so a value that rounds to 50
            // passes the lower check.
            double roundedCa = ca[SpeciesSubunit.PpmAsCaCO3].RoundSignificantFigures(CaSignificantFigures, out significantFigures);
            // Ca Hardness min
            if (roundedCa < CA_MIN[SpeciesSubunit.PpmAsCaCO3])
            {
                // Low Ca can't be clamped, so it invalidates the run and is reported with both
                // values formatted to the Ca significant figures.
                isValid = false;
                errorText.AppendFormat(ci, PO4Res.PM_MSPO4program_ErrorLowCa, string.Format(ci, FormatSpeciesAsSigFig(CaSignificantFigures, calciumDisplayUnit, 0), ca), string.Format(ci, FormatSpeciesAsSigFig(CaSignificantFigures, calciumDisplayUnit, 0), CA_MIN));
            }

            // Ca Hardness max
            else if (roundedCa > CA_MAX[SpeciesSubunit.PpmAsCaCO3])
            {
                // High Ca is only a warning; the message shows the measured value before ca is
                // overwritten with the maximum.
                warningText.AppendFormat(ci, PO4Res.PM_MSPO4program_WarnHighCa, string.Format(ci, FormatSpeciesAsSigFig(CaSignificantFigures, calciumDisplayUnit, 0), ca), string.Format(ci, FormatSpeciesAsSigFig(CaSignificantFigures, calciumDisplayUnit, 0), CA_MAX));

                // use max ca hardness for calculation
                ca = CA_MAX;
            }

            // corrosion temp min (cwoData)
            if ((RoundConcentration(corrosionTemp[tempDisplayUnitEnum]) < RoundConcentration(CORROSION_TEMP_MIN[tempDisplayUnitEnum])))
            {
                // set the CorrosionTemp to Min
                warningText.AppendFormat(ci, FormatResource(PO4Res.PM_MSPO4program_WarnLowCorrosionTemp, tempDisplayUnit, tempDisplayUnit), corrosionTemp, CORROSION_TEMP_MIN);

                // use min corrosion temp for calculation
                corrosionTemp = CORROSION_TEMP_MIN;
            }

            // corrosion temp max (cwoData)
            else if (RoundConcentration(corrosionTemp[tempDisplayUnitEnum]) > RoundConcentration(CORROSION_TEMP_MAX[tempDisplayUnitEnum]))
            {
                // Temperatures above the range invalidate the run; corrosionTemp is left as
                // measured.
                isValid = false;
                errorText.AppendFormat(ci, FormatResource(PO4Res.PM_MSPO4program_ErrorHighCorrosionTemp, tempDisplayUnit, tempDisplayUnit), corrosionTemp, CORROSION_TEMP_MAX);
            }

            // total inorganic po4 (total)
            TotalInorganicPhosphate totPO4 = towerWater.Calculated.TIP;
            // Both sides are rounded the same way so a value that differs from a limit only past
            // the rounding counts as within range.
            if (RoundConcentration(totPO4[SpeciesSubunit.PpmAsPO4]) < RoundConcentration(TOT_INORGANIC_PO4_MIN[SpeciesSubunit.PpmAsPO4]))
            {
                // total inorganic po4 is not within valid range
                isValid = false;
                errorText.AppendFormat(ci, PO4Res.PM_MSPO4program_ErrorLowTotalInorganicPO4, totPO4[SpeciesSubunit.PpmAsPO4], TOT_INORGANIC_PO4_MIN[SpeciesSubunit.PpmAsPO4]);
            }
            else if (RoundConcentration(totPO4[SpeciesSubunit.PpmAsPO4]) > RoundConcentration(TOT_INORGANIC_PO4_MAX[SpeciesSubunit.PpmAsPO4]))
            {
                // total inorganic po4 is not within valid range
                warningText.AppendFormat(ci, PO4Res.PM_MSPO4program_WarnHighTotalInorganicPO4, totPO4[SpeciesSubunit.PpmAsPO4], TOT_INORGANIC_PO4_MAX[SpeciesSubunit.PpmAsPO4]);

                // The clamped value also becomes the denominator of the pyrophosphate ratio, so
                // with 30 ppm TIP the ratio divides by 25; a TIP of zero gives a ratio of 0.
                totPO4 = TOT_INORGANIC_PO4_MAX;
            }

            // ratio of pyro residual to total inorganic phosphate
            double ratioPyroResToInorganic = totPO4 > TotalInorganicPhosphate.Zero ?
                (towerWater.Conventional.P2O7 + towerWater.Conventional.P3O10 + towerWater.Nonconventional.HexametaPO4 + towerWater.Nonconventional.metaPO4) / totPO4 : 0.0;

            // zinc max
            if (RoundConcentration(zn[SpeciesSubunit.Ppm]) > RoundConcentration(ZN_MAX[SpeciesSubunit.Ppm]))
            {
                // The warning shows the measured zinc, then zn is clamped to the maximum for the
                // correlation.
                warningText.AppendFormat(ci, FormatResource(PO4Res.PM_MSPO4program_WarnHighZn, zincDisplayUnit, zincDisplayUnit), zn, ZN_MAX);

                // use max zinc for calculation
                zn = ZN_MAX;
            }

            // PSO max
            if (RoundConcentration(pso[SpeciesSubunit.Ppm]) > RoundConcentration(PSO_MAX[SpeciesSubunit.Ppm]))
            {
                // The warning shows the measured PSO, then pso is clamped to the maximum for the
                // correlation.
                warningText.AppendFormat(ci, FormatResource(PO4Res.PM_MSPO4program_WarnHighPSO, psoDisplayUnit, psoDisplayUnit), pso, PSO_MAX);

                // use max pso for calculation
                pso = PSO_MAX;
            }

            // pH min
            if (RoundpH(pH) < RoundpH(PH_MIN))
            {
                // Low pH invalidates the run; the error shows the unrounded pH and the limit.
                isValid = false;
                errorText.AppendFormat(ci, PO4Res.PM_MSPO4program_ErrorLowPH, pH, PH_MIN);
            }

            // pH max
            else if (RoundpH(pH) > RoundpH(PH_MAX))
            {
                // High pH is clamped after the warning captures the measured value.
                warningText.AppendFormat(ci, PO4Res.PM_MSPO4program_WarnHighPH, pH, PH_MAX);

                // use max pH for calculation
                pH = PH_MAX;
            }

            // ClSO4e min
            if (clSO4Excess < 0)
            {
                // A negative excess is raised to zero without a warning or error.
                clSO4Excess = 0;
            }

            // ClSO4e max
            else if (RoundConcentration(clSO4Excess) > RoundConcentration(CLSO4_EXCESS_MAX))
            {
                // Excess above 3000 invalidates the run; values up to 3000 are accepted and later
                // capped at 1500 in the correlation.
                isValid = false;
                errorText.AppendFormat(ci, PO4Res.PM_MSPO4program_ErrorInvalidClSO4, clSO4Excess, CLSO4_EXCESS_MAX);
            }

            // set the corrosion thresholds (CorrosionDesired
            Velocity maxCorrosion;

            // Bands follow from maxCorrosion: green up to it, yellow up to it plus 2 mpy, red
            // beyond. A 3 mpy acceptable rate gives green to 3, yellow to 5, red up to 30, and too
            // high above 30.
            Velocity corrosionThresholdOfOperation;
            // Zero or negative means no acceptable rate was given, so the limit comes from the
            // corrosion history instead.
            if (acceptableCorrosionRateSI > Velocity.Zero)
            {
                maxCorrosion = acceptableCorrosionRateSI;
                corrosionThresholdOfOperation = maxCorrosion + CORROSION_THRESHOLD_DIFFERENCE;
                // The recommendation starts with the limit in use; the result messages are
                // appended after it.
                performanceMetricResult.Recommendation = string.Format(ci, FormatResource(PO4Res.PM_MSPO4program_CorrosionRate, corrosionRateDisplayUnit), acceptableCorrosionRateSI);
            }
            else if (!cwoData.Pitting && !cwoData.UnderDepositCorrosion)
            {
                maxCorrosion = CORROSION_THRESHOLD_NO_PITTING;
                corrosionThresholdOfOperation = maxCorrosion + CORROSION_THRESHOLD_DIFFERENCE;
                // Neither pitting nor under-deposit corrosion reported, so the looser 2 mpy
                // default applies.
                performanceMetricResult.Recommendation = string.Format(ci, FormatResource(PO4Res.PM_MSPO4program_NoPittingHistory, corrosionRateDisplayUnit), CORROSION_THRESHOLD_NO_PITTING);
            }
            else
            {
                maxCorrosion = CORROSION_THRESHOLD_WITH_PITTING;
                corrosionThresholdOfOperation = maxCorrosion + CORROSION_THRESHOLD_DIFFERENCE;
                // Either kind of history selects the stricter 1 mpy default.
                performanceMetricResult.Recommendation = string.Format(ci, FormatResource(PO4Res.PM_MSPO4program_HistoryFailures, corrosionRateDisplayUnit), CORROSION_THRESHOLD_WITH_PITTING);
            }

            // if we are not valid, just stop now
            if (!isValid)
            {
                // Replaces the limit message set above; warnings collected so far are dropped.
                performanceMetricResult.Recommendation = errorText.ToString();
                performanceMetricResult.ResultColor = MetricColor.Gray;
            }
            else
            {
                // compute w/ local variables
                Velocity result = ComputeCorrosionRate(ca[SpeciesSubunit.PpmAsCaCO3], corrosionTemp[Temperature.Subunit.Celsius], totPO4[SpeciesSubunit.PpmAsPO4], ratioPyroResToInorganic, zn[SpeciesSubunit.Ppm], pso[SpeciesSubunit.Ppm], clSO4Excess, pH);
                // The correlation gets Ca as CaCO3, temperature in Celsius, TIP as PO4 and the
                // rest in ppm or plain units, each after clamping.
                performanceMetricResult.ResultValue = result;
                // Scaled against the chosen limit, so a 4 mpy rate with a 2 mpy limit scales to 2.
                performanceMetricResult.ScaledResultValue = result / maxCorrosion;

                // solution
                if (RoundConcentration(result[corrosionRateDisplayUnitEnum]) < RoundConcentration(CORROSION_LOW_THRESHOLD[corrosionRateDisplayUnitEnum]))
                {
                    // Rates that round below 0.2 mpy are reported as below that threshold instead
                    // of by their value.
                    performanceMetricResult.Recommendation += string.Format(ci, FormatResource(PO4Res.PM_MSPO4program_LowCalculatedCorrosionRate, corrosionRateDisplayUnit), CORROSION_LOW_THRESHOLD);
                }
                else
                {
                    performanceMetricResult.Recommendation += string.Format(ci, FormatResource(PO4Res.PM_MSPO4program_CalculatedCorrosionRate, corrosionRateDisplayUnit), result);
                }

                // min corrosion
                if (RoundConcentration(result[corrosionRateDisplayUnitEnum]) < RoundConcentration(MIN_CORROSION[corrosionRateDisplayUnitEnum]))
                {
                    performanceMetricResult.ResultColor = MetricColor.Red;
                    performanceMetricResult.Recommendation += PO4Res.PM_MSPO4program_SystemError;
                }

                    // good
                else if (RoundConcentration(result[corrosionRateDisplayUnitEnum]) <= RoundConcentration(maxCorrosion[corrosionRateDisplayUnitEnum]))
                {
                    // At or below the chosen limit, compared after rounding in mils per year.
                    performanceMetricResult.ResultColor = MetricColor.Green;
                    performanceMetricResult.Recommendation += string.Format(ci, FormatResource(PO4Res.PM_MSPO4program_CorrosionBelowLimit, corrosionRateDisplayUnit), maxCorrosion);
                }

                    // monitor, corrosion is slightly high
                else if (RoundConcentration(result[corrosionRateDisplayUnitEnum]) <= RoundConcentration(corrosionThresholdOfOperation[corrosionRateDisplayUnitEnum]))
                {
                    // Above the limit but within 2 mpy of it.
                    performanceMetricResult.ResultColor = MetricColor.Yellow;
                    performanceMetricResult.Recommendation += PO4Res.PM_MSPO4program_CorrosionSlightlyHigh;
                }

                    // very high corrosion
                else if (RoundConcentration(result[corrosionRateDisplayUnitEnum]) <= RoundConcentration(MAX_CORROSION[corrosionRateDisplayUnitEnum]))
                {
                    // Beyond the yellow band but not above 30 mpy.
                    performanceMetricResult.ResultColor = MetricColor.Red;
                    performanceMetricResult.Recommendation += PO4Res.PM_MSPO4program_CorrosionVeryHigh;
                }

                    // corrosion is way too high
                else
                {
                    // Above 30 mpy; the color stays red and only the message differs from the band
                    // above.
                    performanceMetricResult.ResultColor = MetricColor.Red;
                    performanceMetricResult.Recommendation += PO4Res.PM_MSPO4program_CorrosionTooHigh;
                }

                // molybdate
                if (RoundConcentration(towerWater.Conventional.MoO4[SpeciesSubunit.Ppm]) > 0.0)
                {
                    // Any molybdate that rounds above zero is mentioned; it doesn't enter the
                    // correlation.
                    performanceMetricResult.Recommendation += string.Format(ci, FormatResource(PO4Res.PM_MSPO4program_HasMolybdate, DISPLAY_UNITS[preferredUnit][typeof(Molybdate)]), towerWater.Conventional.MoO4);
                }

                // if there were warnings
                if (warningText.Length > 0)
                {
                    // Warnings follow the result messages, then a notice that the results may be
                    // inaccurate because inputs were clamped.
                    performanceMetricResult.Recommendation = performanceMetricResult.Recommendation + warningText;
                    performanceMetricResult.Recommendation += PO4Res.PM_MSPO4program_WarnInAccResults;
                }
            }

            // Always returns a result; an invalid run has a gray color, NaN value and the error
            // text.
            return performanceMetricResult;
        }

        /// <summary>
        /// Determines whether this performance metric can run, and returns true, we're displaying it.
        /// </summary>
        /// <param name="towerWater">Tower water.</param>
        /// <param name="products">Chemicals.</param>
        /// <returns>True when mild steel is present, no all-organic product is applied, HEDP or AMP is below its maximum and no HPMA is present.</returns>
        public override bool CanRun(Bratero.Modeling.Streams.Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            // Runs only with mild steel; a null product list counts as no all-organic product.
            if (cwoData.HasMildSteel)
            {
                // don't show this for organics only
                if (products == null || !products.Any(p => p.IsAllOrganic))
                {
                    // HEDP or AMP is below its maximum
                    if (towerWater.Nonconventional.HEDP < HEDP_MAX || towerWater.Nonconventional.AMP < AMP_MAX)
                    {
                        // and no non-phosphate treatment is being added
                        if (towerWater.Nonconventional.HPMA[SpeciesSubunit.Ppm] <= 0.0)
                        {
                            // Reached only when all nested conditions hold, including zero or
                            // negative HPMA.
                            return true;
                        }
                    }
                }
            }

            // Any failed condition hides the metric.
            return false;
        }

        #region Compute Corrosion

        /// <summary>
        /// Computes the corrosion rate based upon the PO4 program.
        /// </summary>
        /// <param name="Ca">Calcium as CaCO3.</param>
        /// <param name="corrTempC">Corr Tempature C.</param>
        /// <param name="totInorganicPO4">Total PO4 as PO4.</param>
        /// <param name="ratioPyroResidual">Ratio of pyro residual.</param>
        /// <param name="Zn">Zinc as Zn.</param>
        /// <param name="PSO">PSO as PSO.</param>
        /// <param name="ClSO4Excess">ClSO4Excess as CaCO3.</param>
        /// <param name="pH">pH as pH.</param>
        /// <returns>Corrosion Rate in mils per year.</returns>
        private Velocity ComputeCorrosionRate(double Ca, double corrTempC, double totInorganicPO4, double ratioPyroResidual, double Zn, double PSO, double ClSO4Excess, double pH)
        {
            // Capped here as well, so excesses above 1500 don't raise the rate further.
            if (ClSO4Excess > CLSO4_EXCESS_HIGH)
            {
                ClSO4Excess = CLSO4_EXCESS_HIGH;
            }

            // this is part of correlation equation
            double corrTempSqrt = (-0.0093409 * Math.Pow(corrTempC, 2)) + (1.4148 * corrTempC) - 4.497;

            // Log10 of the rate is a linear sum of the inputs plus squared terms for the excess
            // and PSO; each coefficient adds its term in turn.
            double logMpy = 1.67124182935125 - 0.000171391740487806 * Ca;
            logMpy += 0.000724202919311847 * ClSO4Excess;
            logMpy += -0.0236871892447783 * totInorganicPO4;
            logMpy += 0.0231668895524399 * corrTempSqrt;
            logMpy += -0.215421926814764 * Zn;
            logMpy += -0.320065867359897 * pH;
            logMpy += -0.399993000249669 * ratioPyroResidual;
            // The negative square term bends the excess contribution down as it grows toward the
            // 1500 cap.
            logMpy += (ClSO4Excess * ClSO4Excess) * -1.863142332066E-07;
            logMpy += -0.0342785728734423 * PSO;
            logMpy += (PSO * PSO) * 0.00162277280220516;

            // convert log mils per year of the raw data to mils per year
            double mpy = Math.Pow(10.0, logMpy);

            // for really small results, extrapolate for readability
            if (mpy < CORROSION_MOD_THRESHOLD)
            {
                // Maps the range 0 to 1.5 onto 0.122 to 1.5: at 1.5 it gives exactly 1.5, at 1.0
                // about 1.347, so the curve meets the raw rate at the threshold.
                mpy = -0.6122449 * Math.Pow(mpy, 2) + 1.8367347 * mpy + 0.122449;
            }

            // The result is in mils per year; Solve converts it for display.
            return new Velocity(mpy, Velocity.Subunit.mil_per_year);
        }

        #endregion
    }
}
