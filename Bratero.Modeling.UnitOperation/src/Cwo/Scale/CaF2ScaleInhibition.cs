using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using Bratero.Modeling.UnitOperation.Properties;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Core;
using SpeciesSubunit = Bratero.Modeling.Species.SpeciesSubunit ;

namespace Bratero.Modeling.UnitOperation.Cwo.Scale
{
    using Resources = Bratero.Modeling.UnitOperation.Properties.Resources;
    /// <summary>
    /// Calcium fluoride scale inhibition performance metric
    /// Ported from version 4 code - CWO.CalciumFluorideScaleInhibition
    /// Models requiring this metric: CWO400, CWO600, CWO1000
    /// </summary>
    public class CaF2ScaleInhibition : PerformanceMetric
    {
        #region fields

        /// <summary>
        /// Conversion factor from CaF2 saturation index to equivalent phosphonate dose.
        /// 2.13 ppm active non-polymeric phosphonocarboxylic acid scale inhibitor (NPPCA, non-natural AA) reduces 1 saturation index unit of CaF2 by 2.13
        /// NPPCA is approximately 50% active phosphonate (i.e. somewhere between PSO and HEDP of the same concentration).
        /// A set concentration of NPPCA (as a naturally occurring amino acid) is expected to provide an SI reduction effectiveness for CaF2 of 70% of the same concentration of HEDP
        /// </summary>
        private const double CAF2_CONVERSION_FACTOR = 2.13;

        #region CaF2 saturation index limits
        /// <summary>
        /// The CaF2 SI at or below which no scale inhibitor is required
        /// </summary>
        private const double CAF2_SI_MIN = 1.5;

        /// <summary>
        /// The maximum CaF2 SI acceptable without running out of PSO (actually called "Phosphino-succinic Oligomer")
        /// </summary>
        private const double CAF2_SI_MAX_WITH_PSO = 30.0;

        /// <summary>
        /// The maximum CaF2 SI acceptable even at twice the required dose
        /// </summary>
        private const double CAF2_SI_MAX_WITH_HEDP = 70.0;

        /// <summary>
        /// The maximum CaF2 SI acceptable with no scale inhibitor dose
        /// </summary>
        private const double CAF2_SI_MAX_WITH_NO_DOSE = 2.0;

        /// <summary>
        /// PSO should be dosed at half the equivalent HEDP dose.  Based on Green Cross documentation
        /// </summary>
        private const double PSO_TO_HEDP_FACTOR = 0.5;

        #endregion

        #region constants related to metric result value

        /// <summary>
        /// Represents the most desirable result value compared to best possible result
        /// </summary>
        private const double RESULT_WITH_NO_SCALE_PROBLEMS = 1.0;

        /// <summary>
        /// Represents the least desirable result value compared to best possible result
        /// </summary>
        private const double RESULT_WITH_HIGH_SCALE_PROBLEMS = 0.0;

        /// <summary>
        /// Represents moderately desirable result value compared to best possible result
        /// </summary>
        private const double RESULT_WITH_MODERATE_SCALE_PROBLEMS = 0.8;
        
        /// <summary>
        /// Used to determine whether the result should be green if we are exactly at the requested technology threshold.
        /// </summary>
        private const double THRESHOLD_VERY_LOW = 0.7;

        /// <summary>
        /// Used to determine whether the result should be yellow if we are exactly at the requested technology threshold.
        /// </summary>
        private const double THRESHOLD_LOW = RESULT_WITH_NO_SCALE_PROBLEMS - 0.1;

        #endregion

        /// <summary>
        /// Forward mapping of the type of species to the unit it will be displayed in (in various unit systems).
        /// </summary>
        private static readonly Dictionary<UnitSystem, Dictionary<Type, string>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<Type, string>>
        {
            { UnitSystem.SI, new Dictionary<Type, string>
                {
                    { typeof(HEDP), SpeciesSubunit.MilligramPerLiter.ToString() },
                    { typeof(PSO), SpeciesSubunit.MilligramPerLiter.ToString() }
                }
            },
            { UnitSystem.US, new Dictionary<Type, string>
                {
                    { typeof(HEDP), SpeciesSubunit.MilligramPerLiter.ToString() },
                    { typeof(PSO), SpeciesSubunit.MilligramPerLiter.ToString() }
                }
            }
        };

