using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Bratero.EnvisionApps.ControllerApp;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Prism.Events;
using Prism.Navigation;
using Xamarin.Forms;
using Xunit;

namespace ControllerApp.Tests
{
    /// <summary>
    /// Marking a customer site as a favourite on the alarms/customers page, saved through the
    /// stand-in server.
    /// </summary>
    [Collection("App")]
    public class SiteFavouriteTests
    {
        static void WaitFor(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition() && clock.Elapsed < TimeSpan.FromSeconds(20))
                Thread.Sleep(20);
        }

        [Fact]
        public void FavouriteToggleIsSavedAndShownThenRemoved()
        {
            TestHost.SignIn();
            App.WebUser = App.WebApi.GetUser().Result;
            var facilities = new FacilitiesViewModel();
            facilities.ResetAndAddNewFacilities(App.WebApi.GetFacilities(null).Result);
            var site = facilities.GetFacilities().First(f => !f.IsAFavoriteFacility);
            var page = new AlarmsCustomersListPageViewModel(new PageNavigationService(TestHost.App.Container), new EventAggregator(), facilities,
                new AlarmsViewModel(), new UserProfileViewModel(), new ControllersViewModel(), new CustomNavigationHelper());

            page.UpdateFavoriteStatusCommand.Execute(site);
            WaitFor(() => site.IsAFavoriteFacility);

            Assert.True(facilities.IsFacilityAFavorite(site.Id));
            Assert.Equal(Application.Current.Resources["imgFavoriteGray"], site.FavoriteImageSource);
            Assert.Contains(App.WebApi.GetFavoriteFacilitiesAsync().Result, f => f.DisplayFacility.Id == site.Id);

            page.UpdateFavoriteStatusCommand.Execute(site);
            WaitFor(() => !site.IsAFavoriteFacility);

            Assert.Equal(Application.Current.Resources["imgFavoriteWhite"], site.FavoriteImageSource);
            Assert.DoesNotContain(App.WebApi.GetFavoriteFacilitiesAsync().Result, f => f.DisplayFacility.Id == site.Id);
        }
    }
}
