using System.Globalization;
using Bratero.EnvisionApps.ControllerApp;
using Xunit;

namespace ControllerCore.Tests
{
    /// <summary>
    /// The entry converter of the configurator pages: shows doubles without trailing zeros (012 TrimDouble) and
    /// takes back text that parses as entered ("12." parses), else without one trailing dot.
    /// </summary>
    public class DecimalConverterTests
    {
        private readonly DecimalConverter mConverter = new DecimalConverter();

        [Theory]
        [InlineData(2.5, "2.5")]
        [InlineData(40.0, "40")]
        [InlineData(7, 7)]
        [InlineData("1.50", "1.50")]
        public void ShowsDoublesWithoutTrailingZerosAndPassesOtherValues(object value, object expected)
        {
            Assert.Equal(expected, mConverter.Convert(value, typeof(string), null, CultureInfo.InvariantCulture));
        }

        [Theory]
        [InlineData("3.25", "3.25")]
        [InlineData("12.", "12.")]
        [InlineData("1.2.", "1.2")]
        [InlineData("abc", "abc")]
        public void TakesBackNumbersAsEnteredAndDropsATrailingDotOfOtherText(string text, string expected)
        {
            Assert.Equal(expected, mConverter.ConvertBack(text, typeof(double), null, CultureInfo.InvariantCulture));
        }
    }
}
