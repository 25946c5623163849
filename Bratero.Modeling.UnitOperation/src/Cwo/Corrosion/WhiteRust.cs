/*
 * Scores white-rust risk on galvanized steel by starting at 1.0 and deducting for each unfavorable
 * condition. These are pH above 9, calcium below 50 ppm, high or moderate chloride/sulfate, and
 * free residual chlorine above 1 mg/L. The problem texts gather in a StringBuilder that some
 * verdict messages include. After any deduction, the measured inhibitor divided by the 2.24 mg/L
 * requirement chooses red, yellow or green; with no deductions the result is green. The remaining
 * score becomes the result value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Bratero.Modeling.Streams;
using Bratero.Modeling.Species;
using System.Diagnostics.CodeAnalysis;
using Velrirel.Core;


namespace Bratero.Modeling.UnitOperation.Cwo.Corrosion
{
    public class WhiteRust : PerformanceMetric
    {
        #region Constants

        private const double THRESH_WITH_NO_PROBLEMS = 1.0;
        /// <summary>
        /// A single 0.2 deduction leaves exactly 0.8, which is not below this threshold. A 0.4
        /// deduction, or two 0.2 deductions, falls below it.
        /// </summary>
        private const double THRESH_WITH_ONE_PROBLEM = 0.8;
        /// <summary>
        /// The pH and high chloride/sulfate checks deduct a hard-coded 0.4 instead. With every
        /// check failing, the score reaches 1.0−0.4−0.2−0.4−0.2 = −0.2, so the result can be
        /// negative.
        /// </summary>
        private const double RESULT_REDUCTION_PER_PROBLEM = 0.2;
        private const double RECOMMENDED_DOSAGE_FRACTION = 0.9; // 90% dosage recommended even when all aspects are favorable >= 0.9 * Required INH

        private static readonly Calcium CA_MIN = new Calcium(50.0, Bratero.Modeling.Species.SpeciesSubunit.Ppm);
        private static readonly Chloride CHLORIDE_LOW = new Chloride(300.0, SpeciesSubunit.MilligramPerLiter);
        private static readonly Chloride CHLORIDE_HIGH = new Chloride(1000.0, SpeciesSubunit.MilligramPerLiter);
        private static readonly Sulfate SO4_LOW = new Sulfate(300.0, SpeciesSubunit.MilligramPerLiter);
        private static readonly Sulfate SO4_HIGH = new Sulfate(1000.0, SpeciesSubunit.MilligramPerLiter);
        private static readonly Chlorine FREEHALOGEN_MAX = new Chlorine(1.0, SpeciesSubunit.MilligramPerLiter);
        private const double PH_MAX = 9.0;
        private static readonly WhiteRustInhibitor REQUIRED_INH = new WhiteRustInhibitor(2.24, SpeciesSubunit.MilligramPerLiter);
        /// <summary>
        /// Only US and SI are keyed, so any other preferredUnit throws KeyNotFoundException
        /// wherever a lookup runs; lookups happen only inside failing checks.
        /// </summary>
        private static readonly Dictionary<UnitSystem, Dictionary<Type, string>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<Type, string>>
        {
            { UnitSystem.US, new Dictionary<Type, string> {
                { typeof(Calcium), SpeciesSubunit.Ppm.ToString() },
                { typeof(Chloride), SpeciesSubunit.MilligramPerLiter.ToString() },
                { typeof(Chlorine), SpeciesSubunit.MilligramPerLiter.ToString() },
                { typeof(Sulfate), SpeciesSubunit.MilligramPerLiter.ToString() } } },
            { UnitSystem.SI, new Dictionary<Type, string> {
                { typeof(Calcium), SpeciesSubunit.Ppm.ToString() },
                { typeof(Chloride), SpeciesSubunit.MilligramPerLiter.ToString() },
                { typeof(Chlorine), SpeciesSubunit.MilligramPerLiter.ToString() },
                { typeof(Sulfate), SpeciesSubunit.MilligramPerLiter.ToString() } } }
        };

        #endregion

        public override int SortOrder
        {
            get { return 13; }
        }

        #region Implemented Methods

        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            ValidateInputs(towerWater, products, cwoData);

            PerformanceMetricResult result = new PerformanceMetricResult(MetricCategory.Corrosion, Names.WhiteRust, MetricModelID.WhiteRust, double.NaN);
            StringBuilder recommendation = new StringBuilder(DefaultStringBuilderCapacity);
            // Each problem found takes its share off the score. For example, high pH plus low Ca
            // gives 1.0-0.4-0.2 = 0.4.
            double remainingScore = THRESH_WITH_NO_PROBLEMS;
            // Read once and used for both the dosage ratio and the zero checks that choose the
            // no-feed and historical texts.
            WhiteRustInhibitor whiteRustInhibitor = towerWater.Nonconventional.WhiteRustInh;

            if (RoundpH(towerWater.pH) > RoundpH(PH_MAX))
            {
                recommendation.AppendFormat(ci, Properties.Resources.PM_WhiteRust_HighPH, PH_MAX);
                remainingScore -= 0.4;
            }

            int figures;
            // Calcium is rounded to CaSignificantFigures before comparison, so a value that rounds
            // up to 50 ppm passes.
            if (towerWater.Conventional.Ca[SpeciesSubunit.Ppm].RoundSignificantFigures(PerformanceMetric.CaSignificantFigures, out figures) < CA_MIN[SpeciesSubunit.Ppm])
            {
                // The message shows the 50 ppm minimum formatted with the display unit, not the
                // measured calcium.
                recommendation.AppendFormat(ci, Properties.Resources.PM_WhiteRust_LowCa
                                            , string.Format(ci, FormatSpeciesAsSigFig(CaSignificantFigures,
                                                                                     DISPLAY_UNITS[preferredUnit][typeof(Calcium)], 0), CA_MIN));
                remainingScore -= RESULT_REDUCTION_PER_PROBLEM;
            }

            if ((RoundConcentration(towerWater.Conventional.Cl[SpeciesSubunit.MilligramPerLiter]) >= RoundConcentration(CHLORIDE_HIGH[SpeciesSubunit.MilligramPerLiter]))
                || (RoundConcentration(towerWater.Conventional.SO4[SpeciesSubunit.MilligramPerLiter]) >= RoundConcentration(SO4_HIGH[SpeciesSubunit.MilligramPerLiter])))
            {
                // Either ion at or above 1000 mg/L triggers the larger deduction, and the else-if
                // prevents a second moderate deduction. The message quotes only the chloride limit
                // and unit.
                recommendation.AppendFormat(ci, FormatResource(Properties.Resources.PM_WhiteRust_ClSO4VHigh
                                            , DISPLAY_UNITS[preferredUnit][typeof(Chloride)]), CHLORIDE_HIGH);
                remainingScore -= 0.4;
            }
            else if ((RoundConcentration(towerWater.Conventional.Cl[SpeciesSubunit.MilligramPerLiter]) > RoundConcentration(CHLORIDE_LOW[SpeciesSubunit.MilligramPerLiter])) &&
                     (RoundConcentration(towerWater.Conventional.Cl[SpeciesSubunit.MilligramPerLiter]) < RoundConcentration(CHLORIDE_HIGH[SpeciesSubunit.MilligramPerLiter])) ||
                     (RoundConcentration(towerWater.Conventional.SO4[SpeciesSubunit.MilligramPerLiter]) > RoundConcentration(SO4_LOW[SpeciesSubunit.MilligramPerLiter])) &&
                     (RoundConcentration(towerWater.Conventional.SO4[SpeciesSubunit.MilligramPerLiter]) < RoundConcentration(SO4_HIGH[SpeciesSubunit.MilligramPerLiter])))
            {
                // By C# precedence the condition is (Cl strictly between 300 and 1000) or (SO4
                // strictly between 300 and 1000), on rounded mg/L, so exactly 300 does not count.
                recommendation.AppendFormat(ci, FormatResource(Properties.Resources.PM_WhiteRust_ClSO4High
                                            , DISPLAY_UNITS[preferredUnit][typeof(Chloride)]), CHLORIDE_LOW);
                remainingScore -= RESULT_REDUCTION_PER_PROBLEM;
            }

            if (RoundConcentration(cwoData.FreeResidualChlorine[SpeciesSubunit.MilligramPerLiter]) > RoundConcentration(FREEHALOGEN_MAX[SpeciesSubunit.MilligramPerLiter]))
            {
                string dispUnitsFreeHalogen = DISPLAY_UNITS[preferredUnit][typeof(Chlorine)];
                // Free residual chlorine comes from the CWO data, not the stream; the message
                // shows both the measured value and the limit.
                recommendation.AppendFormat(ci, FormatResource(Properties.Resources.PM_WhiteRust_HighFRC, dispUnitsFreeHalogen, dispUnitsFreeHalogen), cwoData.FreeResidualChlorine, FREEHALOGEN_MAX);
                remainingScore -= RESULT_REDUCTION_PER_PROBLEM;
            }

            // Result will be less than 1.0 if we determined a problem exists
            if (remainingScore < THRESH_WITH_NO_PROBLEMS)
            {
                // What is the ratio of actual operating inhibitor to the required inhibitor?
                double towerActualDosageFraction = whiteRustInhibitor / REQUIRED_INH;

                if (remainingScore < THRESH_WITH_ONE_PROBLEM)
                {
                    // For example, 1.12 mg/L of inhibitor gives 1.12 / 2.24 = 0.5, below 0.9, so
                    // the result is red; 2.016 mg/L sits exactly at 0.9 and goes yellow.
                    if (towerActualDosageFraction < RECOMMENDED_DOSAGE_FRACTION)
                    {
                        result.ResultColor = MetricColor.Red;
                        // A ratio of exactly zero selects the no-feed text; any positive shortfall
                        // quotes the ratio.
                        if (towerActualDosageFraction == 0.0)
                            result.Recommendation += string.Format(ci, Properties.Resources.PM_WhiteRust_RedNoFeed, recommendation.ToString());
                        else
                            result.Recommendation += string.Format(ci, Properties.Resources.PM_WhiteRust_RedLowFeed, recommendation.ToString(), towerActualDosageFraction);
                    }
                    else
                    {
                        result.ResultColor = MetricColor.Yellow;
                        result.Recommendation += string.Format(ci, Properties.Resources.PM_WhiteRust_Moderate, recommendation.ToString());
                    }
                }
                else if (towerActualDosageFraction < RECOMMENDED_DOSAGE_FRACTION)
                {
                    result.ResultColor = MetricColor.Yellow;
                    // Reached only with a score of exactly 0.8. Here only the no-feed text
                    // includes the problem list; the low-feed text carries just the ratio.
                    if (towerActualDosageFraction == 0)
                        result.Recommendation += string.Format(ci, Properties.Resources.PM_WhiteRust_YellowNoFeed, recommendation.ToString());
                    else
                        result.Recommendation += string.Format(ci, Properties.Resources.PM_WhiteRust_Low, towerActualDosageFraction);
                }
                else
                {
                    // Dosage at or above 90% makes one minor problem acceptable, and the problem
                    // text is not reported.
                    result.ResultColor = MetricColor.Green;
                    result.Recommendation += string.Format(ci, Properties.Resources.PM_WhiteRust_Normal);
                }
            }
            else
            {  // Result is "good", but there are still some kinks left to iron out
                result.ResultColor = MetricColor.Green;
                // With no problems, a zero inhibitor is reported as not needed and any other value
                // as normal.
                if (whiteRustInhibitor == WhiteRustInhibitor.Zero)
                    result.Recommendation += string.Format(ci, Properties.Resources.PM_WhiteRust_NotNeeded);
                else
                    result.Recommendation += string.Format(ci, Properties.Resources.PM_WhiteRust_Normal);
            }

            // Added after whichever verdict was chosen, so this note appears even on a green
            // result.
            if ((cwoData.WhiteRustCorrosionDeposit) && (whiteRustInhibitor == WhiteRustInhibitor.Zero))
            {
                result.Recommendation += Properties.Resources.PM_WhiteRust_Historical;
            }

            result.ResultValue = remainingScore;
            // Dividing by 1.0 leaves the score unchanged, so the scaled value equals it, such as
            // −0.2 when every check fails.
            result.ScaledResultValue = (double)result.ResultValue / THRESH_WITH_NO_PROBLEMS;

            return result;
        }

        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            // Only the galvanized-steel flag decides; no water data is checked.
            return cwoData.HasGalvanizedSteel;
        }

        #endregion

    }
}
