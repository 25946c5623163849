/*
 * Rates SS316 pitting risk by comparing tower-water chloride with a chloride limit that depends on
 * temperature. Solve clamps the CWO corrosion temperature into the 25–80 °F band and computes the
 * limit from an exponential in °F. It widens the limit by 20% into an operating zone and grades
 * the rounded chloride green, yellow or red. A temperature below the band adds a deferred warning
 * that is appended last. A temperature above the band sets a flag that invalidates the green and
 * yellow outcomes. CanRun limits the metric to towers with HasSS316 set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Velrirel.Numerics.SI;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;

namespace Bratero.Modeling.UnitOperation.Cwo.Corrosion
{
    public class SS316CorrosionChlorideLimit : PerformanceMetric
    {
        #region Constants

        private static readonly Temperature CORROSION_TEMP_MIN = new Temperature(25.0, Temperature.Subunit.Fahrenheit);
        private static readonly Temperature CORROSION_TEMP_MAX = new Temperature(80.0, Temperature.Subunit.Fahrenheit);
        /// <summary>
        /// Upper edge of the formatted red message; chloride above this gets the fixed
        /// above-maximum text instead.
        /// </summary>
        private static readonly Chloride MAX_OUTPUT = new Chloride(50000.0, SpeciesSubunit.MilligramPerLiter);
        /// <summary>
        /// Subunit names per unit system, used in the format strings and, for temperature, parsed
        /// back into an enum. Only US and SI are keyed, so any other UnitSystem throws
        /// KeyNotFoundException in Solve.
        /// </summary>
        private static readonly Dictionary<UnitSystem, Dictionary<Type, string>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<Type, string>>
        {
            { UnitSystem.US, new Dictionary<Type, string>
                {
                    { typeof(Chloride), SpeciesSubunit.MilligramPerLiter.ToString() },
                    { typeof(Temperature), Temperature.Subunit.Fahrenheit.ToString() }
                }
            },
            { UnitSystem.SI, new Dictionary<Type, string>
                {
                    { typeof(Chloride), SpeciesSubunit.MilligramPerLiter.ToString() },
                    { typeof(Temperature), Temperature.Subunit.Celsius.ToString() }
                }
            }
        };
        #endregion

        public override int SortOrder
        {
            get { return 12; }
        }

        #region Implemented Methods

        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            ValidateInputs(towerWater, products, cwoData);

            // Checks
            bool corrosionError = false;

            // Receives only the low-temperature warning, which is appended after the band message.
            StringBuilder recommendation = new StringBuilder(DefaultStringBuilderCapacity);

            PerformanceMetricResult result = new PerformanceMetricResult(
                MetricCategory.Corrosion
                , Names.SS316Corrosion
                , MetricModelID.SS316CorrosionChlorideLimit
                , new Chloride(double.NaN));

            // Corrosion temp range on the appliction form is expected to be always there as a mandatory field.
            // Corrosion temp range calculated from the hours/temp inputs.
            Temperature corrosionTemp = cwoData.CorrosionTemperature;
            string dispUnitsTemp = DISPLAY_UNITS[preferredUnit][typeof(Temperature)];
            // Band edges are compared in the display subunit, which is Celsius for SI, while the
            // limit formula always reads Fahrenheit.
            Temperature.Subunit tempUnits = (Temperature.Subunit)Enum.Parse(typeof(Temperature.Subunit), dispUnitsTemp);
            string dispUnitsCl = DISPLAY_UNITS[preferredUnit][typeof(Chloride)];

            if (RoundConcentration(corrosionTemp[tempUnits]) < RoundConcentration(CORROSION_TEMP_MIN[tempUnits]))
            {
                recommendation.AppendFormat(ci, FormatResource(Properties.Resources.PM_SS316_WarnLowCorrosionTemp, dispUnitsTemp, dispUnitsTemp), corrosionTemp, CORROSION_TEMP_MIN);
                // The limit is then computed as at 25 °F, and the warning plus the
                // inaccurate-results note are appended at the end.
                corrosionTemp = CORROSION_TEMP_MIN;
            }
            else if (RoundConcentration(corrosionTemp[tempUnits]) > RoundConcentration(CORROSION_TEMP_MAX[tempUnits]))
            {
                // This only flags the condition; later messages quote the original cwoData
                // temperature, not this clamped value.
                corrosionError = true;
                corrosionTemp = CORROSION_TEMP_MAX;
            }

            // Calculate max acceptable Cl level, which is also the minimum reportable level
            double maxAcceptable_Cl = 374.9669 + (754477.0 * Math.Exp(-0.1454 * corrosionTemp[Temperature.Subunit.Fahrenheit]));
            // At 25 °F the exponential term is about 19,900, giving a limit near 20,280 mg/L; at
            // 80 °F it is about 6.7, giving roughly 382 mg/L.
            Chloride maxAcceptable = new Chloride(maxAcceptable_Cl, SpeciesSubunit.MilligramPerLiter);

            // Operating zone between Max Cl concentration and 20% greater than this concentration
            // without the 20% buffer in the operating zone we don't believe we can definitively determine Chloride Pitting Risk

            Chloride opZone = maxAcceptable * 1.2;

            Chloride towerWater_Cl = towerWater.Conventional.Cl;
            result.ResultValue = towerWater_Cl;
            // A value of 1.0 marks the yellow/red edge. For example, at 80 °F the zone is about
            // 458 mg/L, so 229 mg/L scales to about 0.5.
            result.ScaledResultValue = towerWater_Cl / opZone;

            // Each band compares rounded mg/L values, so chloride that rounds to the limit counts
            // as green.
            if (RoundConcentration(towerWater_Cl[SpeciesSubunit.MilligramPerLiter]) <= RoundConcentration(maxAcceptable[SpeciesSubunit.MilligramPerLiter]))
            {
                if (corrosionError)
                {
                    // A limit taken at the clamped 80 °F cannot support a low-chloride verdict, so
                    // the result becomes invalid with a NaN chloride and the error text.
                    result.SetInvalidResult(new Chloride(double.NaN));
                    result.Recommendation += string.Format(ci, FormatResource(Properties.Resources.PM_SS316_ErrorHighCorrosionTemp, dispUnitsTemp, dispUnitsTemp), cwoData.CorrosionTemperature, CORROSION_TEMP_MAX);
                }
                else
                {
                    result.ResultColor = MetricColor.Green;
                    result.Recommendation += string.Format(ci, FormatResource(Properties.Resources.PM_SS316_LowChloride, dispUnitsCl, dispUnitsTemp), maxAcceptable, corrosionTemp);
                }
            }
            else if (RoundConcentration(towerWater_Cl[SpeciesSubunit.MilligramPerLiter]) <= RoundConcentration(opZone[SpeciesSubunit.MilligramPerLiter]))
            {
                if (corrosionError)
                {
                    result.SetInvalidResult(new Chloride(double.NaN));
                    result.Recommendation += string.Format(ci, FormatResource(Properties.Resources.PM_SS316_ErrorHighCorrosionTemp, dispUnitsTemp, dispUnitsTemp), cwoData.CorrosionTemperature, CORROSION_TEMP_MAX);
                }
                else
                {
                    result.ResultColor = MetricColor.Yellow;
                    result.Recommendation += string.Format(ci, FormatResource(Properties.Resources.PM_SS316_HighChloride, dispUnitsCl, dispUnitsTemp), maxAcceptable, corrosionTemp);
                }
            }
            else if (RoundConcentration(towerWater_Cl[SpeciesSubunit.MilligramPerLiter]) <= RoundConcentration(MAX_OUTPUT[SpeciesSubunit.MilligramPerLiter]))
            {
                // Chloride beyond the 20% zone is red even with a high temperature, which only
                // appends a warning.
                result.ResultColor = MetricColor.Red;
                result.Recommendation += string.Format(ci, FormatResource(Properties.Resources.PM_SS316_VeryHighChloride, dispUnitsCl, dispUnitsTemp), maxAcceptable, corrosionTemp);
                if (corrosionError)
                {
                    result.Recommendation += string.Format(ci, FormatResource(Properties.Resources.PM_SS316_WarnHighCorrosionTemp, dispUnitsTemp, dispUnitsTemp), cwoData.CorrosionTemperature, CORROSION_TEMP_MAX);
                }
            }
            else
            {
                result.ResultColor = MetricColor.Red;
                // Above 50,000 mg/L only the fixed text is shown, followed by the high-temperature
                // warning when flagged.
                result.Recommendation += Properties.Resources.PM_SS316_AboveMaxChloride;
                if (corrosionError)
                {
                    result.Recommendation += string.Format(ci, FormatResource(Properties.Resources.PM_SS316_WarnHighCorrosionTemp, dispUnitsTemp, dispUnitsTemp), cwoData.CorrosionTemperature, CORROSION_TEMP_MAX);
                }
            }

            // Append any warnings
            if (recommendation.Length > 0)
            {
                // Non-empty only after a low-temperature clamp, so the inaccurate-results note
                // appears only in that case.
                result.Recommendation += recommendation;
                result.Recommendation += Properties.Resources.PM_SS316_WarnInAccResults;
            }

            return result;
        }

        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            // Selected solely by the HasSS316 flag; the water chemistry is not consulted.
            if (cwoData.HasSS316)
                return true;
            else
                return false;
        }

        #endregion

    }
}
