/*
 * Checks ConvertorUtility.ConvertUsingSubunit conversions and its input checks, and that the
 * TrimDouble extension drops trailing zeros after either a dot or a comma separator.
 */
using System;
using Bratero.EnvisionPlatform.Library.Base.Extensions;
using Bratero.EnvisionPlatform.Library.Base.Mde;
using Xunit;

namespace CybeDor.Tests
{
    public class EnvisionBaseTests
    {
        [Theory]
        [InlineData("Volume", "gallon", "liter", 2.0, 7.570823568)]
        [InlineData("Mass", "pound", "kilogram", 10.0, 4.5359237)]
        [InlineData("Unitless", "x", "y", 3.5, 3.5)]
        public void ConvertUsingSubunitConvertsBetweenSubunits(string unit, string from, string to, double value, double expected)
        {
            // Spaces around the source name are added on purpose; the conversion must still
            // succeed, for example 10 pounds × 0.45359237 = 4.5359237 kg. A unitless value passes
            // through unchanged.
            Assert.Equal(expected, ConvertorUtility.ConvertUsingSubunit(unit, " " + from + " ", to, value), 6);
        }

        [Fact]
        public void ConvertUsingSubunitRejectsBlankAndUnknownInput()
        {
            Assert.Throws<ArgumentException>(() => ConvertorUtility.ConvertUsingSubunit("Volume", "", "liter", 1));
            Assert.Throws<ArgumentException>(() => ConvertorUtility.ConvertUsingSubunit("Volume", "gal", "liter", 1));
            // The lower-case unit name gives NaN instead of an exception, unlike a blank or
            // unknown subunit.
            Assert.True(double.IsNaN(ConvertorUtility.ConvertUsingSubunit("volume", "gallon", "liter", 1)));
        }

        [Theory]
        [InlineData("12.500", "12.5")]
        [InlineData("3.000", "3")]
        [InlineData("4,50", "4,5")]
        [InlineData("100", "100")]
        public void TrimDoubleDropsTrailingZerosAfterTheSeparator(string text, string expected)
        {
            // When only zeros follow the separator, the separator goes too, as in 3.000 to 3. A
            // number without a separator, such as 100, keeps its zeros.
            Assert.Equal(expected, text.TrimDouble());
        }
    }
}
