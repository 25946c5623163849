using Bratero.EnvisionApps.ControllerApp;
using Bratero.EnvisionApps.ControllerApp.Behaviors;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Prism.Ioc;
using Prism.Navigation;
using Xamarin.Forms;
using Xunit;

namespace ControllerApp.Tests
{
    /// <summary>
    /// The limit and set point entries' validation behaviours: what an entry keeps of what is typed.
    /// </summary>
    [Collection("App")]
    public class ValidationBehaviorTests
    {
        public ValidationBehaviorTests()
        {
            TestHost.Init();
        }

        static Entry Typed(Behavior<Entry> behavior, params string[] texts)
        {
            var entry = new Entry();
            entry.Behaviors.Add(behavior);
            foreach (var text in texts)
                entry.Text = text;
            return entry;
        }

        [Theory]
        [InlineData("1", "12", 999, "12")]      // digits in range stay
        [InlineData("7", "7a", 999, "")]        // anything but digits clears the field
        [InlineData("15", "150", 100, "15")]    // over the maximum goes back to the previous text
        [InlineData("123", "1234", 9999, "123")] // longer than MaxLength goes back
        public void EntryLengthValidatorKeepsDigitsInRangeAndLength(string before, string typed, int maxValue, string kept)
        {
            var entry = Typed(new EntryLengthValidatorBehavior { MaxLength = 3, MinValue = 0, MaxValue = maxValue }, before, typed);

            Assert.Equal(kept, entry.Text);
        }

        [Theory]
        [InlineData("2.5", "2.55", "2.55")]
        [InlineData("2.55", "2.555", "2.55")] // a third decimal is refused
        [InlineData("2.5", "2.5.", "2.5")]    // a second point is refused
        public void MaxDecimalPlacesAllowsTwoDecimals(string before, string typed, string kept)
        {
            Assert.Equal(kept, Typed(new MaxDecimalPlacesValidator(), before, typed).Text);
        }

        [Theory]
        [InlineData("30", false)]   // inside 1..60: not flagged
        [InlineData("75", true)]    // outside: flagged
        [InlineData("-5", true)]    // a minus sign is flagged
        public void MaxMinValueFlagsPumpTimeoutOutsideTheRange(string typed, bool flagged)
        {
            var validator = new MaxMinValueValidator { MinValue = 1, MaxValue = 60 };
            var entry = Typed(validator, typed);

            Assert.Equal(typed, entry.Text);
            Assert.Equal(flagged, validator.IsValid);
        }

        [Theory]
        [InlineData("1.2", "1.2.3", "1.2")] // a second point undoes the edit
        [InlineData("1", "1x", "1")]        // a non-number character is dropped
        public void MaxMinValueKeepsOnlyNumbers(string before, string typed, string kept)
        {
            Assert.Equal(kept, Typed(new MaxMinValueValidator { MinValue = 1, MaxValue = 60 }, before, typed).Text);
        }

        [Fact]
        public void MaxMinValueChecksOnlyThePumpTimeoutLimit()
        {
            var validator = new MaxMinValueValidator { MinValue = 1, MaxValue = 60, LimitType = "High" };

            Typed(validator, "75");

            Assert.False(validator.IsValid);
        }

        [Theory]
        [InlineData("12", "12")]
        [InlineData("12a", "12")]
        public void NumericValidationDropsANonDigit(string typed, string kept)
        {
            Assert.Equal(kept, Typed(new NumericValidationBehavior(), typed).Text);
        }

        [Theory]
        [InlineData("Hours", "2", "24", "2")]
        [InlineData("Hours", "2", "23", "23")]
        [InlineData("Minutes", "5", "59", "59")]
        [InlineData("Minutes", "6", "60", "6")]
        [InlineData("Minutes", "5", "5x", "5")]
        [InlineData("Hours", "", "-5", "")]     // a minus sign is taken off, not a crash
        [InlineData("Minutes", "", "-5", "")]
        public void TimeDurationCapsHoursAndMinutes(string unit, string before, string typed, string kept)
        {
            Assert.Equal(kept, Typed(new TimeDurationValidationBehavior { DurationUnit = unit }, before, typed).Text);
        }

        [Fact]
        public void LimitValueIsAddedNormalisedAndOnlyWithAType()
        {
            var container = TestHost.App.Container;
            var vm = new AlarmLimitSetPointChangePageViewModel(new PageNavigationService(container), container.Resolve<IAlarmsViewModel>(),
                container.Resolve<IControllersViewModel>(), new CustomNavigationHelper());

            vm.SelectedAlarmLimitType = "High";
            vm.ChangedLimitValue = ".";             // not a number: refused, no crash
            vm.AddUpdateLimitCommand.Execute();
            vm.ChangedLimitValue = "5.0";           // kept as 5
            vm.AddUpdateLimitCommand.Execute();
            vm.ChangedLimitValue = "6";             // the type was cleared by the add: refused
            vm.AddUpdateLimitCommand.Execute();

            var limit = Assert.Single(vm.AlarmLimitSetPoint.AlarmLimits);
            Assert.Equal(("High", "5"), (limit.ChangedLimitType, limit.ChangedLimitValue));
        }
    }
}
