/*
 * Checks that the alarm filter and sort option view models take their starting values from
 * App.Instance and write them back through their apply and reset commands. Each test sets the
 * app-wide switches or sort id, builds a view model, runs its commands, and then asserts on both
 * the view model and App.Instance. That state is static and shared, so the class sits in the "App"
 * collection, which makes xUnit run it one test at a time with the other classes in that
 * collection.
 */
using System.Linq;
using Bratero.EnvisionApps.ControllerApp;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Prism.Navigation;
using Telerik.XamarinForms.DataControls.ListView.Commands;
using Xamarin.Forms;
using Xunit;

namespace ControllerApp.Tests
{
    /// <summary>
    /// The alarm list's filter and sort options pages: what they apply to the app-wide settings.
    /// </summary>
    [Collection("App")]
    public class AlarmOptionsTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so TestHost.Init runs before
        /// every test.
        /// </summary>
        public AlarmOptionsTests()
        {
            TestHost.Init();
        }

        /// <summary>
        /// Gives each view model its own PageNavigationService built on the test app's container.
        /// </summary>
        static INavigationService Navigation() => new PageNavigationService(TestHost.App.Container);

        [Fact]
        public void FilterOpensWithTheAppSettingsAndApplyStoresTheSwitches()
        {
            App.Instance.ShowSuperCriticalAlarms = true;
            App.Instance.ShowCriticalAlarms = false;
            App.Instance.ShowNonCriticalAlarms = true;
            // The mixed pattern true/false/true shows that each switch is copied on its own rather
            // than one value being used for all three.
            var vm = new AlarmsFilterOptionsPageViewModel(Navigation(), new CustomNavigationHelper());
            Assert.Equal((true, false, true), (vm.FilterAlarms.ShowSuperCriticalAlarms, vm.FilterAlarms.ShowCriticalAlarms, vm.FilterAlarms.ShowNonCriticalAlarms));

            vm.FilterAlarms.ShowSuperCriticalAlarms = false;
            vm.FilterAlarms.ShowCriticalAlarms = true;
            // Only the two edited switches change, and ShowNonCriticalAlarms stays true, so the
            // expected stored result is (false, true, true).
            vm.ApplyFiltersAlarmsCommand.Execute();

            Assert.Equal((false, true, true), (App.Instance.ShowSuperCriticalAlarms, App.Instance.ShowCriticalAlarms, App.Instance.ShowNonCriticalAlarms));
        }

        [Fact]
        public void FilterResetShowsEveryCriticalityAtOnce()
        {
            // All three switches start off so that the reset has something to turn on.
            App.Instance.ShowSuperCriticalAlarms = App.Instance.ShowCriticalAlarms = App.Instance.ShowNonCriticalAlarms = false;
            var vm = new AlarmsFilterOptionsPageViewModel(Navigation(), new CustomNavigationHelper());

            vm.ShowResetCommand.Execute();

            Assert.True(vm.FilterAlarms.ShowSuperCriticalAlarms && vm.FilterAlarms.ShowCriticalAlarms && vm.FilterAlarms.ShowNonCriticalAlarms);
            // Reset writes to App.Instance as well, with no separate apply call.
            Assert.True(App.Instance.ShowSuperCriticalAlarms && App.Instance.ShowCriticalAlarms && App.Instance.ShowNonCriticalAlarms);
        }

        [Fact]
        public void SortTapHighlightsOneRowAndApplyStoresItsId()
        {
            App.Instance.SelectedAlarmsSortId = 0;
            var vm = new AlarmsSortOptionsPageViewModel(Navigation(), new CustomNavigationHelper());
            // Index 2 is the A-Z row, and the expected stored id is 3, so apply stores the item's
            // id and not its position in the list.
            var byName = vm.SortingItem[2];
            Assert.Equal("Sort by A-Z", byName.SorItemName);

            // Row 0 is tapped first and then A-Z, which checks that a second tap moves the
            // highlight instead of adding another one.
            vm.OnSortSelectedCommand.Execute(new ItemTapCommandContext { Item = vm.SortingItem[0] });
            vm.OnSortSelectedCommand.Execute(new ItemTapCommandContext { Item = byName });
            vm.ApplyAlarmSortCommand.Execute();

            Assert.Equal(3, App.Instance.SelectedAlarmsSortId);
            // Exactly one row is left LightGray, and it is the A-Z row.
            Assert.Equal(new[] { byName }, vm.SortingItem.Where(s => s.SorItemSelectedColor == Color.LightGray));
        }

        [Fact]
        public void SortApplyWithoutTapKeepsTheStoredIdAndResetClearsIt()
        {
            // Id 4 is stored before the view model exists, so OnNavigatingTo has to highlight the
            // matching row by itself.
            App.Instance.SelectedAlarmsSortId = 4;
            var vm = new AlarmsSortOptionsPageViewModel(Navigation(), new CustomNavigationHelper());
            vm.OnNavigatingTo(new NavigationParameters());
            Assert.Equal(Color.LightGray, vm.SortingItem.Single(s => s.SorItemID == 4).SorItemSelectedColor);

            // Applying without any tap leaves the stored 4 unchanged.
            vm.ApplyAlarmSortCommand.Execute();
            Assert.Equal(4, App.Instance.SelectedAlarmsSortId);

            // Reset sets the id back to 0 and paints every row White, so no row stays highlighted.
            vm.ShowResetCommand.Execute();
            Assert.Equal(0, App.Instance.SelectedAlarmsSortId);
            Assert.All(vm.SortingItem, s => Assert.Equal(Color.White, s.SorItemSelectedColor));
        }
    }
}
