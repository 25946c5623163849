/*
 * Rates SS304 pitting risk by comparing tower-water chloride with a chloride limit that depends on
 * temperature. Solve clamps the CWO corrosion temperature into the 25–80 °F band and computes the
 * limit from an exponential in °F. It widens the limit by 20% into an operating zone and picks
 * green, yellow or red from where the rounded chloride falls. A temperature below the band adds a
 * warning that is appended at the end. A temperature above the band turns the green and yellow
 * cases into an invalid result. CanRun limits the metric to towers with HasSS304 set.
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
    public class SS304CorrosionChlorideLimit : PerformanceMetric
    {
        #region Constants

        private static readonly Temperature CORROSION_TEMP_MIN = new Temperature(25.0, Temperature.Subunit.Fahrenheit);
        private static readonly Temperature CORROSION_TEMP_MAX = new Temperature(80.0, Temperature.Subunit.Fahrenheit);
        private static readonly Chloride MAX_OUTPUT = new Chloride(50000, SpeciesSubunit.MilligramPerLiter);
        /// <summary>
        /// Maps each unit system to subunit names that fill the resource format strings and, for
        /// temperature, are parsed back into an enum. Only US and SI are keyed, so any other
        /// UnitSystem throws KeyNotFoundException in Solve.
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
            get { return 11; }
        }

        #region Implemented Methods

        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            ValidateInputs(towerWater, products, cwoData);

            // Checks
            bool corrosionError = false;

            // Holds only the low-temperature warning; the band messages go straight onto
            // result.Recommendation, and this text is added after them.
            StringBuilder recommendation = new StringBuilder(DefaultStringBuilderCapacity);

            PerformanceMetricResult result = new PerformanceMetricResult(
                MetricCategory.Corrosion
                , Names.SS304Corrosion
                , MetricModelID.SS304CorrosionChlorideLimit
                , new Chloride(double.NaN));

            // Corrosion temp range on the appliction form is expected to be always there as a mandatory field.
            // Corrosion temp range calculated from the hours/temp inputs.
            Temperature corrosionTemp = cwoData.CorrosionTemperature;
            string dispUnitsTemp = DISPLAY_UNITS[preferredUnit][typeof(Temperature)];
            // The band edges are compared in the display subunit, so in SI they are checked in
            // rounded Celsius, while the limit formula below always uses Fahrenheit.
            Temperature.Subunit tempUnits = (Temperature.Subunit)Enum.Parse(typeof(Temperature.Subunit), dispUnitsTemp);
            string dispUnitsCl = DISPLAY_UNITS[preferredUnit][typeof(Chloride)];

            if (RoundConcentration(corrosionTemp[tempUnits]) < RoundConcentration(CORROSION_TEMP_MIN[tempUnits]))
            {
                recommendation.AppendFormat(ci, FormatResource(Properties.Resources.PM_SS304_WarnLowCorrosionTemp, dispUnitsTemp, dispUnitsTemp), corrosionTemp, CORROSION_TEMP_MIN);
                // After clamping, the limit is computed as at 25 °F; the warning and the
                // inaccurate-results note are appended at the end.
                corrosionTemp = CORROSION_TEMP_MIN;
            }
            else if (RoundConcentration(corrosionTemp[tempUnits]) > RoundConcentration(CORROSION_TEMP_MAX[tempUnits]))
            {
                // A high temperature sets a flag instead of adding a warning; the branches below
                // use the flag. Their messages quote the original cwoData temperature, not the
                // clamped one.
                corrosionError = true;
                corrosionTemp = CORROSION_TEMP_MAX;
            }

            // Calculate max acceptable Cl level, which is also the minimum reportable level
            double maxAcceptable_Cl = 152.034 + (2227657.0 * Math.Exp(-0.2452 * corrosionTemp[Temperature.Subunit.Fahrenheit]));
            // At 25 °F the exponential term is about 4849, giving a limit near 5001 mg/L; at 80 °F
            // the term is almost zero and the limit is about 152 mg/L.
            Chloride maxAcceptable = new Chloride(maxAcceptable_Cl, SpeciesSubunit.MilligramPerLiter);

            // Operating zone between Max Cl concentration and 20% greater than this concentration
            // without the 20% buffer in the operating zone we don't believe we can definitively determine Chloride Pitting Risk
            Chloride opZone = maxAcceptable * 1.2;

            Chloride towerWater_Cl = towerWater.Conventional.Cl;
            result.ResultValue = towerWater_Cl;
            // Scaled against the top of the yellow band, so 1.0 marks the yellow/red edge. For
            // example, at 25 °F the zone is about 6001 mg/L, and 3000 mg/L scales to about 0.5.
            result.ScaledResultValue = towerWater_Cl / opZone;

            // Every band test compares values after RoundConcentration, so chloride that rounds to
            // the limit still counts as green.
            if (RoundConcentration(towerWater_Cl[SpeciesSubunit.MilligramPerLiter]) <= RoundConcentration(maxAcceptable[SpeciesSubunit.MilligramPerLiter]))
            {
                if (corrosionError)
                {
                    // Above 80 °F the limit comes from the clamped maximum and cannot support a
                    // low-chloride verdict, so the result becomes invalid and the error text
                    // replaces the green message.
                    result.SetInvalidResult(new Chloride(double.NaN));
                    result.Recommendation += string.Format(ci, FormatResource(Properties.Resources.PM_SS304_ErrorHighCorrosionTemp, dispUnitsTemp, dispUnitsTemp), cwoData.CorrosionTemperature, CORROSION_TEMP_MAX);
                }
                else
                {
                    result.ResultColor = MetricColor.Green;
                    result.Recommendation += string.Format(ci, FormatResource(Properties.Resources.PM_SS304_LowChloride, dispUnitsCl, dispUnitsTemp), maxAcceptable, corrosionTemp);
                }
            }
            else if (RoundConcentration(towerWater_Cl[SpeciesSubunit.MilligramPerLiter]) <= RoundConcentration(opZone[SpeciesSubunit.MilligramPerLiter]))
            {
                if (corrosionError)
                {
                    result.SetInvalidResult(new Chloride(double.NaN));
                    result.Recommendation += string.Format(ci, FormatResource(Properties.Resources.PM_SS304_ErrorHighCorrosionTemp, dispUnitsTemp, dispUnitsTemp), cwoData.CorrosionTemperature, CORROSION_TEMP_MAX);
                }
                else
                {
                    result.ResultColor = MetricColor.Yellow;
                    result.Recommendation += string.Format(ci, FormatResource(Properties.Resources.PM_SS304_HighChloride, dispUnitsCl, dispUnitsTemp), maxAcceptable, corrosionTemp);
                }
            }
            else if (RoundConcentration(towerWater_Cl[SpeciesSubunit.MilligramPerLiter]) <= RoundConcentration(MAX_OUTPUT[SpeciesSubunit.MilligramPerLiter]))
            {
                // Chloride past the 20% zone is reported red whatever the temperature; a high
                // temperature only adds a warning here.
                result.ResultColor = MetricColor.Red;
                result.Recommendation += string.Format(ci, FormatResource(Properties.Resources.PM_SS304_VeryHighChloride, dispUnitsCl, dispUnitsTemp), maxAcceptable, corrosionTemp);
                if (corrosionError)
                {
                    result.Recommendation += string.Format(ci, FormatResource(Properties.Resources.PM_SS304_WarnHighCorrosionTemp, dispUnitsTemp, dispUnitsTemp), cwoData.CorrosionTemperature, CORROSION_TEMP_MAX);
                }
            }
            else
            {
                result.ResultColor = MetricColor.Red;
                // Above 50,000 mg/L the fixed text is used with no limit or temperature shown.
                result.Recommendation += Properties.Resources.PM_SS304_AboveMaxChloride;
                if (corrosionError)
                {
                    result.Recommendation += string.Format(ci, FormatResource(Properties.Resources.PM_SS304_WarnHighCorrosionTemp, dispUnitsTemp, dispUnitsTemp), cwoData.CorrosionTemperature, CORROSION_TEMP_MAX);
                }
            }

            // Append any warnings
            if (recommendation.Length > 0)
            {
                // Non-empty only after a low-temperature clamp, so the inaccurate-results note
                // appears only then.
                result.Recommendation += recommendation;
                result.Recommendation += Properties.Resources.PM_SS304_WarnInAccResults;
            }

            return result;
        }

        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            // The HasSS304 flag alone decides; no water data is consulted.
            if (cwoData.HasSS304)
                return true;
            else
                return false;
        }

        #endregion

    }
}
