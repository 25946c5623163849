/*
 * Exercises the customer list, the alarm history and the controller and alarm stores against
 * seeded data. Each test first signs in and loads App.WebUser from the web API. View models that
 * fetch in the background are polled with WaitFor until the expected data shows up. The store
 * tests call the API or build their own data and assert at once. The assertions depend on the
 * seeded site 301, controllers 401 and 402, and the Toledo site.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Bratero.EnvisionApps.ControllerApp;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Prism.Events;
using Prism.Navigation;
using Xamarin.Forms;
using Xunit;

namespace ControllerApp.Tests
{
    /// <summary>
    /// A customer site searched and marked as a favourite on the alarms/customers page, and a
    /// controller's alarm history, through the stand-in server's seed.
    /// </summary>
    [Collection("App")]
    public class SiteAndControllerTests
    {
        public SiteAndControllerTests()
        {
            TestHost.SignIn();
            // App.WebUser is loaded before each test by blocking on the GetUser task.
            App.WebUser = App.WebApi.GetUser().Result;
        }

        /// <summary>
        /// Polls every 20 ms for up to 20 seconds and returns either way, so a condition that never
        /// holds is reported by the asserts that follow.
        /// </summary>
        static void WaitFor(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition() && clock.Elapsed < TimeSpan.FromSeconds(20))
                Thread.Sleep(20);
        }

        [Fact]
        public void CustomerSearchShowsTheMatchingSites()
        {
            // The dependencies are constructed directly here instead of being resolved from the
            // container.
            var page = new AlarmsCustomersListPageViewModel(new PageNavigationService(TestHost.App.Container), new EventAggregator(), new FacilitiesViewModel(),
                new AlarmsViewModel(), new UserProfileViewModel(), new ControllersViewModel(), new CustomNavigationHelper())
            {
                SearchCustomerText = "toledo"
            };

            page.SearchCustomerCommand.Execute();
            // Facilities?.Count > 0 is false while Facilities is null, so the wait covers both a
            // list that is not set yet and one that is still empty.
            WaitFor(() => page.Facilities?.Count > 0);

            // The lowercase text toledo is expected to match exactly one site, Contoso Toledo
            // Refinery.
            Assert.Equal("Contoso Toledo Refinery", Assert.Single(page.Facilities).DisplayText);
        }

        [Fact]
        public void AlarmHistoryOfAControllerShowsItsClearedAlarm()
        {
            var navigation = new CustomNavigationHelper();
            // Controller 401 with technology 1, marked next-gen, is passed through the navigation
            // helper; the NavigationParameters given to OnNavigatedTo are empty.
            navigation.SetNavigationParameter("ControllerId", 401);
            navigation.SetNavigationParameter("ControllerTechId", 1);
            navigation.SetNavigationParameter("IsNextGenController", true);
            var page = new AlarmsByControllerListPageViewModel(new PageNavigationService(TestHost.App.Container), new EventAggregator(), new UserProfileViewModel(),
                new ControllersViewModel(), new RecommendationsViewModel(), new AlarmsViewModel(), new FacilitiesViewModel(), navigation);

            // OnNavigatedTo is run on the main thread and waited for, but the history can arrive
            // later, so the test then waits for AlarmHistory to be set.
            Device.InvokeOnMainThreadAsync(() => page.OnNavigatedTo(new NavigationParameters())).GetAwaiter().GetResult();
            WaitFor(() => page.AlarmHistory != null);

            var cleared = Assert.Single(page.AlarmHistory, a => a.AlarmName == "pH Low");
            // The cleared pH Low alarm must carry an OffTime.
            Assert.False(string.IsNullOrEmpty(cleared.OffTime));
            Assert.True(page.HasAlarmsHistory);
        }

        /// <summary>A controller that comes without its technology is listed; the site's other technologies are still counted.</summary>
        [Fact]
        public void AControllerWithoutItsTechnologyDoesNotStopTheLists()
        {
            var controllers = App.WebApi.GetControllersByFacilityId(301).Result;
            // Controller 402's technology is removed to check that building the lists does not
            // fail on it.
            controllers.Single(c => c.ControllerId == 402).ConTech = null;
            var store = new ControllersViewModel();

            store.AddControllers(controllers);
            store.AddControllerTechnologiesByFacilityId(301, controllers);

            // Both controllers stay listed, while site 301 is expected to have one technology
            // group holding one controller.
            Assert.Equal(2, store.GetControllers().Count);
            var technology = Assert.Single(store.GetControllerTechnologiesByFacilityId(301));
            Assert.Single(technology.ControllerList);
        }

        [Fact]
        public void AnAlarmWithoutItsMessageIsStillListed()
        {
            var alarms = new AlarmsViewModel();
            var collection = new AlarmCollection();
            // With this null argument, AlarmNameValueUnit is expected to fall back to the bare
            // name pH Low.
            collection.Alarms.Add(new AlarmLogDetails(7001, 1, 401, 99, "pH Low", DateTime.Now, 6.1, 1, 2, null, false));

            alarms.AddAlarms(new List<AlarmCollection> { collection });

            Assert.Equal("pH Low", Assert.Single(alarms.GetAlarms()).AlarmNameValueUnit);
        }

        [Fact]
        public void FavouriteToggleIsSavedAndShownThenRemoved()
        {
            var facilities = new FacilitiesViewModel();
            facilities.ResetAndAddNewFacilities(App.WebApi.GetFacilities(null).Result);
            // The first site that is not yet a favourite is picked, so the first toggle adds it.
            var site = facilities.GetFacilities().First(f => !f.IsAFavoriteFacility);
            var page = new AlarmsCustomersListPageViewModel(new PageNavigationService(TestHost.App.Container), new EventAggregator(), facilities,
                new AlarmsViewModel(), new UserProfileViewModel(), new ControllersViewModel(), new CustomNavigationHelper());

            // The same command toggles the favourite: the first run adds the site and the second
            // run removes it.
            page.UpdateFavoriteStatusCommand.Execute(site);
            WaitFor(() => site.IsAFavoriteFacility);

            // After adding, the store, the gray favourite image and the server's favourite list
            // are all expected to agree.
            Assert.True(facilities.IsFacilityAFavorite(site.Id));
            Assert.Equal(Application.Current.Resources["imgFavoriteGray"], site.FavoriteImageSource);
            Assert.Contains(App.WebApi.GetFavoriteFacilitiesAsync().Result, f => f.DisplayFacility.Id == site.Id);

            page.UpdateFavoriteStatusCommand.Execute(site);
            WaitFor(() => !site.IsAFavoriteFacility);

            // Removing restores the white image and drops the site from the server's favourite
            // list.
            Assert.Equal(Application.Current.Resources["imgFavoriteWhite"], site.FavoriteImageSource);
            Assert.DoesNotContain(App.WebApi.GetFavoriteFacilitiesAsync().Result, f => f.DisplayFacility.Id == site.Id);
        }
    }
}