        #endregion

        #region properties

        public override int SortOrder => 14;

        #endregion

        #region constructors

        public CaF2ScaleInhibition()
        { }

        #endregion

        #region public interface

        /// <summary>
        /// Calculates the metric result based on current system state and user input.
        /// if cannot be calculated for any reason, returns result with 
        /// ResultValueNumber == null, and Message explaining the problem.
        /// </summary>
        /// <param name="ci">The culture info from the UI.</param>
        /// <param name="towerWater">State of the cooling water used in system in question.</param>
        /// <param name="products">A list of all products dosed in the system.</param>
        /// <param name="cwoData">Other data relevant to cooling water optimization.</param>
        /// <param name="preferredUnit">Preferred unit system (user selected by clicking the button on status bar).</param>
        /// <returns>Evaluation of the performance metric.</returns>
        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            ValidateInputs(towerWater, products, cwoData);
            var result = new PerformanceMetricResult(MetricCategory.Scale, Names.CaF2Scale, MetricModelID.CaF2ScaleInhibition, double.NaN);

            if (cwoData.SeaWater)
            {
                // The recommendation text is built by appending pieces in order: the model used,
                // the treatment in use, the required dose, and then the verdict. This assignment
                // starts the text, and later steps use +=.
                result.Recommendation = string.Format(ci, Resources.PM_CaF2_NoProblems);
                result.ResultColor = MetricColor.Green;
                result.ResultValue = RESULT_WITH_NO_SCALE_PROBLEMS;
                // Sea water is reported as free of scale problems before any saturation index is
                // read. CanRun also hides the metric in that case.
                result.ScaledResultValue = (double)result.ResultValue / THRESHOLD_LOW;
                return result;
            }

            double actualCaF2SI = 0;
            if (towerWater.SaturationIndices.ContainsKey(ScalingSpecies.CaF2))
                actualCaF2SI = towerWater.SaturationIndices[ScalingSpecies.CaF2];
            // The measured SI is divided by the conversion factor, so every later limit check and
            // dose formula works on this scaled value rather than on the measured SI. Example:
            // measured SI 6.39 gives 3.0. A missing CaF2 entry leaves the SI at 0, which falls
            // under the minimum and scores green.
            double requiredCaF2SI = actualCaF2SI / CAF2_CONVERSION_FACTOR;

            // Both sides are rounded before comparing so that a value that displays as the limit
            // counts as at the limit. At or below the minimum, no inhibitor is needed and the
            // score is full.
            if (RoundSaturationIndex(requiredCaF2SI) <= RoundSaturationIndex(CAF2_SI_MIN))
            {
                result.Recommendation = string.Format(ci, Resources.PM_CaF2_NoInhibitorReqd);
                result.ResultColor = MetricColor.Green;
                result.ResultValue = RESULT_WITH_NO_SCALE_PROBLEMS;
                result.ScaledResultValue = (double)result.ResultValue / THRESHOLD_LOW;
                return result;
            }

            // The dose is stored as HEDP so that the current PSO or HEDP dose can be compared with
            // it in the same unit.
            HEDP requiredCaF2Dose = HEDP.Zero;
            if (cwoData.SteelCaster)
            {
                result.Recommendation = string.Format(ci, Resources.PM_CaF2_CasterModel);
                // The caster model is linear. Example: a scaled SI of 10 needs 1.147 mg/L HEDP.
                requiredCaF2Dose = new HEDP(0.1147 * requiredCaF2SI, SpeciesSubunit.MilligramPerLiter);
            }
            else
            {
                result.Recommendation = string.Format(ci, Resources.PM_CaF2_StandardModel);//Documented in Scale_Inhibitor_Estimation_Doc
                // The standard model is quadratic in the scaled SI. Example: 10 gives
                // 0.0005922*100 + 0.04446*10, or about 0.504 mg/L HEDP.
                requiredCaF2Dose = new HEDP(0.0005922 * Math.Pow((double)requiredCaF2SI, 2) + 0.04446 * requiredCaF2SI, SpeciesSubunit.MilligramPerLiter);
            }

