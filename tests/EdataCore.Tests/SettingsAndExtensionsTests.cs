/*
 * Checks lookups in AppSettingsManager.Settings and the TrimDouble string extension.
 */
using AppCore;
using Bratero.IndustrialApps.Library.AppCore.Extensions;
using Xunit;

namespace EdataCore.Tests
{
    public class SettingsAndExtensionsTests
    {
        /// <summary>
        /// A key such as "INDUSTRIAL_PLATFORM_API_URL:Ignored" is looked up by the text before the
        /// colon. Unknown and null keys give an empty string rather than throwing.
        /// </summary>
        [Theory]
        [InlineData("INDUSTRIAL_PLATFORM_API_URL", "http://127.0.0.1:5080")]
        [InlineData("INDUSTRIAL_PLATFORM_API_URL:Ignored", "http://127.0.0.1:5080")]
        [InlineData("EDATA_API_RETRY_COUNT", "3")]
        [InlineData("NO_SUCH_KEY", "")]
        [InlineData(null, "")]
        public void SettingsLookupUsesPartBeforeColon(string key, string expected)
        {
            Assert.Equal(expected, AppSettingsManager.Settings[key]);
        }

        /// <summary>
        /// Trailing zeros after either '.' or ',' are removed, and so is the separator when nothing
        /// follows it: "3.00" becomes "3". "100" keeps its zeros because it has no separator.
        /// </summary>
        [Theory]
        [InlineData("12.500", "12.5")]
        [InlineData("3.00", "3")]
        [InlineData("4,50", "4,5")]
        [InlineData("100", "100")]
        public void TrimDoubleDropsTrailingZerosAfterSeparator(string text, string expected)
        {
            Assert.Equal(expected, text.TrimDouble());
        }
    }
}
