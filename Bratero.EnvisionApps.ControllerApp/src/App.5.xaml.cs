/*
 * Manages the app's start, resume and session changes, choosing between the tabbed main page and a
 * login navigation page from shared PopUp flags, the stored email and server and network checks.
 * The login, resume and offline handlers all end in NavigateToTabbedPage or
 * NavigateToControllerAsync. Both replace MainPage outright. NavigateToControllerAsync also runs
 * the one-time service locator setup and clears service mode features. CleanRegisters and LogOut
 * reset the sync request context and session flags, so a later login starts without leftover
 * queued tables or methods.
 */
using System;
using System.Threading.Tasks;
using Bratero.EnvisionApps.ControllerApp.Authentication;
using Bratero.EnvisionApps.ControllerApp.Common;
using Bratero.EnvisionApps.ControllerApp.ControllerHome;
using Bratero.EnvisionApps.ControllerApp.ControllerHome.ViewModels;
using Bratero.EnvisionApps.ControllerApp.ControllerHome.Views;
using Bratero.EnvisionApps.ControllerApp.Services.ControllerParametersAPI;
using Bratero.EnvisionApps.ControllerApp.Services.ControllerRecipesAPI;
using Bratero.EnvisionApps.ControllerApp.Services.EnvisionAlarmsAPIService;
using Bratero.EnvisionApps.ControllerApp.Services.EnvisionUsersAPIService;
using Bratero.EnvisionApps.ControllerApp.Views;
using Bratero.EnvisionApps.Library.AppCore.Authentication;
using Bratero.EnvisionApps.Library.AppCore.Controller;
using Bratero.EnvisionApps.Library.AppCore.Controller.ControllerInterfaces;
using Bratero.EnvisionApps.Library.AppCore.Controller.Services;
using Bratero.EnvisionApps.Library.AppCore.Controller.ViewModels;
using Bratero.EnvisionApps.Library.AppCore.Controller.Views;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Bratero.EnvisionApps.Library.AppCore.Localization;
using Bratero.EnvisionApps.Library.AppCore.Messenger;
using Bratero.EnvisionApps.Library.AppCore.Utils;
using Bratero.EnvisionPlatform.Library.Base;
using Bratero.CybeDor.Azure.Core.Library.Model;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.Rest;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Prism.Ioc;
using Prism.Unity;
using Xamarin.Essentials;
using Xamarin.Forms;
using MSALPublicClient = Microsoft.Identity.Client.PublicClientApplication;
using Xamarin.Forms.Internals;
using Bratero.EnvisionApps.Library.AppCore.UI.ViewModels;

[assembly: ExportRendererAttribute(typeof(Xamarin.Forms.NavigationPage), typeof(Bratero.EnvisionApps.ControllerApp.UI.Renderers.AlarmNavigationPage))]
namespace Bratero.EnvisionApps.ControllerApp
{
    public abstract partial class App : PrismApplication, ILoginProvider
    {
        #region Publc methods

        protected override void OnStart()
        {
            base.OnStart();
        }

        /// <summary>
        /// Runs as async void, so callers cannot await it. The tabbed page needs two things. First,
        /// the app must be returning from hibernation, or be in recipe management with a live
        /// network. Second, the server flag must be set and the data sync check must return
        /// LoginConstants.VALID. For example, hibernation true, server flag true and a VALID check
        /// goes to the tabbed page. The same state with an invalid check goes to the login page.
        /// </summary>
        protected override async void OnResume()
        {
            base.OnResume();
            if ((PopUp.IsAppHibernation || (PopUp.RecipeManagement == true && DependencyService.Get<IConnectivity>().IsConnected)) && PopUp.IsConnectedServer && Container.Resolve<IDataSync>().IsServerConnected() == LoginConstants.VALID)
            {
                DependencyService.Get<IFlyOutMenu>().HideMenu();
                await NavigateToTabbedPage();
                // The flag is cleared only after navigation, so a later resume does not choose the
                // tabbed page on hibernation alone.
                PopUp.IsAppHibernation = false;
            }
            else
            {
                DependencyService.Get<IFlyOutMenu>().HideMenu();
                await NavigateToControllerAsync();
            }
        }

