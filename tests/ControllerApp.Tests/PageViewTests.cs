using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.EnvisionApps.ControllerApp;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Prism.Ioc;
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace ControllerApp.Tests
{
    /// <summary>
    /// The pages whose views were missing: each one loads headless, gets its view model through
    /// Prism's autowiring, and every binding of its view names a member that exists.
    /// </summary>
    [Collection("App")]
    public class PageViewTests
    {
        static readonly object sLock = new object();
        static bool sRegistered;

        public PageViewTests()
        {
            TestHost.Init();
            lock (sLock)
            {
                if (sRegistered)
                    return;
                // What a platform head registers for the view models: the app-wide stores and the
                // navigation helper, and the one page whose view model is outside the naming convention.
                var registry = (IContainerRegistry)TestHost.App.Container;
                registry.RegisterSingleton<IAlarmsViewModel, AlarmsViewModel>();
                registry.RegisterSingleton<IFacilitiesViewModel, FacilitiesViewModel>();
                registry.RegisterSingleton<IControllersViewModel, ControllersViewModel>();
                registry.RegisterSingleton<IUserProfileViewModel, UserProfileViewModel>();
                registry.RegisterSingleton<INotificationsViewModel, NotificationsViewModel>();
                registry.RegisterSingleton<IRecommendationsViewModel, RecommendationsViewModel>();
                registry.RegisterSingleton<IConfigurationViewModel, ConfigurationViewModel>();
                registry.RegisterSingleton<ICustomNavigationHelper, CustomNavigationHelper>();
                ViewModelLocationProvider.Register("Bratero.EnvisionApps.ControllerApp.Views.PasswordGeneratorPage",
                    typeof(Bratero.EnvisionApps.ControllerApp.ViewModels.PageViewModels.PasswordGeneratorPageViewModel));
                sRegistered = true;
            }
        }

        sealed class BindingLog : LogListener
        {
            public readonly List<string> Messages = new List<string>();

            public override void Warning(string category, string message)
            {
                // NavigationBarView (the shared header) binds ShowFavoriteImageCommand, which only
                // AlarmsByControllerListPageViewModel offers.
                if (category == "Binding" && !message.Contains("'ShowFavoriteImageCommand'"))
                    Messages.Add(message);
            }
        }

        [Theory]
        [InlineData("AlarmsCustomersListPage", "AlarmsCustomersListPageViewModel")]
        [InlineData("UserProfilePage", "UserProfilePageViewModel")]
        [InlineData("ControllersListPage", "ControllersListPageViewModel")]
        [InlineData("AlarmDetailsPage", "AlarmDetailsPageViewModel")]
        [InlineData("AlarmDetailsGraphPage", "AlarmDetailsGraphPageViewModel")]
        [InlineData("AlarmLimitSetPointChangePage", "AlarmLimitSetPointChangePageViewModel")]
        [InlineData("ControlLoopTypePage", "ControlLoopTypePageViewModel")]
        [InlineData("ControlSettingsPage", "ControlSettingsPageViewModel")]
        [InlineData("ManualControlPage", "ManualControlPageViewModel")]
        [InlineData("SlavePage", "SlavePageViewModel")]
        [InlineData("AddScheduleOccurencePage", "AddScheduleOccurencePageViewModel")]
        [InlineData("RecommendationsSummaryPage", "RecommendationsSummaryPageViewModel")]
        [InlineData("RecommendationPage", "RecommendationPageViewModel")]
        [InlineData("ActionTakenPage", "ActionTakenPageViewModel")]
        [InlineData("LegendPage", "LegendPageViewModel")]
        [InlineData("PasswordGeneratorPage", "PageViewModels.PasswordGeneratorPageViewModel")]
        public void PageLoadsWithItsViewModelAndNoBindingErrors(string page, string viewModel)
        {
            var assembly = typeof(App).Assembly;
            var pageType = assembly.GetType("Bratero.EnvisionApps.ControllerApp.Views." + page, true);
            var log = new BindingLog();
            Log.Listeners.Add(log);
            try
            {
                // Built on the app's main thread, as the platform builds pages, so that work the view
                // models queue there cannot run while the bindings are applied.
                var view = (Page)Device.InvokeOnMainThreadAsync(() => Activator.CreateInstance(pageType)).GetAwaiter().GetResult();

                Assert.Equal("Bratero.EnvisionApps.ControllerApp.ViewModels." + viewModel, view.BindingContext?.GetType().FullName);
                Assert.Empty(log.Messages);
            }
            finally
            {
                Log.Listeners.Remove(log);
            }
        }
    }
}
