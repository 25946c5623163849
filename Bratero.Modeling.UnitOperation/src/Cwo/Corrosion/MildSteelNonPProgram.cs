/*
 * Computes a mild-steel corrosion-rate metric for a cooling tower water stream under a
 * non-phosphate PSO treatment program. Solve first sums several species into aggregate PSO, Cl+SO4
 * and polymer values. It then checks hard limits that stop the metric, collecting every failed
 * reason into one message. If nothing blocks, it clamps out-of-range inputs to their limits with
 * warnings and derives the inputs for a regression. It picks green/yellow/red thresholds from the
 * operator data, evaluates PSOLoAlkCorr and grades the rate. CanRun gates the metric on operator
 * data and products, and all limits and unit tables are shared static fields.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Newtonsoft.Json;
using Velrirel.Core;
using Velrirel.Numerics.SI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Bratero.Modeling.UnitOperation.Cwo.Corrosion
{
    /// <summary>
    /// Performance metric ranked tenth by SortOrder; callers are expected to check CanRun before
    /// Solve, which assumes the stream, products and operator data are present.
    /// </summary>
    public class MildSteelNonPProgram : PerformanceMetric
    {
        #region - Instance Construction -

        public MildSteelNonPProgram()
            : base()
        {
        }
        #endregion

        #region - Override Methods -

        /// <summary>
        ///     Gets or set sort order to describe the value relative to ordering for a <see cref="MetricCategory"/>.
        /// </summary>
        /// <returns>
        ///     Returns an integer value which represents the order.
        /// </returns>
        /// <remarks>
        ///     Mild Steel Corrosion is the 10th metric to be executed - 9 is the 10th number (0th based).
        /// </remarks>
        public override int SortOrder
        {
            get
            {
                return 9;
            }
        }
        /// <summary>
        ///     Solve Mild Steel - PSO NON-Phosphate program metric.
        /// </summary>
        /// <param name="ci">
        ///     Culture information to be used during translation / formatting of any localized messages.
        /// </param>
        /// <param name="towerWaterAtScaleTemp">
        ///     A cooling tower water stream.
        /// </param>
        /// <param name="products">
        ///     Products.
        /// </param>
        /// <param name="cwoData">
        ///     A cooling water data to be used while generating PerformanceMetric of MS Corrosion program.
        /// </param>
        /// <param name="preferredUnit">
        ///     Preferred <see cref="UnitSystem"/> for localizing any unit values.
        /// </param>
        /// <returns>
        ///     <see cref="PerformanceMetricResult"/> reflective of Mild Steel NONPhosphate PSO program.
        /// </returns>
        public override PerformanceMetricResult Solve(CultureInfo ci, Bratero.Modeling.Streams.Stream towerWaterAtScaleTemp, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            // Runs before any stream or operator data property is read below.
            this.ValidateInputs(towerWaterAtScaleTemp, products, cwoData);

            // The rounded pH is used only for the limit checks; the regression at the PSOLoAlkCorr
            // call receives the unrounded stream pH.
            double towerPH = RoundpH(towerWaterAtScaleTemp.pH);
            // The result starts with a NaN rate in mil/yr, and ResultValue is only replaced on the
            // path that computes a rate, so a blocked run reports NaN.
            PerformanceMetricResult result = new PerformanceMetricResult(MetricCategory.Corrosion, Names.MSNonPProgram, MetricModelID.MildSteelNonPProgram, new Velocity(double.NaN, Velocity.Subunit.mil_per_year));

            // Both lookups need preferredUnit to be SI or US, the only keys in DISPLAY_UNITS. The
            // stored strings come from enum ToString, so Enum.Parse turns them back into subunits.
            string displayUnit = DISPLAY_UNITS[preferredUnit][typeof(Velocity)];
            Velocity.Subunit corrSubunit = (Velocity.Subunit)Enum.Parse(typeof(Velocity.Subunit), displayUnit);
            string displayAlkUnit = DISPLAY_UNITS[preferredUnit][typeof(MAlkalinity)];
            string tempUnit = DISPLAY_UNITS[preferredUnit][typeof(Temperature)];
            Temperature.Subunit tempSubunit = (Temperature.Subunit)Enum.Parse(typeof(Temperature.Subunit), tempUnit);


            // PBTC counts at 0.75 of its ppm. For example, P2O7 2, PSO 5, PBTC 4 and HEDP 1 ppm
            // give 2 + 5 + 3 + 1 = 11 ppm.
            double towerPSO = towerWaterAtScaleTemp.Conventional.P2O7[SpeciesSubunit.Ppm] +
                towerWaterAtScaleTemp.Nonconventional.PSO[SpeciesSubunit.Ppm] +
                towerWaterAtScaleTemp.Nonconventional.PBTC[SpeciesSubunit.Ppm] * PBTC_TO_PSO_FACTOR +
                towerWaterAtScaleTemp.Nonconventional.HEDP[SpeciesSubunit.Ppm];
            PSO towerPSOInSpecies = new PSO(towerPSO, SpeciesSubunit.Ppm);
            // Combined chloride plus sulfate in ppm, used by both chloride checks and as a
            // regression input.
            double towerClSO4 = towerWaterAtScaleTemp.Conventional.Cl[SpeciesSubunit.Ppm] +
                towerWaterAtScaleTemp.Conventional.SO4[SpeciesSubunit.Ppm];
            // Polymer dosage is the plain ppm sum of five species. The same total is checked
            // against both MIN_POLYMER and MAX_POLYMER and feeds the HSP difference.
            double towerPolymerDosage =
                towerWaterAtScaleTemp.Nonconventional.HSP1[SpeciesSubunit.Ppm] +
                towerWaterAtScaleTemp.Nonconventional.tagHSP1[SpeciesSubunit.Ppm] +
                towerWaterAtScaleTemp.Nonconventional.HSP2[SpeciesSubunit.Ppm] +
                towerWaterAtScaleTemp.Nonconventional.tagHSP2[SpeciesSubunit.Ppm] +
                towerWaterAtScaleTemp.Nonconventional.tagHCP[SpeciesSubunit.Ppm];

            // Every blocking check below runs independently and appends its reason, so several
            // reasons can be reported together; a non-empty builder later means no rate is
            // calculated.
            StringBuilder unableToRunMsg = new StringBuilder(PerformanceMetric.DefaultStringBuilderCapacity);
            // check conditions below LO limits; in this case, we can not run the metric, as the corrosion inhibitor is below specification
            if (RoundConcentration(towerPolymerDosage) < RoundConcentration(MIN_POLYMER))
            {
                // Only this low-polymer case marks the result invalid; the other blocking checks
                // set the colour to red instead.
                result.SetInvalidResult(new Velocity(double.NaN, Velocity.Subunit.mil_per_year));
                unableToRunMsg.AppendFormat(ci, Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_LowPolymer, towerPolymerDosage, MIN_POLYMER);
            }
            // Blocks when alkalinity is below 10 ppm as CaCO3 or the rounded pH is below the
            // rounded PH_MIN.
            if (RoundConcentration(towerWaterAtScaleTemp.Calculated.MAlkalinity[SpeciesSubunit.PpmAsCaCO3]) < RoundConcentration(MALK_MIN[SpeciesSubunit.PpmAsCaCO3]) ||
                towerPH < RoundpH(PH_MIN))
            {
                result.ResultColor = MetricColor.Red;
                unableToRunMsg.AppendFormat(ci, Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_LowAlkPH,
                    String.Format(FormatSpecies(displayAlkUnit, 0), MALK_MIN),
                    PH_MIN);
            }
            // check conditions beyond HI limits; in this case, we can not run the metric
            if (RoundConcentration(towerWaterAtScaleTemp.Calculated.MAlkalinity[SpeciesSubunit.PpmAsCaCO3]) > RoundConcentration(MALK_MAX[SpeciesSubunit.PpmAsCaCO3]) ||
                towerPH > RoundpH(PH_MAX))
            {
                result.ResultColor = MetricColor.Red;
                unableToRunMsg.AppendFormat(ci, Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_HighAlkPH,
                    PH_MAX,
                    String.Format(FormatSpecies(displayAlkUnit, 0), MALK_MAX));
            }
            // The two chloride checks split on Cl itself, so at most one fires. Above 800 ppm Cl,
            // the Cl+SO4 limit is 1500, so Cl 900 with SO4 700 (sum 1600) blocks.
            if (RoundConcentration(towerWaterAtScaleTemp.Conventional.Cl[SpeciesSubunit.Ppm]) > RoundConcentration(CL_MAX[SpeciesSubunit.Ppm]) &&
                RoundConcentration(towerClSO4) > RoundConcentration(CLSO4_MED))
            {
                string clUnit = DISPLAY_UNITS[preferredUnit][typeof(Chloride)];
                result.ResultColor = MetricColor.Red;
                unableToRunMsg.AppendFormat(ci, Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_HighCl1,
                    towerClSO4, CLSO4_MED, String.Format(FormatSpecies(clUnit, 0), CL_MAX));
            }
            // At or below 800 ppm Cl the looser 3000 ppm Cl+SO4 limit applies, so Cl 700 with SO4
            // 1000 (sum 1700) passes.
            if (RoundConcentration(towerWaterAtScaleTemp.Conventional.Cl[SpeciesSubunit.Ppm]) <= RoundConcentration(CL_MAX[SpeciesSubunit.Ppm]) &&
                RoundConcentration(towerClSO4) > RoundConcentration(CLSO4_MAX))
            {
                result.ResultColor = MetricColor.Red;
                unableToRunMsg.AppendFormat(ci, Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_HighCl2,
                    towerClSO4, CLSO4_MAX);
            }
            // Temperatures are compared in the display subunit, so US runs compare in Fahrenheit
            // and SI runs in Celsius.
            Temperature corrosionTemperature = cwoData.CorrosionTemperature;
            if (RoundConcentration(corrosionTemperature[tempSubunit]) > RoundConcentration(CORROSION_TEMP_MAX[tempSubunit]))
            {
                // FormatResource receives the unit twice; the pattern it returns is then filled
                // with the measured and maximum temperatures.
                unableToRunMsg.AppendFormat(ci, FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_HighCorrTemp,
                    new[] { tempUnit, tempUnit }), corrosionTemperature, CORROSION_TEMP_MAX);
                result.ResultColor = MetricColor.Red;
            }
            if (unableToRunMsg.Length > 0)
            {
                // Wraps all collected reasons in the cannot-run message, replacing any
                // recommendation. No thresholds or colour grading follow.
                result.Recommendation = String.Format(ci, Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_CannotRun, unableToRunMsg);
            }
            else
            {
                // Recommendation messages
                StringBuilder warningMsg = new StringBuilder(PerformanceMetric.DefaultStringBuilderCapacity);
                // Informational notes are kept apart from warnings so they can be appended ahead
                // of the warnings at the end.
                StringBuilder informationalMsg = new StringBuilder(PerformanceMetric.DefaultStringBuilderCapacity);

                Calcium calculatedCa = towerWaterAtScaleTemp.Conventional.Ca;
                int caSigFigs;
                // Calcium is rounded to CaSignificantFigures before it is compared with CA_LIMIT
                // (1500 ppm as CaCO3). When it is higher, a warning is added and the limit
                // replaces the value used in the regression.
                if (calculatedCa[SpeciesSubunit.PpmAsCaCO3].RoundSignificantFigures(CaSignificantFigures, out caSigFigs) > CA_LIMIT[SpeciesSubunit.PpmAsCaCO3])
                {
                    string displayCaUnit = DISPLAY_UNITS[preferredUnit][typeof(Calcium)];
                    warningMsg.AppendFormat(ci,
                        Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_HighCa,
                        String.Format(ci, FormatSpeciesAsSigFig(CaSignificantFigures, displayCaUnit, 0), calculatedCa),
                        String.Format(ci, FormatSpeciesAsSigFig(CaSignificantFigures, displayCaUnit, 0), CA_LIMIT));
                    calculatedCa = CA_LIMIT;
                }

                // Temperatures below 30 °C are raised to 30 °C for the regression, and those above
                // 50 °C already blocked the run. Up to rounding, the regression therefore sees
                // only 30–50 °C.
                if (RoundConcentration(corrosionTemperature[tempSubunit]) < RoundConcentration(CORROSION_TEMP_MIN[tempSubunit]))
                {
                    warningMsg.AppendFormat(ci,
                        FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_LowCorrTemp, new[] { tempUnit, tempUnit }),
                        corrosionTemperature, CORROSION_TEMP_MIN);
                    corrosionTemperature = CORROSION_TEMP_MIN;
                }

                // PSO above 15 ppm is warned about and capped at 15 ppm for the regression.
                if (RoundConcentration(towerPSOInSpecies[SpeciesSubunit.Ppm]) > RoundConcentration(MAX_PSO[SpeciesSubunit.Ppm]))
                {
                    string displayPSOUnit = DISPLAY_UNITS[preferredUnit][typeof(PSO)];
                    warningMsg.AppendFormat(ci,
                        FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_HighPSO,
                            new[] { displayPSOUnit, displayPSOUnit }),
                        towerPSOInSpecies, MAX_PSO);
                    towerPSOInSpecies = MAX_PSO;
                }

                Zinc calculatedZinc = towerWaterAtScaleTemp.Conventional.Zn;
                Orthophosphate calculatedPO4 = towerWaterAtScaleTemp.Conventional.PO4;
                string displayZnUnit = DISPLAY_UNITS[preferredUnit][typeof(Zinc)];
                // Orthophosphate above 25 ppm is warned about and capped at 25 ppm.
                if (RoundConcentration(calculatedPO4[SpeciesSubunit.Ppm]) > RoundConcentration(PO4_MAX[SpeciesSubunit.Ppm]))
                {
                    string displayPO4Unit = DISPLAY_UNITS[preferredUnit][typeof(Orthophosphate)];
                    warningMsg.AppendFormat(ci,
                        FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_HighPO4,
                            new[] { displayPO4Unit, displayPO4Unit }),
                        calculatedPO4, PO4_MAX);
                    calculatedPO4 = PO4_MAX;
                }
                // Zinc above 3 ppm is capped with a warning. Zinc below 1.5 ppm only adds an
                // informational note and keeps its value; the else-if means at most one of the two
                // applies.
                if (RoundConcentration(calculatedZinc[SpeciesSubunit.Ppm]) > RoundConcentration(ZN_MAX[SpeciesSubunit.Ppm]))
                {
                    warningMsg.AppendFormat(ci,
                        FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_HighZn,
                            new[] { displayZnUnit, displayZnUnit }),
                        calculatedZinc, ZN_MAX);
                    calculatedZinc = ZN_MAX;
                }
                else if (RoundConcentration(calculatedZinc[SpeciesSubunit.Ppm]) < RoundConcentration(ZN_MIN[SpeciesSubunit.Ppm]))
                {
                    informationalMsg.AppendFormat(ci,
                        FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_LowZn,
                            new[] { displayZnUnit, displayZnUnit }),
                        calculatedZinc, ZN_MIN);
                }
                // The cap at 24 ppm lowers the polymer value, and with it the HSP difference
                // computed below.
                if (RoundConcentration(towerPolymerDosage) > RoundConcentration(MAX_POLYMER))
                {
                    warningMsg.AppendFormat(ci,
                        Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_HighPolymer,
                        towerPolymerDosage, MAX_POLYMER);
                    towerPolymerDosage = MAX_POLYMER;
                }
                // The closing inaccurate-results sentence is added once, and only when at least
                // one warning was written.
                if (warningMsg.Length > 0)
                {
                    warningMsg.AppendFormat(ci, Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_WarnInAccResults);
                }

                // A missing calcite saturation index counts as 0.0. The log is taken only for a
                // positive index, so an index of 0 or below leaves the log at 0 instead of -∞ or
                // NaN; an index of 10 gives 1.
                double towerCaCO3SaturationIndex =
                    towerWaterAtScaleTemp.SaturationIndices.ContainsKey(ScalingSpecies.CaCO3_Calcite) ?
                    towerWaterAtScaleTemp.SaturationIndices[ScalingSpecies.CaCO3_Calcite] : 0.0;
                double towerlog10CaCO3SI = 0.0;
                if (towerCaCO3SaturationIndex > 0)
                {
                    towerlog10CaCO3SI = System.Math.Log10(towerCaCO3SaturationIndex);
                }
                // The CaF2 saturation index also defaults to 0.0 when absent and is passed
                // unlogged.
                double towerCaF2SaturationIndex = towerWaterAtScaleTemp.SaturationIndices.ContainsKey(ScalingSpecies.CaF2) ?
                    towerWaterAtScaleTemp.SaturationIndices[ScalingSpecies.CaF2] : 0.0;
                // Quadratic in the log calcite index plus a linear temperature term, using the
                // possibly raised Celsius temperature. With a log index of 0 and 30 °C: 0.16968499
                // + 0.0504197 × 30 ≈ 1.682.
                double towerTCP =
                    0.16968499 -
                    0.6223 * towerlog10CaCO3SI +
                    0.6829276 * System.Math.Pow(towerlog10CaCO3SI, 2.0) +
                    0.0504197 * corrosionTemperature[Temperature.Subunit.Celsius];
                // Polymer left after subtracting the derived value, zinc, total iron and
                // aluminium; it may be negative. For example, 10 − 1.682 − 2 − 0.5 − 0.2 ≈ 5.62
                // ppm.
                double towerHSPDiff = towerPolymerDosage -
                    towerTCP -
                    calculatedZinc[SpeciesSubunit.Ppm] -
                    towerWaterAtScaleTemp.Calculated.TotalFe[SpeciesSubunit.Ppm] -
                    towerWaterAtScaleTemp.Conventional.Al[SpeciesSubunit.Ppm];

                // A positive operator-set rate becomes the green limit. In every branch the yellow
                // limit is 2 mil/yr higher, and each branch sets the opening recommendation text
                // that later messages are appended to.
                Velocity acceptableCorrosionRate = cwoData.MildSteelAcceptableCorrosionRate;
                Velocity minThreshold, maxThreshold;
                if (acceptableCorrosionRate > Velocity.Zero)
                {
                    minThreshold = acceptableCorrosionRate;
                    maxThreshold = minThreshold + CORROSION_THRESHOLD_DIFFERENCE;
                    result.Recommendation = String.Format(ci, FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_CorrRateSet, new[] { displayUnit }),
                        acceptableCorrosionRate);
                }
                else
                {
                    // Without a set rate, no pitting and no under-deposit corrosion gives 2–4
                    // mil/yr bands; either flag gives 1–3 mil/yr.
                    if (cwoData.Pitting == false && cwoData.UnderDepositCorrosion == false)
                    {
                        minThreshold = CORROSION_THRESHOLD_NO_PITTING;
                        maxThreshold = minThreshold + CORROSION_THRESHOLD_DIFFERENCE;
                        result.Recommendation = String.Format(ci, FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_NoPittingHistory, new[] { displayUnit }),
                            CORROSION_THRESHOLD_NO_PITTING);
                    }
                    else
                    {
                        minThreshold = CORROSION_THRESHOLD_WITH_PITTING;
                        maxThreshold = minThreshold + CORROSION_THRESHOLD_DIFFERENCE;
                        result.Recommendation = String.Format(ci, FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_HistoryFailures, new[] { displayUnit }),
                            CORROSION_THRESHOLD_WITH_PITTING);
                    }
                }

                // Arguments go in by position: the log calcite index fills the parameter named
                // log10TCP and the CaF2 index fills the one named CaCO3SI. Calcium, PSO, PO4, zinc
                // and temperature are the clamped values.
                Velocity corr = PSOLoAlkCorr(calculatedCa[SpeciesSubunit.PpmAsCaCO3],
                    towerWaterAtScaleTemp.pH,
                    towerClSO4,
                    towerHSPDiff,
                    towerPSOInSpecies[SpeciesSubunit.Ppm],
                    calculatedPO4[SpeciesSubunit.Ppm],
                    corrosionTemperature[Temperature.Subunit.Celsius],
                    calculatedZinc[SpeciesSubunit.Ppm],
                    towerlog10CaCO3SI,
                    towerCaF2SaturationIndex);
                result.ResultValue = corr;
                // The rate is scaled by the yellow limit; 3 mil/yr against a 4 mil/yr limit gives
                // 0.75.
                result.ScaledResultValue = corr / maxThreshold;
                // Grades after rounding in the display subunit. With 2–4 mil/yr bands, 1.5 is
                // green, 3 is yellow, 10 is red (very high) and 50 is red (too high, beyond
                // MAX_CORROSION).
                if (RoundConcentration(corr[corrSubunit]) <= RoundConcentration(minThreshold[corrSubunit]))
                {
                    result.ResultColor = MetricColor.Green;
                    result.Recommendation += String.Format(ci, FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_CorrosionBelowLimit, new[] { displayUnit }),
                        minThreshold);
                }
                else if (RoundConcentration(corr[corrSubunit]) <= RoundConcentration(maxThreshold[corrSubunit]))
                {
                    result.ResultColor = MetricColor.Yellow;
                    result.Recommendation += Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_CorrosionSlightlyHigh;
                }
                else if (RoundConcentration(corr[corrSubunit]) <= RoundConcentration(MAX_CORROSION[corrSubunit]))
                {
                    result.ResultColor = MetricColor.Red;
                    result.Recommendation += Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_CorrosionVeryHigh;
                }
                else
                {
                    result.ResultColor = MetricColor.Red;
                    result.Recommendation += Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_CorrosionTooHigh;
                }
                // Any molybdate that rounds above zero adds a note, whatever the grade.
                if (RoundConcentration(towerWaterAtScaleTemp.Conventional.MoO4[SpeciesSubunit.Ppm]) > 0.0)
                {
                    result.Recommendation += String.Format(ci, FormatResource(Bratero.Modeling.UnitOperation.Properties.Resources.PM_MSNonP_HasMolybdate, new[] { DISPLAY_UNITS[preferredUnit][typeof(Molybdate)] }), towerWaterAtScaleTemp.Conventional.MoO4);
                }
                // Informational notes are appended before warnings, after the threshold, grade and
                // molybdate text.
                if (informationalMsg.Length > 0)
                {
                    result.Recommendation += informationalMsg;
                }
                if (warningMsg.Length > 0)
                {
                    result.Recommendation += warningMsg;
                }
            }
            return result;
        }

        /// <summary>
        /// To verify if performance metric can be run.
        /// </summary>
        /// <param name="towerWater">Tower water stream.</param>
        /// <param name="products">Products.</param>
        /// <param name="cwoData">Cooling Water Operator Data.</param>
        /// <returns>Returns true if this performance metric is valid otherwise false.</returns>
        public override bool CanRun(Bratero.Modeling.Streams.Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            // Null products return false. Otherwise the metric needs mild steel, at least one
            // all-organic product, positive polymaleic acid, and a positive tagHCP or tagHSP2.
            if (cwoData.HasMildSteel && products != null)
            {
                if (products.Any(p => p.IsAllOrganic) &&
                    towerWater.Nonconventional.PolymaleicAcid > PolymaleicAcid.Zero)
                {
                    if (towerWater.Nonconventional.tagHCP > TagHCP.Zero ||
                        towerWater.Nonconventional.tagHSP2 > TagHSP2.Zero)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region - static properties -

        private static readonly PSO MAX_PSO = new PSO(15, SpeciesSubunit.Ppm);
        private static readonly MAlkalinity MALK_MIN = new MAlkalinity(10, SpeciesSubunit.PpmAsCaCO3); // CORROSION.xla, row 8
        private static readonly MAlkalinity MALK_MAX = new MAlkalinity(500, SpeciesSubunit.PpmAsCaCO3); // CORROSION.xla, row 9
        private const double MIN_POLYMER = 3; // CORROSION.xla, cell D1255
        private const double MAX_POLYMER = 24;
        private const double PBTC_TO_PSO_FACTOR = 0.75;
        private const double PH_MIN = 6.495;
        private const double PH_MAX = 9.0;
        private static readonly Chloride CL_MAX = new Chloride(800, SpeciesSubunit.Ppm); // CORROSION.xla, row 15
        private const double CLSO4_MED = 1500;
        private const double CLSO4_MAX = 3000;
        /// <summary>
        /// Reuses the numeric value of CLSO4_MED as a calcium limit in ppm as CaCO3, so changing
        /// CLSO4_MED also moves the calcium limit.
        /// </summary>
        private static readonly Calcium CA_LIMIT = new Calcium(CLSO4_MED, SpeciesSubunit.PpmAsCaCO3);  // CORROSION.xla, row 11
        private static readonly Orthophosphate PO4_MAX = new Orthophosphate(25.0, SpeciesSubunit.Ppm);  // CORROSION.xla, row 12
        private static readonly Zinc ZN_MIN = new Zinc(1.5, SpeciesSubunit.Ppm);  // CORROSION.xla, row 13
        private static readonly Zinc ZN_MAX = new Zinc(3.0, SpeciesSubunit.Ppm);  // CORROSION.xla, row 14
        private static readonly Temperature CORROSION_TEMP_MAX = new Temperature(50.0, Temperature.Subunit.Celsius); // CORROSION.xla, row 16
        private static readonly Temperature CORROSION_TEMP_MIN = new Temperature(30, Temperature.Subunit.Celsius); // CORROSION.xla, row 17

        private static readonly Velocity CORROSION_THRESHOLD_WITH_PITTING = new Velocity(1, Velocity.Subunit.mil_per_year); // CORROSION.xla, row 874
        /// <summary>
        /// Added to whichever green limit is chosen to get the yellow limit.
        /// </summary>
        private static readonly Velocity CORROSION_THRESHOLD_DIFFERENCE = new Velocity(2, Velocity.Subunit.mil_per_year);
        private static readonly Velocity CORROSION_THRESHOLD_NO_PITTING = new Velocity(2, Velocity.Subunit.mil_per_year); // CORROSION.xla, row 873
        /// <summary>
        /// Only separates the two red messages; it does not change the colour.
        /// </summary>
        private static readonly Velocity MAX_CORROSION = new Velocity(40, Velocity.Subunit.mil_per_year);

        // if the corrosion calculation falls below this threshold, we need to modify the value
        private const double CORROSION_MOD_THRESHOLD = 0.1;
        /// <summary>
        /// Maps each quantity type to a subunit name for SI and US. Every type Solve looks up is
        /// present in both tables, so any new lookup needs an entry in each, or the indexer throws.
        /// </summary>
        private static readonly Dictionary<UnitSystem, Dictionary<Type, String>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<Type, String>>
            {
                { UnitSystem.SI, new Dictionary<Type, String>
                    {
                        {typeof(Velrirel.Numerics.SI.Temperature), Velrirel.Numerics.SI.Temperature.Subunit.Celsius.ToString()},
                        {typeof(Velrirel.Numerics.SI.Velocity), Velrirel.Numerics.SI.Velocity.Subunit.millimeter_per_year.ToString()},
                        {typeof(Bratero.Modeling.Species.MAlkalinity), Bratero.Modeling.Species.SpeciesSubunit.PpmAsCaCO3.ToString()},
                        {typeof(Bratero.Modeling.Species.Calcium), Bratero.Modeling.Species.SpeciesSubunit.PpmAsCaCO3.ToString()},
                        {typeof(Bratero.Modeling.Species.Orthophosphate), Bratero.Modeling.Species.SpeciesSubunit.Ppm.ToString()},
                        {typeof(Bratero.Modeling.Species.Zinc), Bratero.Modeling.Species.SpeciesSubunit.Ppm.ToString()},
                        {typeof(Bratero.Modeling.Species.Chloride), Bratero.Modeling.Species.SpeciesSubunit.Ppm.ToString()},
                        {typeof(Bratero.Modeling.Species.Molybdate), Bratero.Modeling.Species.SpeciesSubunit.Ppm.ToString()},
                        {typeof(Bratero.Modeling.Species.PSO), Bratero.Modeling.Species.SpeciesSubunit.Ppm.ToString()}
                    }
                },
                { UnitSystem.US, new Dictionary<Type, String>
                    {
                        {typeof(Velrirel.Numerics.SI.Temperature), Velrirel.Numerics.SI.Temperature.Subunit.Fahrenheit.ToString()},
                        {typeof(Velrirel.Numerics.SI.Velocity), Velrirel.Numerics.SI.Velocity.Subunit.mil_per_year.ToString()},
                        {typeof(Bratero.Modeling.Species.MAlkalinity), Bratero.Modeling.Species.SpeciesSubunit.PpmAsCaCO3.ToString()},
                        {typeof(Bratero.Modeling.Species.Calcium), Bratero.Modeling.Species.SpeciesSubunit.PpmAsCaCO3.ToString()},
                        {typeof(Bratero.Modeling.Species.Orthophosphate), Bratero.Modeling.Species.SpeciesSubunit.Ppm.ToString()},
                        {typeof(Bratero.Modeling.Species.Zinc), Bratero.Modeling.Species.SpeciesSubunit.Ppm.ToString()},
                        {typeof(Bratero.Modeling.Species.Chloride), Bratero.Modeling.Species.SpeciesSubunit.Ppm.ToString()},
                        {typeof(Bratero.Modeling.Species.Molybdate), Bratero.Modeling.Species.SpeciesSubunit.Ppm.ToString()},
                        {typeof(Bratero.Modeling.Species.PSO), Bratero.Modeling.Species.SpeciesSubunit.Ppm.ToString()}
                    }
                }
            };
        #endregion

        /// <summary>
        /// Calculations associated with LO alk water
        /// </summary>
        /// <param name="Ca">Calcium</param>
        /// <param name="pH">pH</param>
        /// <param name="ClSO4">Cl + SO4</param>
        /// <param name="HSPdiff">HSP diff</param>
        /// <param name="PSO">PSO</param>
        /// <param name="PO4">PO4</param>
        /// <param name="corrTempC">Corrosion Temp Celsius</param>
        /// <param name="Zn">Zinc</param>
        /// <param name="log10TCP">Log 10 of TC Phos</param>
        /// <param name="CaCO3SI">CaCO3 SI</param>
        /// <returns>Corrosion value</returns>
        private Velocity PSOLoAlkCorr(double Ca, double pH, double ClSO4, double HSPdiff, double PSO, double PO4,
            double corrTempC, double Zn, double log10TCP, double CaCO3SI)
        {
            // Negative calcium or Cl+SO4 would give NaN square roots. The sCa * sCa term below
            // reproduces calcium itself.
            double sCa = Math.Sqrt(Ca);
            double sClSO4 = Math.Sqrt(ClSO4);
            // Second-order regression with linear terms, squares and pairwise products of the
            // inputs; its value is the square root of the rate.
            double tpCorr = 	// taken from CORROSION.xls, "PSO LO Alk Corr" macro in CORROSION.bas
                4.78840654905235 - 0.142747650621886 * sCa
                + 0.0687564998480097 * sClSO4
                - 0.11326600052326 * PSO
                - 0.246073774396168 * PO4
                - 0.274415334086574 * corrTempC
                + 5.74139490247023 * Zn
                + 0.128864004710865 * CaCO3SI
                + 2.41758529026437 * log10TCP
                + 1.08595610424825 * HSPdiff
                + sCa * sCa * 0.00168208806986882
                + PSO * PO4 * 0.00917231658084725
                + PO4 * PO4 * 0.00594832775540976
                + corrTempC * corrTempC * 0.00114743784445918
                - PO4 * Zn * 0.0420705147777382
                - corrTempC * Zn * 0.0162820093228753
                + corrTempC * pH * 0.0287965416235967
                - Zn * pH * 0.739772983898225
                - corrTempC * CaCO3SI * 0.000905711543409252
                - Zn * CaCO3SI * 0.0267615919699778
                - CaCO3SI * CaCO3SI * 0.000803396090895442
                - sClSO4 * log10TCP * 0.00821808925959611
                + Zn * log10TCP * 0.595225966021724
                - pH * log10TCP * 0.589225968320679
                + log10TCP * log10TCP * 0.537916541040712
                - sClSO4 * HSPdiff * 0.00234660304172653
                - pH * HSPdiff * 0.167852387951076
                + log10TCP * HSPdiff * 0.100419996427696
                + HSPdiff * HSPdiff * 0.0079730938125255;
            // Squaring makes the rate non-negative and drops the sign, so −2 gives 4 mil/yr. A
            // value of 0.2 gives 0.04, which is raised to the 0.1 floor.
            double corr = Math.Pow(tpCorr, 2); // CORROSION.xla, cell D1357
            if (corr < CORROSION_MOD_THRESHOLD)
            {
                corr = CORROSION_MOD_THRESHOLD;
            }
            // Always returned in mil/yr; Solve converts it to the display subunit only when
            // grading.
            return new Velocity(corr, Velocity.Subunit.mil_per_year);
        }
    }
}