        /// <summary>
        /// Any exception during startup is logged and shown as a localized generic error, and the
        /// app stays on whatever page exists.
        /// </summary>
        protected override async void OnInitialized()
        {
            try
            {
                DependencyService.Get<IFlyOutMenu>().HideMenu();
                // Sets the RPC host address before the first navigation builds any page.
                UpdatePreinstalledData();
                PopUp.NewLineChar = Environment.NewLine;
                XamarinGeneralUtils.SetColorPalate();
                await NavigateToControllerAsync();
            }
            catch (Exception ex)
            {
                MobileCenterLogs.LogExceptionDetails(ex, GetType(), nameof(OnInitialized));
                await UserDialog.AlertAsync(_portableLanguageService.GetText("GeneralError"), _portableLanguageService.GetText("Error"));
            }
        }

        /// <summary>
        /// Looks up the middle-layer endpoint for the configured Settings.Environment and stores it
        /// as the RPC host address.
        /// </summary>
        private void UpdatePreinstalledData()
        {
            EnvisionApiSettings.RpcServiceHostAddress = EnvisionEndpointSettings.GetEnvisionMiddleLayerToEnvisionAPIEndpoint(Settings.Environment);
            }

        public void Initialize()
        {
        }

        /// <summary>
        /// The four in-memory request collections are always cleared. The server-side reset and
        /// table registration run only when the device reports a network connection. When offline,
        /// the collections stay empty until a later call.
        /// </summary>
        public async void CleanRegisters()
        {
            PopUp.IsAppHibernation = false;
            Services.SyncContext.RequestContext.SyncTables.Clear();
            Services.SyncContext.RequestContext.PrioritisedTables.Clear();
            Services.SyncContext.RequestContext.MethodCollection.Clear();
            Services.SyncContext.RequestContext.PriorityMethodCollection.Clear();

            if (CrossConnectivity.Current.IsConnected)
            {
                await Container.Resolve<ISynchronizationService>().ResetRequestContext();
                var dataSyncAzureService = Container.Resolve<IDataSync>();
                // Skips registration if the container returns no data sync service.
                if (dataSyncAzureService != null)
                {
                    dataSyncAzureService.RegisterOfflineTables();
                    dataSyncAzureService.RegisterServerTables();
                    dataSyncAzureService.RegisterOfflineTables();
                }
            }
        }

        /// <summary>
        /// Starts Sync on a separate task and returns at once, so the caller does not wait for the
        /// sync to finish.
        /// </summary>
        public void AzureSync()
        {
            Task.Factory.StartNew(() => Container.Resolve<ISyncService>().Sync());
        }

        /// <summary>
        /// Records the successful login event and marks the server as connected. A true result from
        /// the user data sync for the stored email leads to the tabbed page. A false result returns
        /// to the login page.
        /// </summary>
        public async void LoginResult()
        {
            App.AppLogger.AppAnalytics.LogEvent(AnalyticsConstants.logging_event_login_succesful, AnalyticsConstants.logging_property_key_Login_source, AnalyticsConstants.logging_property_value_controller_app);
            PopUp.IsConnectedServer = true;
            if (Container.Resolve<IEnvUsers>().DataSynEnvisionUser(Settings.GetEmail()))
            {
                await NavigateToTabbedPage();
            }
            else
            {
                await NavigateToControllerAsync();
            }
        }

