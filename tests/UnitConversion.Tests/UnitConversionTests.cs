/*
 * Tests unit conversion in three classes. DimensionalUnitConverter finds a quantity type by name
 * in a source library, or uses fixed rules where none exists, to convert values and list subunits
 * with symbols. UnitConversionHelper converts a value to the base unit of a given source.
 * FixedLength maps set length labels to metres and back. Failures show up as null values with
 * messages, or as an exception for an unsupported source.
 */
using System;
using System.Linq;
using System.Reflection;
using Bratero.CorePlatform.Library.Base.UnitConversion;
using Bratero.CorePlatform.Library.UnitConversion;
using Xunit;

namespace UnitConversion.Tests
{
    public class DimensionalUnitConverterTests
    {
        [Theory]
        // SI type, loaded by name from Velrirel.Core
        [InlineData("Velocity", "meter_per_second", "foot_per_second", "self", 1.0, 3.2808399)]
        // offset unit; empty source falls back to self
        [InlineData("Temperature", "Celsius", "Fahrenheit", null, 100.0, 212.0)]
        // species type, loaded by name from Bratero.Modeling
        [InlineData("Lithium", "Percent", "Ppm", "Species", 1.0, 10000.0)]
        // per-year energy is scaled before the library call
        [InlineData("Power", "joule_per_year", "watt", "self", 1.0, 3.16887646E-08)]
        [InlineData("Power", "watt", "horsepower_brake", "self", 745.6999, 1.0)]
        // quantities without a unit library
        [InlineData("Fraction", "Percent", "Decimal", null, 50.0, 0.5)]
        [InlineData("Fraction", "Decimal", "Percent", null, 0.5, 50.0)]
        [InlineData("EnergyCost", "", "", null, 0.12, 0.12)]
        public void Convert_ConvertsBetweenSubunits(string unit, string from, string to, string source, double input, double expected)
        {
            // The tolerance is expected × 1e-6, so each row is checked to one part per million.
            // For "EnergyCost" with empty units, the value passes through unchanged.
            var result = DimensionalUnitConverter.Convert(input, unit, from, to, source);

            Assert.Null(result.ErrorMessage);
            // For joule_per_year, 1 J per year over a 365.25-day year of 31,557,600 s gives
            // 3.16887646E-08 W.
            Assert.Equal(expected, result.ConvertedValue.Value, expected * 1e-6);
        }

        [Theory]
        [InlineData("Velocity", "furlong_per_week")]
        [InlineData("NoSuchUnit", "meter")]
        public void Convert_UnknownUnit_GivesNullValueAndMessage(string unit, string from)
        {
            // An unknown subunit or an unknown quantity name must not throw; it gives a null value
            // and a non-empty message.
            var result = DimensionalUnitConverter.Convert(1, unit, from, "", "self");

            Assert.Null(result.ConvertedValue);
            Assert.False(string.IsNullOrEmpty(result.ErrorMessage));
        }

        [Fact]
        public void DoUnitConversion_ConvertsFromBaseAndRounds()
        {
            // The source prefix sits in the unit string here. 1 m/s is 3.2808399 ft/s, rounded to
            // 3 decimals gives 3.281.
            Assert.Equal(3.281, DimensionalUnitConverter.DoUnitConversion(1, "self.Velocity", "foot_per_second", 3));
        }

        [Theory]
        [InlineData("Velocity", "self", "meter_per_second", "foot_per_second", "ft/s")]
        [InlineData("Lithium", "Species", "MassFraction", "Ppm", "ppm")]
        [InlineData("ReciprocalVolume", "self", "reciprocal_cubic_meter", "reciprocal_gallon", "/gal")]
        public void LoadUnitsSymbol_ListsSubunitsWithSymbols(string unit, string source, string baseUnit, string subunit, string symbol)
        {
            var list = DimensionalUnitConverter.LoadUnitsSymbol(unit, source);

            // Single makes the test fail unless exactly one entry is the base unit and the named
            // subunit appears exactly once.
            Assert.Equal(baseUnit, list.Single(s => s.IsBaseUnit).UnitName);
            Assert.Equal(symbol, list.Single(s => s.UnitName == subunit).Symbol);
        }

