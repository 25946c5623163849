/*
 * Registers the app's shared view model services and its pages with the Prism container, which is
 * backed by Unity. The shared services and the navigation helper are registered as singletons, so
 * every page view model that asks for one gets the same instance and sees the state that earlier
 * pages left in it. Each page is registered for navigation under its class name, most of them
 * paired with a page view model type. Those page view models are not registered themselves, so the
 * container builds a new one for each page instance instead of sharing it.
 */
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Bratero.EnvisionApps.ControllerApp.ViewModels.PageViewModels;
using Bratero.EnvisionApps.ControllerApp.Views;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Prism.Ioc;
using Prism.Unity;

namespace Bratero.EnvisionApps.ControllerApp
{
    public abstract partial class App : PrismApplication, ILoginProvider
    {
        /// <summary>
        /// The pages the view models navigate to (by type name), each with its view model, and the
        /// shared data stores the view models are given, one instance each for the whole app.
        /// </summary>
        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // A singleton is built when it is first resolved, not here, so the order of these
            // lines does not change what is built.
            containerRegistry.RegisterSingleton<IAlarmsViewModel, AlarmsViewModel>();
            containerRegistry.RegisterSingleton<IControllersViewModel, ControllersViewModel>();
            containerRegistry.RegisterSingleton<IConfigurationViewModel, ConfigurationViewModel>();
            containerRegistry.RegisterSingleton<IRecommendationsViewModel, RecommendationsViewModel>();
            containerRegistry.RegisterSingleton<IUserProfileViewModel, UserProfileViewModel>();
            containerRegistry.RegisterSingleton<IFacilitiesViewModel, FacilitiesViewModel>();
            containerRegistry.RegisterSingleton<INotificationsViewModel, NotificationsViewModel>();
            // This is also a singleton, so all page view models share one navigation helper
            // instance.
            containerRegistry.RegisterSingleton<ICustomNavigationHelper, CustomNavigationHelper>();

            // No view model type is given, so this registration maps no view model to the page,
            // and it is reached by the key NavigationAwarePage.
            containerRegistry.RegisterForNavigation<NavigationAwarePage>();
            // The navigation key is the class name, so renaming a page class changes the string
            // that other code must navigate to.
            containerRegistry.RegisterForNavigation<LandingPage, LandingPageViewModel>();

            // Alarms and customers (sites), with their header pages.
            containerRegistry.RegisterForNavigation<AlarmsCustomersListPage, AlarmsCustomersListPageViewModel>();
            containerRegistry.RegisterForNavigation<SearchAlarmsCustomersPage, SearchAlarmsCustomersPageViewModel>();
            containerRegistry.RegisterForNavigation<NotificationsPage, NotificationsPageViewModel>();
            containerRegistry.RegisterForNavigation<UserVoicePage, UserVoicePageViewModel>();
            containerRegistry.RegisterForNavigation<UserProfilePage, UserProfilePageViewModel>();
            containerRegistry.RegisterForNavigation<PasswordGeneratorPage, PasswordGeneratorPageViewModel>();
            containerRegistry.RegisterForNavigation<AlarmsFilterOptionsPage, AlarmsFilterOptionsPageViewModel>();
            containerRegistry.RegisterForNavigation<AlarmsSortOptionsPage, AlarmsSortOptionsPageViewModel>();
            // These two option pages, like NavigationAwarePage, are registered without a view
            // model type.
            containerRegistry.RegisterForNavigation<CustomersFilterOptionsPage>();
            containerRegistry.RegisterForNavigation<CustomersSortOptionsPage>();

            // Technologies and controllers of a site, and the alarms of a controller.
            containerRegistry.RegisterForNavigation<TechnologiesListPage, TechnologiesListPageViewModel>();
            containerRegistry.RegisterForNavigation<ControllersListPage, ControllersListPageViewModel>();
            containerRegistry.RegisterForNavigation<AlarmsByControllerListPage, AlarmsByControllerListPageViewModel>();

            // An alarm and its actions.
            containerRegistry.RegisterForNavigation<AlarmDetailsPage, AlarmDetailsPageViewModel>();
            containerRegistry.RegisterForNavigation<AlarmDetailsGraphPage, AlarmDetailsGraphPageViewModel>();
            containerRegistry.RegisterForNavigation<AlarmLimitSetPointChangePage, AlarmLimitSetPointChangePageViewModel>();
            containerRegistry.RegisterForNavigation<SnoozeAlarmPage, SnoozeAlarmPageViewModel>();
            containerRegistry.RegisterForNavigation<AlarmActionLogPage, AlarmActionLogPageViewModel>();
            containerRegistry.RegisterForNavigation<AlarmManualRelayControlPage, AlarmManualRelayControlPageViewModel>();
            containerRegistry.RegisterForNavigation<MaintenanceModePage, MaintenanceModePageViewModel>();
            containerRegistry.RegisterForNavigation<AlarmsChatPage, AlarmsChatPageViewModel>();

            // The controller configurator.
            containerRegistry.RegisterForNavigation<ControlLoopTypePage, ControlLoopTypePageViewModel>();
            containerRegistry.RegisterForNavigation<ControlSettingsPage, ControlSettingsPageViewModel>();
            containerRegistry.RegisterForNavigation<ManualControlPage, ManualControlPageViewModel>();
            containerRegistry.RegisterForNavigation<SlavePage, SlavePageViewModel>();
            containerRegistry.RegisterForNavigation<AddScheduleOccurencePage, AddScheduleOccurencePageViewModel>();
            containerRegistry.RegisterForNavigation<SaveConfigurationRetryPage, SaveConfigurationRetryPageViewModel>();
            // A popup is registered the same way as a page, so it is opened through navigation
            // under the key ResponsePopup.
            containerRegistry.RegisterForNavigation<ResponsePopup, ResponsePopupViewModel>();

            // Recommendations and actions taken.
            containerRegistry.RegisterForNavigation<RecommendationsSummaryPage, RecommendationsSummaryPageViewModel>();
            containerRegistry.RegisterForNavigation<RecommendationPage, RecommendationPageViewModel>();
            containerRegistry.RegisterForNavigation<ActionTakenPage, ActionTakenPageViewModel>();
            containerRegistry.RegisterForNavigation<LegendPage, LegendPageViewModel>();

            // Controller pages that no other page opens.
            containerRegistry.RegisterForNavigation<ControllerDetailsPage, ControllerDetailsPageViewModel>();
            containerRegistry.RegisterForNavigation<ControllerChatPage, ControllerChatPageViewModel>();
            // This key is separate from AlarmDetailsGraphPage, which is registered earlier, and
            // each page has its own view model type.
            containerRegistry.RegisterForNavigation<AlarmDetailsParamsGraphPage, AlarmDetailsParamsGraphPageViewModel>();
        }
    }
}