            // "If (<PSO> > 0) Then" (per Green Cross documentation)
            HEDP currentTreatmentDose = HEDP.Zero;
            bool usingPSO = false;
            bool usingHEDP = false;
            if (towerWater.Nonconventional.PSO > PSO.Zero)
            {
                usingPSO = true;
                // PSO counts at half strength as HEDP. Example: 4 mg/L PSO gives 2 mg/L
                // HEDP-equivalent.
                currentTreatmentDose = new HEDP(towerWater.Nonconventional.PSO[SpeciesSubunit.MilligramPerLiter] * PSO_TO_HEDP_FACTOR, SpeciesSubunit.MilligramPerLiter);
            }
            // HEDP takes over only when it exceeds the PSO dose already converted to HEDP, so when
            // both are dosed the larger HEDP-equivalent dose wins and only one branch below
            // applies. On a tie, PSO is kept.
            if (towerWater.Nonconventional.HEDP > currentTreatmentDose)
            {
                usingPSO = false;
                usingHEDP = true;
                currentTreatmentDose = towerWater.Nonconventional.HEDP;
            }

            // Effectiveness is the ratio of dose in use to dose required, both as HEDP. Example:
            // 1.5 mg/L in use against 2.0 mg/L required gives 0.75, which is above 0.7 but below
            // 0.9, so yellow. The division is only reached when required SI is above the minimum,
            // so the required dose is not zero there.
            double scaleInhibitorEffectiveness = currentTreatmentDose / requiredCaF2Dose;
            // Only SI and USCS have entries here, so any other unit system would throw
            // KeyNotFoundException. Both currently display in mg/L.
            string displayUnits = DISPLAY_UNITS[preferredUnit][typeof(HEDP)];
            string displayUnitsPSO = DISPLAY_UNITS[preferredUnit][typeof(PSO)];