        /// <summary>
        /// Clears the navigation and flyout state so the next login builds its pages from scratch.
        /// </summary>
        public void LogOut()
        {
            DependencyService.Get<IFlyOutMenu>().HideMenu();
            PopUp.IsConnectedServer = false;
            PopUp.IsFlyoutMenuOpened = false;
            PopUp.AppNavigationPage = null;
            PopUp.IsNavigatingFromFlyout = true;

            // The help menu flag is also turned off in the persisted defaults, so it stays off
            // after a restart. On iOS a new tabbed page is built and the service page is told to
            // navigate back.
            if (PopUp.OnHelpMenu)
            {
                PopUp.OnHelpMenu = false;
                PopUp.Default.OnHelpMenu = false;
                PopUp.Default.Save();
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        _tabbedPage = new AppTabbedPage();
                        MessagingHubService.Instance.SendMessage(MessengerKeys.OnNavigatingBackServicePage, new ResponseMessage());
                    }
            }

            // Clean Service Mode related features after login 
            DependencyService.Get<IServiceModeService>().RemoveAllServiceModeFeatures();
            // Local tables are purged only when a save is pending. The purge task is not awaited,
            // so LogOut may return before it completes.
            if (PopUp.IsSaveDataPending)
            {
                try
                {
                    Task.Run(async () => await Services.SyncContext.RequestContext.PurgeLocalTables());
                }
                catch (Exception exc)
                {
                    MobileCenterLogs.LogExceptionDetails(exc, GetType(), "PurgeLocalTables");
                }
            }
        }

        /// <summary>
        /// Marks the server as disconnected. With a network connection it cleans the registers and
        /// validates the user remotely. A failed remote check shows a critical dialog, but the
        /// method continues to the local check.
        /// </summary>
        public async void ServerOffline()
        {
            PopUp.IsConnectedServer = false;
            if (CrossConnectivity.Current.IsConnected == true)
            {
                CleanRegisters();
                var remoteValidationResult = await Container.Resolve<IEnvUsers>().ValidateUser(Settings.GetEmail());
                if (remoteValidationResult == false)
                {
                    await Container.Resolve<DialogService>().ShowMessageInfo(Constants.CRITICAL_ERROR, Constants.USER_NOT_VALID);
                }
            }

            // When the initial download is complete, the local users table decides the page: a
            // valid local user gets the tabbed page, otherwise the login page. Errors are logged
            // and leave the current page in place.
            if (PopUp.IsInitialDownloadPending == false)
            {
                try
                {
                    var localValidationResult = await Container.Resolve<IEnvUsers>().ValidateLocalUser(Settings.GetEmail());
                    if (localValidationResult)
                    {
                        await this.NavigateToTabbedPage();
                    }
                    else
                    {
                        await this.NavigateToControllerAsync();
                    }
                }
                catch (Exception e)
                {
                    MobileCenterLogs.LogExceptionDetails(e, GetType(), "Error getting local users table info: ");
                }
            }
        }

        public async Task NavigateToControllerAsync()
        {
            // The flag is set before SetServiceLocator runs, so the locator setup runs once per
            // app process however often this method is called.
            if (PopUp.IsInitializedServices == false)
            {
                PopUp.IsInitializedServices = true;
                SetServiceLocator();
            }

            MessagingHubService.Instance.SendMessage(MessengerKeys.On_AlterNarrowBandEvents, new ResponseMessage());
            // Clean Service Mode related features after login 
            DependencyService.Get<IServiceModeService>().RemoveAllServiceModeFeatures();
            if (PopUp.IsSaveDataPending)
            {
                try
                {
                    Task.Run(async () => await Services.SyncContext.RequestContext.PurgeLocalTables());
                }
                catch (Exception exc)
                {
                    MobileCenterLogs.LogExceptionDetails(exc, GetType(), nameof(NavigateToControllerAsync));
                }
            }

            // Replaces the whole page stack with a navigation page whose root is LoginView.
            this.MainPage = new UI.CaNavigationPage(Container, typeof(LoginView));
        }

        /// <summary>
        /// Builds a new tabbed page on every call and replaces MainPage with it. There is nothing
        /// to await, so it completes synchronously.
        /// </summary>
        public async Task NavigateToTabbedPage()
        {
            var targetPage = new AppTabbedPage();
            this.MainPage = targetPage;
        }

        #endregion Publc methods

        #region Private Methods
        #endregion Private Methods
    }
}