        [Fact]
        public void LoadUnitsSymbol_FixedSymbolsForQuantitiesWithoutLibrary()
        {
            // With no unit library, symbols follow the supplied units in order: none for Currency,
            // "/year" for Percent.
            var list = DimensionalUnitConverter.LoadUnitsSymbol("AnnualRate", null,
                new() { new() { UnitName = "Currency" }, new() { UnitName = "Percent" } });

            Assert.Equal(new[] { "", "/year" }, list.Select(s => s.Symbol));
        }

        [Theory]
        [InlineData("Velrirel.Core", "Velrirel.Numerics.SI", "self")]
        [InlineData("Bratero.Modeling", "Bratero.Modeling.Species", "Species")]
        public void LoadUnitsSymbol_ListsEachSubunitOnce_ForEveryUnitType(string assembly, string ns, string source)
        {
            // Reflection collects every enum named Subunit nested in a type of the given
            // namespace. For each, the converter must list the same number of names with no
            // duplicates.
            var units = Assembly.Load(new AssemblyName(assembly)).GetTypes()
                .Where(t => t.IsEnum && t.Name == "Subunit" && t.DeclaringType?.Namespace == ns);
            Assert.NotEmpty(units);
            foreach (var enumType in units)
            {
                var names = DimensionalUnitConverter.LoadUnitsSymbol(enumType.DeclaringType.Name, source).Select(s => s.UnitName).ToList();
                Assert.Equal(Enum.GetNames(enumType).Length, names.Count);
                Assert.Equal(names.Count, names.Distinct().Count());
            }
        }
    }

    public class UnitConversionHelperTests
    {
        [Fact]
        public void ConvertUnit_VelrirelValueToBaseUnit()
        {
            // 5 ft/s × 0.3048 gives 1.524 m/s, the base unit.
            Assert.Equal(1.524, (double)UnitConversionHelper.ConvertUnit(5.0, "Velocity", "foot_per_second", ConversionSource.Velrirel), 9);
        }

        [Fact]
        public void ConvertUnit_CsepSpeciesToMassFraction()
        {
            // 1 percent of a species becomes a mass fraction of 0.01.
            Assert.Equal(0.01, (double)UnitConversionHelper.ConvertUnit(1.0, "Lithium", "Percent", ConversionSource.CSEP), 12);
        }

        [Fact]
        public void ConvertUnit_OtherSource_Throws()
        {
            // Any source other than Velrirel or CSEP throws NotImplementedException here.
            Assert.Throws<NotImplementedException>(() => UnitConversionHelper.ConvertUnit(1.0, "Mass", "pound", ConversionSource.Sidepak));
        }
    }

    public class FixedLengthTests
    {
        [Theory]
        [InlineData("3/8", "inch", 0.009525)]
        [InlineData("6.35", "millimeter", 0.00635)]
        [InlineData("0.375", "inch", null)]
        [InlineData("3/8", "millimeter", null)]
        public void GetSiValue_LooksUpLabel(string label, string unit, double? expected)
        {
            // The lookup goes by label text: "0.375" inch gives null though it equals 3/8, and
            // "3/8" is not a millimetre label. 3/8 × 0.0254 = 0.009525 m.
            Assert.Equal(expected, FixedLength.GetSiValue(label, unit));
        }

        [Theory]
        [InlineData(0.009525, "inch", "3/8")]
        [InlineData(0.009525, "millimeter", "9.525")]
        [InlineData(0.0005, "inch", null)]
        public void GetDisplayValue_LooksUpMetres(double metres, string unit, string expected)
        {
            // Metres map back to the label of the asked unit; 0.0005 m has no entry, so the result
            // is null.
            Assert.Equal(expected, FixedLength.GetDisplayValue(metres, unit));
        }
    }
}
