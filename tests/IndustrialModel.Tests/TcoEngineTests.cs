/*
 * Exercises the TCO calculation engine of a project version. SyncProjectVersionWithSetup turns a
 * Setup's parameters into generic and savings readings and wires in its calculations.
 * RecalculateReadings then fills the outputs, and changing an input's NumericValue recalculates
 * its outputs at once. A calculation is arithmetic, a Link copy, a calculator-type method called
 * by name, or a function of a unit type found by assembly and class. A failure is stored on the
 * reading rather than thrown. Dimensional readings hold SI values and show them in a chosen
 * sub-unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.CorePlatform.Library.Base.Users;
using Bratero.CorePlatform.Library.Model.UnitConversion;
using Bratero.IndustrialPlatform.Library.Base.Tco;
using Bratero.IndustrialPlatform.Library.Model.Tco;
using Xunit;

namespace IndustrialModel.Tests
{
    public class TcoEngineTests
    {
        /// <summary>
        /// Builds a numeric parameter whose id fills both of the first two arguments, with an
        /// optional default value and label resource key.
        /// </summary>
        private static TcoParameter Param(string id, double? defaultValue = null, string resourceKey = null) =>
            new TcoParameter(id, id, null, null, resourceKey, null, InputDataType.Numeric, defaultValue, null, null, false, null, false, default);

        private static TcoCalculation Calc(TcoCalculationType type, string[] inputs, string[] outputs, string function = null) =>
            new TcoCalculation { CalculationType = type, InputParameters = inputs.ToList(), OutputParameters = outputs.ToList(), FunctionaName = function };

        /// <summary>
        /// Generic readings A=2, B=3, T=−5, Evaporation=10 and Cycles=5 act as inputs. The savings
        /// parameters have no default and receive the calculation results.
        /// </summary>
        private static TcoProjectVersionEntity Synced(params TcoCalculation[] calculations)
        {
            var setup = new Setup
            {
                Generic = new List<TcoParameterGroup> { new TcoParameterGroup { Parameters = new List<TcoParameter> { Param("A", 2), Param("B", 3), Param("T", -5), Param("Evaporation", 10), Param("Cycles", 5) } } },
                Savings = new List<TcoParameterGroup> { new TcoParameterGroup { Parameters = new List<TcoParameter> { Param("Sum"), Param("Diff"), Param("Ratio"), Param("Product"), Param("Copy"), Param("UnitResult"), Param("MakeUp") } } },
                ParameterCalculations = calculations.ToList()
            };
            var version = new TcoProjectVersionEntity { Id = Guid.NewGuid(), CalculatorTypeId = "CoolingWaterCycle" };
            version.SyncProjectVersionWithSetup(setup);
            return version;
        }

        /// <summary>
        /// Searches every reading of the version, so each parameter id must occur exactly once.
        /// </summary>
        private static double? Value(TcoProjectVersionEntity version, string id) => version.AllReadings.Single(r => r.ParameterId == id).NumericValue;

        [Fact]
        public void SyncRecalculateAndValidateRunTheArithmeticCalculations()
        {
            var version = Synced(
                Calc(TcoCalculationType.Total, new[] { "A", "B" }, new[] { "Sum" }),
                Calc(TcoCalculationType.Difference, new[] { "A", "B" }, new[] { "Diff" }),
                Calc(TcoCalculationType.Division, new[] { "A", "B" }, new[] { "Ratio" }),
                Calc(TcoCalculationType.Multiplication, new[] { "A", "B" }, new[] { "Product" }),
                Calc(TcoCalculationType.Link, new[] { "A" }, new[] { "Copy" }));

            // With A=2 and B=3: Sum is 5, Diff is 2 − 3 = −1, Ratio is 2/3, Product is 6, and Link
            // copies the 2.
            version.RecalculateReadings();
            version.Validate();

            Assert.Equal(5, Value(version, "Sum"));
            Assert.Equal(-1, Value(version, "Diff"));
            Assert.Equal(2.0 / 3.0, Value(version, "Ratio"));
            Assert.Equal(6, Value(version, "Product"));
            Assert.Equal(2, Value(version, "Copy"));
            // Outputs of calculations are disabled for input; the inputs stay enabled.
            Assert.False(version.SavingsReadings.Single(r => r.ParameterId == "Sum").IsEnabled);
            Assert.True(version.GenericReadings.Single(r => r.ParameterId == "A").IsEnabled);
            // Sync stamps every reading with the version's id.
            Assert.All(version.AllReadings, r => Assert.Equal(version.Id, r.ProjectVersionId));

            // A changed input recalculates its outputs at once.
            version.GenericReadings.Single(r => r.ParameterId == "A").NumericValue = 7;
            Assert.Equal(10, Value(version, "Sum"));
            Assert.Equal(7, Value(version, "Copy"));
        }

        [Fact]
        public void NullInputsFollowEachArithmeticRule()
        {
            // RecalculateReadings is never called here; setting A to null is itself enough to
            // refresh the outputs. Total and Difference take the missing A as 0, giving 3 and 0 −
            // 3 = −3, while Multiplication gives null.
            var version = Synced(
                Calc(TcoCalculationType.Total, new[] { "A", "B" }, new[] { "Sum" }),
                Calc(TcoCalculationType.Difference, new[] { "A", "B" }, new[] { "Diff" }),
                Calc(TcoCalculationType.Multiplication, new[] { "A", "B" }, new[] { "Product" }));
            version.GenericReadings.Single(r => r.ParameterId == "A").NumericValue = null;

            Assert.Equal(3, Value(version, "Sum"));
            Assert.Equal(-3, Value(version, "Diff"));
            Assert.Null(Value(version, "Product"));
        }

        [Fact]
        public void CalculatorTypeMethodsAreCalledByReflection()
        {
            // The reading's class is "<013 assembly>.Tco.CoolingWaterCycle", from the version's CalculatorTypeId.
            var version = Synced(Calc(TcoCalculationType.Numeric, new[] { "Evaporation", "Cycles" }, new[] { "MakeUp" }, "calculatemakeup"));

            // The lower-case function name still reaches the calculator's method. 10 × 5 / (5 − 1)
            // = 12.5 matches the expected make-up, and Cycles = 1 gives a zero denominator, for
            // which the test expects null.
            version.RecalculateReadings();

            Assert.Equal(12.5, Value(version, "MakeUp"));
            version.GenericReadings.Single(r => r.ParameterId == "Cycles").NumericValue = 1;
            Assert.Null(Value(version, "MakeUp"));
        }

        [Theory]
        [InlineData(UnitsOfMeasureType.Metric, "cubic_meter_per_hour", 45, "m³/h")]
        [InlineData(UnitsOfMeasureType.USStandard, "gallon_per_minute", 198.129, "gal/min")]
        public void DimensionalReadingsTakeTheUnitsOfTheirUsageKey(UnitsOfMeasureType system, string subunit, double shown, string symbol)
        {
            // Values are held in the SI base unit (m³/s) and shown in the usage key's default sub-unit.
            TcoParameter Flow(string id, double? value = null) =>
                new TcoParameter(id, id, null, "VolumeRate", null, null, InputDataType.Numeric, value, null, null, false, null, false, default);
            var setup = new Setup
            {
                Generic = new List<TcoParameterGroup> { new TcoParameterGroup { Parameters = new List<TcoParameter> { Flow("Evaporation", 0.01), Param("Cycles", 5) } } },
                Savings = new List<TcoParameterGroup> { new TcoParameterGroup { Parameters = new List<TcoParameter> { Flow("MakeUp") } } },
                ParameterCalculations = new List<TcoCalculation> { Calc(TcoCalculationType.Numeric, new[] { "Evaporation", "Cycles" }, new[] { "MakeUp" }, "CalculateMakeUp") }
            };
            // Evaporation of 0.01 m³/s gives a make-up of 0.01 × 5 / 4 = 0.0125 m³/s. That shows
            // as 0.0125 × 3600 = 45 m³/h in metric or about 198.129 gal/min in US units.
            var version = new TcoProjectVersionEntity { Id = Guid.NewGuid(), CalculatorTypeId = "CoolingWaterCycle", UnitOfMeasure = system };

            version.SyncProjectVersionWithSetup(setup);
            version.RecalculateReadings();

            var makeUp = version.SavingsReadings.Single();
            Assert.Equal("VolumeRate", makeUp.DimensionalUnit);
            Assert.Equal(subunit, makeUp.SubUnitSelected.UnitName);
            Assert.Equal(shown, makeUp.NumericDisplayValue);
            Assert.Equal(symbol, makeUp.UnitSymbol);
        }

        [Fact]
        public void ChangingTheSubUnitShowsTheNewUnitsSymbol()
        {
            TcoParameter Flow(string id, double? value = null) =>
                new TcoParameter(id, id, null, "VolumeRate", null, null, InputDataType.Numeric, value, null, null, false, null, false, default);
            var setup = new Setup { Generic = new List<TcoParameterGroup> { new TcoParameterGroup { Parameters = new List<TcoParameter> { Flow("Evaporation", 0.01) } } } };
            var version = new TcoProjectVersionEntity { Id = Guid.NewGuid(), CalculatorTypeId = "CoolingWaterCycle", UnitOfMeasure = UnitsOfMeasureType.USStandard };
            version.SyncProjectVersionWithSetup(setup);
            var evaporation = version.GenericReadings.Single();

            // The stored 0.01 m³/s now reads as 0.01 × 3600 = 36 m³/h.
            evaporation.SubUnitSelected = new DimensionalSubUnit("cubic_meter_per_hour");

            Assert.Equal(36, evaporation.NumericDisplayValue);
            Assert.Equal("m³/h", evaporation.UnitSymbol);
        }

        [Theory]
        [InlineData("Sidepak", "Velrirel.Core", "Velrirel.Numerics.SI.Temperature", "Abs", "T", 5.0)]
        [InlineData("Ecotune", "Bratero.Modeling", "Bratero.Modeling.Species.Calcium", "Max", "A,B", 3.0)]
        public void UnitConverterWrapsValuesInUnitTypesFoundByName(string conversionSource, string assembly, string unitClass, string function, string inputs, double expected)
        {
            // AssemblyPath and AssemblyClass name the unit type the inputs are wrapped in before
            // the named function runs. Abs of T = −5 gives 5, and Max of A = 2 and B = 3 gives 3.
            var calc = Calc(TcoCalculationType.Units, inputs.Split(','), new[] { "UnitResult" }, function);
            calc.AssemblyPath = assembly;
            calc.AssemblyClass = unitClass;
            var version = Synced(calc);
            version.GenericReadings.ForEach(r => r.ConversionSource = conversionSource);

            version.RecalculateReadings();

            Assert.All(version.GenericReadings, r => Assert.Null(r.Exception));
            Assert.Equal(expected, Value(version, "UnitResult"));
        }

        [Fact]
        public void MissingCalculatorClassIsRecordedOnTheReading()
        {
            // A class that cannot be found leaves the output null and stores the exception on the
            // input reading instead of throwing out of RecalculateReadings.
            var calc = Calc(TcoCalculationType.Numeric, new[] { "A" }, new[] { "Sum" }, "NoSuchMethod");
            calc.AssemblyPath = "Velrirel.Core";
            calc.AssemblyClass = "Velrirel.Numerics.SI.NoSuchType";
            var version = Synced(calc);

            version.RecalculateReadings();

            Assert.NotNull(version.GenericReadings.Single(r => r.ParameterId == "A").Exception);
            Assert.Null(Value(version, "Sum"));
        }

        [Fact]
        public void TableRowsAfterARowWithoutReadingsKeepTheirValues()
        {
            // Row 2 has no readings at all, so row 3's readings already sit in the first free slots.
            var version = new TcoProjectVersionEntity
            {
                TableParameterReadings = new List<TcoParameterReading>
                {
                    new TcoParameterReading { ParameterId = "Flow_1", NumericValue = 10 },
                    new TcoParameterReading { ParameterId = "Flow_3", NumericValue = 30, StringValue = "Tower B" },
                }
            };

            // Flow_1 and Flow_3 stay in order with their values, and Tower B stays with the 30,
            // even though row 2 is absent.
            version.SwapTableParameterReadingRow();

            Assert.Equal(new double?[] { 10, 30 }, version.TableParameterReadings.Select(r => r.NumericValue));
            Assert.Equal("Tower B", version.TableParameterReadings[1].StringValue);
        }

        [Fact]
        public void LabelsComeFromTheEmbeddedTcoResources()
        {
            // A leading # on the resource key still resolves, just as a plain key does.
            Assert.Equal("Blue Nozzle", Param("X", resourceKey: "#BlueNozzle").Label);
            Assert.Equal("Annual Water Cost", Param("Y", resourceKey: "AnnualWaterCost").Label);
        }
    }
}
