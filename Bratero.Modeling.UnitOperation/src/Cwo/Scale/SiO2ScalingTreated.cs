/*
 * Scores whether the silica-scale inhibitor in the tower water is enough for its silica level.
 * Solve turns the basin temperature into a silica solubility limit. When silica exceeds that
 * limit, it computes a temperature-corrected required inhibitor dose and reports the ratio of the
 * measured dose to it, colored red, yellow or green. Silica within the limit gives a fixed green
 * 1.0, and silica above 300 ppm gives a fixed red 0.5. CanRun admits the metric only without
 * seawater exchangers and with a nonzero inhibitor level.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Cwo.Scale
{
    /// <summary>
    /// Determines SiO2 Scaling Prevention
    /// </summary>
    public class SiO2ScalingTreated : PerformanceMetric
    {

        #region Fields

        #region Constants

        /// <summary>
        /// Cut-offs for the dose ratio: at or below 0.8 is red, below 1.0 is yellow. THRESH_LOW
        /// also divides ResultValue into ScaledResultValue, and at 1.0 it leaves the value
        /// unchanged.
        /// </summary>
        private const double THRESH_VERY_LOW = 0.8;
        private const double THRESH_LOW = 1.0;
        private static readonly Temperature BASIN_TEMP_LOW = new Temperature(10.0, Temperature.Subunit.Celsius);
        private static readonly Temperature BASIN_TEMP_HIGH = new Temperature(32.222, Temperature.Subunit.Celsius);
        private static readonly Silica SIO2_LIMIT_LOW = new Silica(150.0, SpeciesSubunit.Ppm);
        /// <summary>
        /// Between the two basin temperature bounds the limit is 1.35 ppm per °C plus 136.5 ppm.
        /// That gives 150 ppm at 10 °C and about 180 ppm at 32.222 °C, so the sloped line meets
        /// both flat limits.
        /// </summary>
        private const double SIO2_MEDIUM_SLOPE = 1.35;
        private static readonly Silica SIO2_MEDIUM_INTERCEPT = new Silica(136.5, SpeciesSubunit.Ppm);
        private static readonly Silica SIO2_LIMIT_HIGH = new Silica(180.0, SpeciesSubunit.Ppm);
        /// <summary>
        /// Above 270 ppm silica a warning is appended and a result that would be green becomes
        /// yellow. Above 300 ppm the dose calculation is skipped entirely.
        /// </summary>
        private static readonly SiO2Inhibitor_2 SIO2_INH_HIGH = new SiO2Inhibitor_2(270.0, SpeciesSubunit.Ppm);
        private static readonly SiO2Inhibitor_2 SIO2_INH_VERY_HIGH = new SiO2Inhibitor_2(300.0, SpeciesSubunit.Ppm);
        /// <summary>
        /// Scales the required dose down by 1% for each °F of basin temperature above 70 °F, and up
        /// by 1% for each °F below it.
        /// </summary>
        private const double INHIB_TEMP_CORR = -0.01;
        private static readonly Temperature INHIB_BASE_TEMP = new Temperature(70.0, Temperature.Subunit.Fahrenheit);
        /// <summary>
        /// Coefficients of a quadratic in silica ppm that gives the base inhibitor dose in ppm.
        /// </summary>
        private const double DOSEA = 0.0006764;
        private const double DOSEB = -0.1963;
        private const double DOSEC = 14.44;
        private const double HIGH_SIO2_RESULT = 0.5;
        /// <summary>
        /// Both unit systems map to ppm, so the preferred unit does not change how silica or
        /// inhibitor values are formatted.
        /// </summary>
        private static readonly Dictionary<UnitSystem, Dictionary<Type, string>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<Type, string>>()
        {
            { UnitSystem.SI, new Dictionary<Type, string> { { typeof(Silica), SpeciesSubunit.Ppm.ToString() }, { typeof(SiO2Inhibitor_2), SpeciesSubunit.Ppm.ToString() } } },
            { UnitSystem.US, new Dictionary<Type, string> { { typeof(Silica), SpeciesSubunit.Ppm.ToString() }, { typeof(SiO2Inhibitor_2), SpeciesSubunit.Ppm.ToString() } } }
        };

        #endregion Constants

        #endregion Fields

        #region Methods

        /// <summary>
        /// Gets the sort order (lower numbers are displayed first).
        /// </summary>
        /// <value>The sort order.</value>
        public override int SortOrder
        {
            get { return 10; }
        }

        /// <summary>
        /// Initializes a new instance of the SiO2ScalingTreated class.
        /// </summary>
        public SiO2ScalingTreated()
        {
        }

        /// <summary>
        /// Solves SiO2 Scaling Prevention.
        /// </summary>
        /// <param name="ci">The culture info.</param>
        /// <param name="towerWater">The tower water with calculated properties.</param>
        /// <param name="products">A collection of PAT products.</param>
        /// <param name="cwoData">Cooling water optimizer information.</param>
        /// <param name="preferredUnit">Unit of measure preferred by user.</param>
        /// <returns>
        /// Returns the SiO2 scaling prevention result.
        /// </returns>
        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            ValidateInputs(towerWater, products, cwoData);
            PerformanceMetricResult result = new PerformanceMetricResult(MetricCategory.Scale, Names.SiO2ScaleTreated, MetricModelID.SiO2ScalingTreated, Double.NaN);

            string trueUnitSi = DISPLAY_UNITS[preferredUnit][typeof(Silica)];
            string trueUnitInh = DISPLAY_UNITS[preferredUnit][typeof(SiO2Inhibitor_2)];

            Temperature bt = cwoData.BasinTemperature;
            Silica solScale;

            if (bt <= BASIN_TEMP_LOW)
            {
                solScale = SIO2_LIMIT_LOW;
            }
            else if (bt < BASIN_TEMP_HIGH)
            {
                // Example: a 20 °C basin gives 1.35 × 20 + 136.5 = 163.5 ppm.
                solScale = new Silica(SIO2_MEDIUM_SLOPE * bt[Temperature.Subunit.Celsius], SpeciesSubunit.Ppm) + SIO2_MEDIUM_INTERCEPT;
            }
            else
            {
                solScale = SIO2_LIMIT_HIGH;
            }

            Silica sio2 = towerWater.Conventional.SiO2;
            // A factor above 1 means the silica exceeds its temperature-dependent solubility limit
            // and needs inhibitor.
            double solFactor = sio2 / solScale;

            // Compared without rounding, so silica of exactly 300 ppm still goes through the dose
            // calculation.
            if (sio2[SpeciesSubunit.Ppm] <= SIO2_INH_VERY_HIGH[SpeciesSubunit.Ppm])
            {
                if (solFactor > 1.0)
                {
                    // Inhibitor needed: dosage = tempCorr * (DOSEA * SiO2^2 + DOSEB * SiO2 + DOSEC), with SiO2 at least 175 ppm
                    // and tempCorr = 1 + (Basin Temperature - 70 F) * INHIB_TEMP_CORR
                    double tempFactrCalc = 1.0 + ((bt[Temperature.Subunit.Fahrenheit] - INHIB_BASE_TEMP[Temperature.Subunit.Fahrenheit]) * INHIB_TEMP_CORR);                       
                    // Silica below 175 ppm is treated as 175 ppm. Example: 175 gives a base dose
                    // of about 0.802 ppm and 200 gives about 2.236 ppm. At a 90 °F basin the
                    // factor is 0.8, so 200 ppm silica needs about 1.789 ppm.
                    double temp200Base = Math.Max(sio2[SpeciesSubunit.Ppm], 175.0D);
                    double TempUnitInhibitor = (DOSEA * Math.Pow(temp200Base, 2.0D)) + (DOSEB * temp200Base) + DOSEC;
                    SiO2Inhibitor_2 dosageNeeded = new SiO2Inhibitor_2((tempFactrCalc * TempUnitInhibitor), SpeciesSubunit.Ppm);
                    // Ratio of measured to required inhibitor, rounded before it is compared with
                    // the thresholds; 1.0 means the dose exactly meets the need.
                    double tempInhibitorScaling = RoundConcentration((towerWater.Nonconventional.SiO2Inhibitor_2[SpeciesSubunit.Ppm] / dosageNeeded[SpeciesSubunit.Ppm]));
                    result.ResultValue = tempInhibitorScaling;
                    result.ScaledResultValue = tempInhibitorScaling  / THRESH_LOW;
                    result.Recommendation += string.Format(ci, PerformanceMetric.FormatResource(Properties.Resources.PM_SiO2Treated_InhibitorPresent, trueUnitSi, trueUnitInh, trueUnitInh), sio2, dosageNeeded, towerWater.Nonconventional.SiO2Inhibitor_2);

                    if (RoundConcentration(sio2[SpeciesSubunit.Ppm]) > RoundConcentration(SIO2_INH_HIGH[SpeciesSubunit.Ppm]))
                    {
                        result.Recommendation += string.Format(ci, PerformanceMetric.FormatResource(Properties.Resources.PM_SiO2Treated_SiO2NotRec, trueUnitInh), SIO2_INH_HIGH);
                    }

                    // The red test runs first, so a ratio at or below 0.8 stays red even when the
                    // silica is also above 270 ppm.
                    if (tempInhibitorScaling <= THRESH_VERY_LOW)
                    {
                        result.ResultColor = MetricColor.Red;
                        result.Recommendation += Properties.Resources.PM_SiO2Treated_ValueTooHigh;
                    }
                    else if (tempInhibitorScaling < THRESH_LOW || sio2[SpeciesSubunit.Ppm] > SIO2_INH_HIGH[SpeciesSubunit.Ppm])
                    {
                        result.ResultColor = MetricColor.Yellow;
                        result.Recommendation += Properties.Resources.PM_SiO2Treated_ValueHigh;
                    }
                    else
                    {
                        result.ResultColor = MetricColor.Green;
                        result.Recommendation += Properties.Resources.PM_SiO2Treated_ValueGood;
                    }
                }
                else
                {
                    result.ResultColor = MetricColor.Green;
                    result.Recommendation += Properties.Resources.PM_SiO2Treated_NoInhibitorPresent;
                    // Silica within its solubility limit needs no inhibitor, so the result is
                    // pinned to THRESH_LOW, giving a scaled value of 1.0.
                    result.ResultValue = THRESH_LOW;
                    result.ScaledResultValue = (double)result.ResultValue / THRESH_LOW;
                }
            }
            else
            {
                // Silica above maximum
                result.ResultValue = HIGH_SIO2_RESULT;
                result.ScaledResultValue = (double)result.ResultValue / THRESH_LOW;
                result.ResultColor = MetricColor.Red;
                // Uses assignment rather than +=, so this message replaces any recommendation text
                // already on the result.
                result.Recommendation = string.Format(ci, PerformanceMetric.FormatResource(Properties.Resources.PM_SiO2Treated_SilicaAboveMax, trueUnitSi, trueUnitInh), sio2, SIO2_INH_VERY_HIGH);
            }

            return result;
        }

        /// <summary>
        /// Determines whether this performance metric can run based upon the available data.
        /// </summary>
        /// <param name="towerWater">The tower water with calculated properties.</param>
        /// <param name="products">A collection of PAT products.</param>
        /// <param name="cwoData">Cooling water optimizer information.</param>
        /// <returns>
        /// Returns true if this rule should run based upon the available data; otherwise, false.
        /// </returns>
        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            // Cannot run if Silica inhibitor not present or sea water exchangers exist
            if (!cwoData.SeaWater && SiO2Inhibitor_2.Zero < towerWater.Nonconventional.SiO2Inhibitor_2)
            {
                // Requires inhibitor above zero, so the metric applies only to treated water.
                return true;
            }

            return false;
        }

        #endregion Methods
    }
}
