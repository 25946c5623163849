/*
 * Checks the value converters that the XAML pages take from the application's resource dictionary.
 * Each converter is looked up by its XAML key and called with InvariantCulture. The expected
 * results are themselves images and colours fetched by key, so the tests compare against whatever
 * the app defines rather than fixed values. Application.Current must be set up by TestHost.Init
 * before any lookup.
 */
using System.Globalization;
using Bratero.CybeDor.Azure.Core.Library.Base.Alarms;
using Xamarin.Forms;
using Xunit;

namespace ControllerApp.Tests
{
    /// <summary>
    /// The converters the pages bind through App's resources (keys as the XAML names them).
    /// </summary>
    [Collection("App")]
    public class ConverterTests
    {
        public ConverterTests()
        {
            TestHost.Init();
        }

        /// <summary>
        /// The resource is cast to IValueConverter, so a key that names some other kind of resource
        /// fails with an InvalidCastException. The target type is just object, because only the
        /// returned value is checked.
        /// </summary>
        static object Convert(string key, object value, object parameter = null) =>
            ((IValueConverter)Application.Current.Resources[key]).Convert(value, typeof(object), parameter, CultureInfo.InvariantCulture);

        static object Resource(string key) => Application.Current.Resources[key];

        [Theory]
        [InlineData(AlarmCriticality.Critical, "imgAlarmClockRed")]
        [InlineData(AlarmCriticality.Warning, "imgAlarmClockGold")]
        [InlineData(AlarmCriticality.Information, "imgAlarmClockGreen")]
        public void AlarmCriticalityPicksTheClockImage(AlarmCriticality criticality, string imageKey)
        {
            // Critical maps to the red clock, Warning to the gold clock and Information to the
            // green clock.
            Assert.Equal(Resource(imageKey), Convert("caAlarmCriticalityConverter", criticality));
        }

        [Fact]
        public void AlarmCriticalityWithoutValueShowsNoImage()
        {
            // Both a null value and NonCritical return an empty string, not null.
            Assert.Equal(string.Empty, Convert("caAlarmCriticalityConverter", null));
            Assert.Equal(string.Empty, Convert("caAlarmCriticalityConverter", AlarmCriticality.NonCritical));
        }

        [Theory]
        [InlineData(true, "imgAlarmClockGray")]
        [InlineData(false, "imgWhiteCoverUpBox")]
        public void CustomerStatusShowsTheClockForAlarmedSites(bool alarmStatus, string imageKey)
        {
            // A site with an alarm shows the gray clock, and a site without one shows the white
            // cover-up image.
            Assert.Equal(Resource(imageKey), Convert("caCustomerStatusConverter", alarmStatus));
        }

        [Theory]
        [InlineData(2.50, "2.5")]
        [InlineData(3.0, "3")]
        [InlineData("4.10", "4.10")] // only doubles are trimmed
        public void DecimalDropsTrailingZeros(object value, string shown)
        {
            // Only double inputs are trimmed: 2.50 becomes 2.5 and 3.0 becomes 3, while the string
            // 4.10 comes back as it was.
            Assert.Equal(shown, Convert("caDecimalConverter", value));
        }

        [Theory]
        [InlineData(true, "Text", "Red")]
        [InlineData(false, "Text", "Grey2")]
        [InlineData(false, "Border", "Grey3")]
        public void HighlightInvalidValueColoursTextAndBorder(bool invalid, string part, string colourKey)
        {
            // The parameter picks the part: invalid text is Red, valid text is Grey2 and a valid
            // border is Grey3.
            Assert.Equal(Resource(colourKey), Convert("caHighlightInvalidColor", invalid, part));
        }

        [Theory]
        [InlineData(3, true)]
        [InlineData(0, false)]
        [InlineData(null, false)]
        public void ShowHideCountShowsOnlyPositiveCounts(object count, bool shown)
        {
            // The converter returns a bool: a count of 3 is shown, while 0 and null are hidden.
            Assert.Equal(shown, Convert("caShowHideCountViewConverter", count));
        }

        [Theory]
        [InlineData("Alarms", true, "imgSelectedAlarm")]
        [InlineData("Alarms", false, "imgUnselectedAlarm")]
        [InlineData("Customers", false, "imgUnselectedCustomer")]
        [InlineData("Sites", true, "imgSitesFactoryBlue")]
        [InlineData("Programs", true, "imgSystemsGearSubgroupsGrey")]
        public void TabImageSetFollowsTheTabAndSelection(string tab, bool selected, string imageKey)
        {
            // Selection goes in as the value and the tab name as the parameter, and each tab has
            // its own selected and unselected images.
            Assert.Equal(Resource(imageKey), Convert("caTabImageSetConverter", selected, tab));
        }

        [Theory]
        [InlineData(true, "White")]
        [InlineData(false, "BlueLight")]
        public void TabTextColourOnAndroidIsWhiteWhenSelected(bool selected, string colourKey)
        {
            // The parameter is a Label whose text names the tab; both a Customers label and an
            // Active alarms label must give White when selected and BlueLight otherwise.
            Assert.Equal(Resource(colourKey), Convert("caTabTextColorForConverter", selected, new Label { Text = "Customers" }));
            Assert.Equal(Resource(colourKey), Convert("caTabTextColorForConverter", selected, new Label { Text = "Active alarms" }));
        }
    }
}