            if (usingPSO)
            {
                result.Recommendation += string.Format(ci, FormatResource(Resources.PM_CaF2_IsPSO, displayUnitsPSO), towerWater.Nonconventional.PSO);
                // Above the PSO limit the score is forced to 0 whatever dose is in use. The limit
                // is compared against the scaled SI, not the measured one.
                if (RoundSaturationIndex(requiredCaF2SI) > RoundSaturationIndex(CAF2_SI_MAX_WITH_PSO))
                {
                    result.ResultColor = MetricColor.Red;
                    result.Recommendation += string.Format(new SignificantFiguresFormatter(ci), Resources.PM_CaF2_AbovePSO, ApplyThreshold(actualCaF2SI), CAF2_SI_MAX_WITH_PSO);
                    scaleInhibitorEffectiveness = 0;
                }
                else
                {
                    // The required dose is shown as PSO, so the HEDP-equivalent dose is divided by
                    // 0.5, which doubles it to match how PSO is dosed.
                    result.Recommendation += string.Format(new SignificantFiguresFormatter(ci), Resources.PM_CaF2_RequiredDose,
                                                           string.Format(FormatSpecies(displayUnits, 0), requiredCaF2Dose / PSO_TO_HEDP_FACTOR),
                                                           ApplyThreshold(actualCaF2SI));
                    // The color bands are: 0.7 or below is red, below 0.9 is yellow, and 0.9 or
                    // above is green. Effectiveness is not capped, so overdosing can push the
                    // result above 1.
                    if (scaleInhibitorEffectiveness <= THRESHOLD_VERY_LOW)
                    {
                        result.ResultColor = MetricColor.Red;
                        result.Recommendation += string.Format(ci, Resources.PM_CaF2_ValueTooLow);
                    }
                    else if (scaleInhibitorEffectiveness < THRESHOLD_LOW)
                    {
                        result.ResultColor = MetricColor.Yellow;
                        result.Recommendation += string.Format(ci, Resources.PM_CaF2_ValueLow);
                    }
                    else
                    {
                        result.ResultColor = MetricColor.Green;
                        result.Recommendation += Resources.PM_CaF2_ValueGood;
                    }
                }
            }
            else if (usingHEDP)
            {
                result.Recommendation += string.Format(ci, FormatResource(Resources.PM_CaF2_IsHEDP, displayUnits), towerWater.Nonconventional.HEDP);
                // HEDP allows a higher ceiling than PSO, 70 against 30. Above it the score is
                // forced to 0.
                if (RoundSaturationIndex(requiredCaF2SI) > RoundSaturationIndex(CAF2_SI_MAX_WITH_HEDP))
                {
                    result.ResultColor = MetricColor.Red;
                    result.Recommendation += string.Format(new SignificantFiguresFormatter(ci), Resources.PM_CaF2_AboveHEDP, ApplyThreshold(actualCaF2SI), CAF2_SI_MAX_WITH_HEDP);
                    scaleInhibitorEffectiveness = 0;
                }
                else
                {
                    result.Recommendation += string.Format(new SignificantFiguresFormatter(ci), Resources.PM_CaF2_RequiredDose, string.Format(FormatSpecies(displayUnits, 0), requiredCaF2Dose), ApplyThreshold(actualCaF2SI));
                    if (scaleInhibitorEffectiveness <= THRESHOLD_VERY_LOW)
                    {
                        result.ResultColor = MetricColor.Red;
                        result.Recommendation += string.Format(ci, Resources.PM_CaF2_ValueTooLow);
                    }
                    else if (scaleInhibitorEffectiveness < THRESHOLD_LOW)
                    {
                        result.ResultColor = MetricColor.Yellow;
                        result.Recommendation += string.Format(ci, Resources.PM_CaF2_ValueLow);
                    }
                    else
                    {
                        result.ResultColor = MetricColor.Green;
                        result.Recommendation += Resources.PM_CaF2_ValueGood;
                    }
                }
            }
            else  //No PSO or HEDP
            {
                result.Recommendation += string.Format(ci, Resources.PM_CaF2_NoPSOHEDP);
                // With no inhibitor, a scaled SI just over the minimum, up to 2.0, is scored a
                // fixed 0.8 and yellow. Anything higher scores 0 and red.
                if (RoundSaturationIndex(requiredCaF2SI) > RoundSaturationIndex(CAF2_SI_MAX_WITH_NO_DOSE))
                {
                    result.ResultColor = MetricColor.Red;
                    result.Recommendation += string.Format(new SignificantFiguresFormatter(ci), Resources.PM_CaF2_NeedInhibitor, ApplyThreshold(actualCaF2SI));
                    scaleInhibitorEffectiveness = 0;
                }
                else
                {
                    result.ResultColor = MetricColor.Yellow;
                    result.Recommendation += string.Format(new SignificantFiguresFormatter(ci), Resources.PM_CaF2_MayNeedInhibitor, ApplyThreshold(actualCaF2SI));
                    scaleInhibitorEffectiveness = RESULT_WITH_MODERATE_SCALE_PROBLEMS;
                }
            }

            result.ResultValue = scaleInhibitorEffectiveness;
            // The result is scaled against 0.9, so the green boundary maps to 1.0. Example: 0.8
            // becomes about 0.889.
            result.ScaledResultValue = scaleInhibitorEffectiveness / THRESHOLD_LOW;
            return result;
        }

        /// <summary>
        /// Returns if the metric should be calculated give the model
        /// </summary>
        /// <param name="towerWater">State of the cooling water used in system in question.</param>
        /// <param name="products">A list of all products dosed in the system.</param>
        /// <param name="cwoData">Other data relevant to cooling water optimization.</param>
        /// <returns>True if the metric should to be displayed.</returns>
        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            // Don't display CaF2 scale for sea water cooling towers
            return !cwoData.SeaWater;
        }

        #endregion
    }
}
