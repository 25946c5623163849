using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.EnvisionApps.ControllerApp;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Bratero.EnvisionApps.ControllerApp.Views;
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;
using ControllerType = Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControllerType;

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
                DependencyService.Register<IKeyboardInteractions, NoKeyboard>();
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
        [InlineData("SearchAlarmsCustomersPage", "SearchAlarmsCustomersPageViewModel")] // its title was bound to a colour key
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

        /// <summary>A stored recommendation (edit mode) keeps its asset; its problem and the rest stay editable, as its save sends them.</summary>
        [Fact]
        public void AStoredRecommendationLocksOnlyItsAsset()
        {
            App.IsEditRecommendationEnable = true;
            try
            {
                var page = Device.InvokeOnMainThreadAsync(() => new RecommendationPage()).GetAwaiter().GetResult();
                // A disabled layout takes its views' touches (Android's renderers), so a view is usable when its whole chain is enabled.
                Assert.False(Chain(Find(page, "frmAsset"), v => v.IsEnabled));
                Assert.True(Chain(Find(page, "editorProblem"), v => v.IsEnabled));
            }
            finally
            {
                App.IsEditRecommendationEnable = false;
            }
        }

        /// <summary>An NXC (tech 44) timer loop's schedule occurrence shows the feed interval picker that its save reads.</summary>
        [Fact]
        public void AnNxcScheduleOccurrenceShowsTheFeedPickers()
        {
            var page = Device.InvokeOnMainThreadAsync(() => new AddScheduleOccurencePage()).GetAwaiter().GetResult();
            OpenNxcTimerLoop((AddScheduleOccurencePageViewModel)page.BindingContext, OneSlot());
            Assert.True(Chain(Find(page, "frmFeedInterval"), v => v.IsVisible));
        }

        /// <summary>A time slot added to an NXC timer schedule counts as changed, which saving the loop looks for; the loaded slot does not.</summary>
        [Fact]
        public void AnAddedNxcTimeSlotCountsAsChanged()
        {
            var viewModel = TestHost.App.Container.Resolve<AddScheduleOccurencePageViewModel>();
            var loop = OpenNxcTimerLoop(viewModel, OneSlot());
            viewModel.StartingHour = 8;
            viewModel.EndingHour = 9;
            Device.InvokeOnMainThreadAsync(() => viewModel.AddScheduleCommand.Execute()).GetAwaiter().GetResult();
            Assert.Equal(new[] { false, true }, loop.TimerSchedules[0].ListSchedule.Select(s => s.IsChanged));
        }

        /// <summary>The first time slot of an NXC timer loop without schedules is kept in the schedule made for it.</summary>
        [Fact]
        public void TheFirstNxcTimeSlotIsKept()
        {
            var viewModel = TestHost.App.Container.Resolve<AddScheduleOccurencePageViewModel>();
            var loop = OpenNxcTimerLoop(viewModel, null);
            viewModel.StartingHour = 8;
            viewModel.EndingHour = 9;
            Device.InvokeOnMainThreadAsync(() => viewModel.AddScheduleCommand.Execute()).GetAwaiter().GetResult();
            Assert.Equal((8, 9), loop.TimerSchedules.Single().ListSchedule?.Select(s => (s.StartingHour, s.EndingHour)).Single());
        }

        static List<TimerSchedule> OneSlot() => new List<TimerSchedule> { new TimerSchedule { FeedInterval = "Daily", ListSchedule = new List<Schedule> { new Schedule(6, 0, 6, 30) } } };

        /// <summary>
        /// Loads controller 7, an NXC of tech 44 with a timer loop of these schedules, into the configurator and opens
        /// the add-schedule view model on it as the control settings page does; returns the loop.
        /// </summary>
        static ControlLoopSetting OpenNxcTimerLoop(AddScheduleOccurencePageViewModel viewModel, List<TimerSchedule> schedules)
        {
            var timer = new ControlLoopType { ControlLoopTypeId = "Timer", ControlLoopTypeName = "Timer", ControlMethodName = "DailyIntervalTimer" };
            var configuration = (ConfigurationViewModel)TestHost.App.Container.Resolve<IConfigurationViewModel>();
            configuration.PopulateJson(ControllerType.Nxc, 44);
            configuration.AddControllerConfiguration(new ControllerConfiguration
            {
                ControllerId = 7,
                ControlLoopSettings = new List<ControlLoopSetting>
                {
                    new ControlLoopSetting
                    {
                        ControlLoopType = timer,
                        Parameters = new List<ControlParameter>(),
                        TimerSchedules = schedules
                    }
                }
            });
            configuration.MappingJSON(true, ControllerType.Nxc);
            var navigation = TestHost.App.Container.Resolve<ICustomNavigationHelper>();
            navigation.SetNavigationParameter("ControllerId", 7);
            navigation.SetNavigationParameter("ControllerTechId", 44);
            navigation.SetNavigationParameter("IsNextGenController", false);
            navigation.SetNavigationParameter("ControllerPlatform", null);
            navigation.SetNavigationParameter("SelectedControlLoop", timer);
            Device.InvokeOnMainThreadAsync(() => viewModel.OnNavigatedTo(new NavigationParameters())).GetAwaiter().GetResult();
            return configuration.GetControlLoopSettingByControlLoopIdControllerId(7, timer, ControllerType.Nxc);
        }

        static IEnumerable<Element> Descendants(Element element) => new[] { element }.Concat(element.LogicalChildren.SelectMany(Descendants));

        static VisualElement Find(Page page, string automationId) => Descendants(page).OfType<VisualElement>().Single(v => v.AutomationId == automationId);

        static bool Chain(Element element, Func<VisualElement, bool> holds) => element == null || (!(element is VisualElement visual) || holds(visual)) && Chain(element.Parent, holds);

        sealed class NoKeyboard : IKeyboardInteractions
        {
            public void HideKeyboard()
            {
            }
        }
    }
}
