/*
 * Pins down the static unit helpers: conversion between named sub-units, symbol loading onto
 * SubUnit objects, the usage-key catalogue with its US and metric defaults, listed fixed lengths,
 * fraction scaling and significant-digit rounding. Each test calls the helpers directly with
 * literal inputs. The only shared state is the usage-key list, which Init and UsageKeys both
 * expose.
 */
using System.Collections.Generic;
using Bratero.EnvisionPlatform.Library.Model.DimensionalUnit;
using Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory;
using Xunit;

namespace Envision.Tests
{
    public class UnitsTests
    {
        /// <summary>
        /// Each row gives value, dimension, from sub-unit, to sub-unit and expected result,
        /// compared to four decimals. For example, 1 gallon is 3.785411784 liters, and 50 as a
        /// Fraction goes to 0.5 as Decimal and back again.
        /// </summary>
        [Theory]
        [InlineData(1.0, "Volume", "gallon", "liter", 3.785411784)]
        [InlineData(1.0, "Volume", "cubic_meter", "", 1.0)]
        [InlineData(50.0, "Fraction", "", "Decimal", 0.5)]
        [InlineData(0.5, "Fraction", "Decimal", "", 50.0)]
        [InlineData(1.0, "Power", "horsepower_brake", "watt", 745.6999)]
        public void Convert_goes_between_subunits(double value, string unit, string from, string to, double expected)
        {
            Assert.Equal(expected, DimensionalUnitConverter.Convert(value, unit, from, to).Value, 4);
        }

        [Fact]
        public void Convert_keeps_a_missing_value_missing()
        {
            // A null input comes back null rather than zero.
            Assert.Null(DimensionalUnitConverter.Convert(null, "Volume", "gallon", "liter"));
        }

        [Fact]
        public void LoadSymbol_sets_fixed_and_library_symbols()
        {
            var mm = new SubUnit("millimeter");
            var pct = new SubUnit("Percent");
            var gal = new SubUnit("gallon");
            // The Meter and Fraction sub-units get exact symbols; the gallon is only checked to
            // have some symbol.
            DimensionalUnitConverter.LoadSymbol("Meter", new List<SubUnit> { mm });
            DimensionalUnitConverter.LoadSymbol("Fraction", new List<SubUnit> { pct });
            DimensionalUnitConverter.LoadSymbol("Volume", new List<SubUnit> { gal });
            Assert.Equal("mm", mm.Symbol);
            Assert.Equal("%", pct.Symbol);
            Assert.False(string.IsNullOrEmpty(gal.Symbol));
        }

        [Fact]
        public void UsageKeys_load_from_the_embedded_file_with_defaults_and_symbols()
        {
            // Init and the UsageKeys property both list Mass, and the Volume key defaults to
            // gallon in US units and to liter in metric.
            Assert.Contains(DimensionalUsageKey.Init(), k => k.Name == "Mass");
            Assert.Contains(DimensionalUsageKey.UsageKeys, k => k.Name == "Mass");
            var volume = DimensionalUsageKey.GetDimensionalUsageKey("Volume");
            Assert.Equal("gallon", volume.USDefaultSubUnit.Name);
            Assert.Equal("liter", volume.MetricDefaultSubUnit.Name);
            Assert.False(string.IsNullOrEmpty(volume.USDefaultSubUnit.Symbol));
            Assert.Equal(typeof(Velrirel.Numerics.SI.Volume), volume.UnitType);
            Assert.True(DimensionalUsageKey.GetDimensionalUsageKey("Currency").IsCurrency);
        }

        [Theory]
        [InlineData("1/8", "inch", 0.003175)]
        [InlineData("6.35", "millimeter", 0.00635)]
        public void FixedLength_maps_listed_sizes_both_ways(string display, string unit, double meters)
        {
            // Matching is exact with no tolerance: 1/8 inch is 0.125 × 0.0254 = 0.003175 m, and
            // the same meters map back to the same display text.
            Assert.Equal(meters, FixedLength.GetSiValue(display, unit));
            Assert.Equal(display, FixedLength.GetDisplayValue(meters, unit));
        }

        [Fact]
        public void FixedLength_gives_null_for_unlisted_sizes()
        {
            // Sizes outside the list give null in both directions rather than a computed value.
            Assert.Null(FixedLength.GetSiValue("3/4", "inch"));
            Assert.Null(FixedLength.GetDisplayValue(0.5, "millimeter"));
        }

        [Theory]
        [InlineData(5.0, "percent", "decimal", 0.05)]
        [InlineData(0.002, "decimal", "part_per_million", 2000.0)]
        [InlineData(3.0, "part_per_billion", "part_per_billion", 3.0)]
        public void FractionConversion_scales_by_factor(double value, string from, string to, double expected)
        {
            // 5 percent is 0.05 as a decimal, and 0.002 as a decimal is 0.002 × 1,000,000 = 2000
            // ppm. The same unit on both sides leaves 3 unchanged.
            Assert.Equal(expected, Fraction.FractionConversion(value, from, to), 9);
        }

        [Theory]
        [InlineData(123456.0, 3, 123000.0)]
        [InlineData(0.00123456, 2, 0.0012)]
        [InlineData(-98.76, 2, -99.0)]
        [InlineData(null, 3, 0.0)]
        public void RoundToSignificantDigit_keeps_leading_digits(double? value, int digits, double expected)
        {
            // Rounding keeps the given count of leading digits at any magnitude. 0.00123456 keeps
            // its 1 and 2, giving 0.0012. −98.76 rounds its magnitude to 99 and keeps the sign.
            // Null gives 0.
            Assert.Equal(expected, SignificantDigit.RoundToSignificantDigit(value, digits), 10);
        }
    }
}
