/*
 * Tests CalculatedMeasurementValue.GetCalculatedMeasurementValue on a calculation assembled by
 * Calculation. That holds a formula, one map per variable from name to measurement instance id,
 * and the readings keyed by the same ids. The result must substitute each variable's reading,
 * round to two decimals, and give null when an input reading is missing.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;
using Bratero.CorePlatform.Library.Model.Telemetry.TimeSeries;
using Bratero.IndustrialApps.Edata.Helpers;
using Bratero.IndustrialPlatform.Library.Model.AssetHarvesters;
using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;
using Xunit;

namespace Edata.Tests
{
    /// <summary>
    /// The calculated measurement of the samples entry page, in the shape
    /// SamplesEntryPageViewModel.Calculate builds: the formula, its maps and the entered readings.
    /// </summary>
    public class CalculatedValueTests
    {
        /// <summary>
        /// Every input adds a map, but a null value adds no reading, which stands for a reading not
        /// yet entered.
        /// </summary>
        private static MeasurementReadingsCalculation Calculation(string formula, params (long id, string name, double? value)[] inputs)
        {
            var calculation = new MeasurementReadingsCalculation
            {
                calculatedMeasurementInstanceConfiguration = new MeasurementInstanceConfiguration
                {
                    CalculationConfiguration = new CalculationConfiguration { Formula = formula },
                    MeasurementInstanceCalculationMaps = new List<MeasurementInstanceCalculationMap>()
                },
                variableReadings = new List<MeasurementInstanceReadingLite>()
            };
            foreach (var (id, name, value) in inputs)
            {
                calculation.calculatedMeasurementInstanceConfiguration.MeasurementInstanceCalculationMaps.Add(
                    new MeasurementInstanceCalculationMap { FromMeasurementInstanceId = id, VariableName = name });
                if (value.HasValue)
                {
                    calculation.variableReadings.Add(new MeasurementInstanceReadingLite
                    {
                        MeasurementInstanceLite = new MeasurementInstanceLite { MeasurementInstanceId = id },
                        MeasurementValue = new MeasurementValue { Value = value }
                    });
                }
            }
            return calculation;
        }

        [Fact]
        public void Formula_TakesEachVariablesReadingAndRoundsToTwoDecimals()
        {
            // A10 must not be replaced through A1.
            var calculation = Calculation("(A10 - A1) / A1 * 100", (1, "A1", 3), (2, "A10", 4));
            // A1 = 3 and A10 = 4 give (4 - 3) / 3 × 100 = 33.333, which rounds to 33.33.
            Assert.Equal(33.33, CalculatedMeasurementValue.GetCalculatedMeasurementValue(calculation));
        }

        [Fact]
        public void MissingInput_GivesNoValue_AndDivisionByZeroGivesInfinity()
        {
            // B is mapped but has no reading, so the formula cannot be evaluated and the result is
            // null.
            Assert.Null(CalculatedMeasurementValue.GetCalculatedMeasurementValue(Calculation("A / B", (1, "A", 3), (2, "B", null))));
            // 3 divided by 0 in double arithmetic is positive infinity, and that result comes back
            // as it is.
            Assert.Equal(double.PositiveInfinity, CalculatedMeasurementValue.GetCalculatedMeasurementValue(Calculation("A / B", (1, "A", 3), (2, "B", 0))));
        }
    }
}
