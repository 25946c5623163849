/*
 * Holds the shared application state and startup logic for the app; a platform subclass supplies
 * the two abstract auto-sync hooks. Prism registration wires the pages, view models, option types
 * and modules, and passes in the repositories that App also exposes as statics, so both paths
 * reach the same repository objects. On start, tokens and web-view cookies are cleared after a
 * fresh install or an upgrade, and then the landing page opens. ValidateToken refreshes an expired
 * token and rebuilds the client service around it. ManualSyncSite queues or re-queues a per-site
 * "SyncSite" action and marks the site as pending.
 */
using Bratero.IndustrialApps.Edata.Models;
using Bratero.IndustrialApps.Edata.Repositories;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism;
using Prism.Unity;
using Bratero.IndustrialApps.Edata.Resources;
using Bratero.IndustrialApps.Library.AppCore.Models;
using Bratero.IndustrialApps.Library.AppCore;
using Prism.Ioc;
using Prism.Modularity;
using Microsoft.Identity.Client;
using Bratero.IndustrialApps.Library.AppCore.Services;
using Bratero.IndustrialApps.Edata.Repositories.Interfaces;
using Bratero.IndustrialApps.Edata.Helpers;
using Bratero.IndustrialApps.Library.AppCore.Dependencies;
using Newtonsoft.Json;
using Bratero.IndustrialApps.Library.AppCore.Helpers;
using AppDynamics.Agent;
using Bratero.IndustrialApps.Edata.Dependencies;
using System.Threading.Tasks;
using Plugin.Multilingual;
using System.Globalization;
using Xamarin.Essentials;
using Bratero.IndustrialApps.Edata.Entities;
using Bratero.IndustrialApps.Edata.Extensions;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Plugin.Multilingual.Abstractions;
using Newtonsoft.Json.Linq;

namespace Bratero.IndustrialApps.Edata
{
    /// <summary>
    /// Main abstract app.xaml.cs Definition for Edata Application
    /// </summary>
    public abstract partial class App : PrismApplication
    {
        #region Private Variables      

        /// <summary>
        /// Backing field for SelectedSite; because it is static, every App instance reads and
        /// writes the same selected site.
        /// </summary>
        private static SiteDetails mSelectedSite = null;
        /// <summary>
        /// This field and the repository and service fields below stay null until their property is
        /// first read; the getter then creates one object and keeps returning it. ValidateToken
        /// sets the client service and EdataServices fields back to null so that new objects get
        /// built.
        /// </summary>
        private static EdataSyncJob mSyncModel;
        private static IUserRepository mEdataUserRepo;
        private static IConfigurationSetupRepository mEdataConfigRepo;
        private static IMeasurementInstanceRepository mEdataMeasurementInstanceRepo;
        private static ISyncActionRepository mEdataSyncActionRepo;
        private static ISitesRepository mEdataSitesRepo;
        private static IClientService mEdataClientService;
        private static IAuthenticationService mEdataAuthenticationService;
        private static INetworkService mEdataNetworkService;
        private static EdataServices mEdataService;
        private static IAppDiagnosticsService mAppDiagnosticsService;
        #endregion

        #region Public Variables
        /// <summary>
        /// OnSleep sets this to true and OnResume sets it back to false.
        /// </summary>
        public static bool IsOnBackground;

        public static SQLiteHelper SQLiteDb;

        /// <summary>
        /// App is abstract, so the platform subclass provides these two auto-sync hooks.
        /// </summary>
        public abstract void InitAutosync();
        public abstract void TriggerAutosync();

        public static bool ShowHideCameraHardwareLevelSupport = false;
        public static bool DoSyncIsInProgress = false;
        public static bool IsAppLaunchedFirstTime = false;
        public static bool EnableDisableSyncNotifications = false;
        /// <summary>
        /// Backing field for IsVisibleLogsTab; writing the field directly changes the value without
        /// raising PropertyChanged.
        /// </summary>
        public static bool mIsVisibleLogsTab = false;

        /// <summary>
        /// RegisterAutoSync reads this value when it runs, so a later change affects only
        /// registrations made after it.
        /// </summary>
        public static uint AUTO_SYNC_INTERVAL_IN_MINUTES = 16;
        public static int SITES_TO_SYNC_INTERVAL_HOURS = 8;
        public static int DAYS_SYNC_ACTIONS_TO_RETAIN = 1;

        /// <summary>
        /// SetLanguageByLanguageId overwrites this value; when no culture is saved, it stays "en"
        /// while the resources follow the device culture.
        /// </summary>
        public static string CurrentLanguage = "en";
        public static string ImageNameFormat = string.Empty;

        public static string CameraSupportedHWlevel = string.Empty;
        // Common use Autofocus timer
        public const int CAMERA_AUTOFOCUS_TIME_INTERVAL_MILLISECONDS = 6000;
        #endregion

        #region Public Methods
        public static bool LaunchOnLoad { get; set; }
        public static string LoggedInUserEmailId { get; set; }
        public static string LoggedInUserName { get; set; }
        public static string UserAccessToken { get; set; }
        public static bool IsSyncInProgress { get; set; }
        public static AuthenticationResult UserAuthenticationResult { get; set; }

        /// <summary>
        /// Logged in Web user object
        /// </summary>
        public static LoggedInUser WebUser { get; set; }

        /// <summary>
        /// Gets or sets the serice diagnostics details.
        /// </summary>
        /// <value>
        /// The serice diagnostics details.
        /// </value>
        public static ServiceDiagnostics ServiceDiagnosticsDetails { get; set; }
        public static bool IsConnected
        {
            get
            {
                // Only full Internet access counts; ConstrainedInternet, Local, None and Unknown
                // all give false.
                return Connectivity.NetworkAccess == NetworkAccess.Internet;
            }
        }

        /// <summary>
        /// Gets an instance of Apps.  This instance can be used within platform specific code by referencing App.Instance.
        /// </summary>
        /// <value>
        /// Instance of Apps.
        /// </value>
        public static App Instance
        {
            get
            {
                // Current is the running Application; the cast gives platform code typed access to
                // the App members.
                return (App)Current;
            }
        }
        /// <summary>
        /// Gets or sets the selected site for which the data is shown
        /// </summary>
        /// <value>
        /// The selected site.
        /// </value>
        public SiteDetails SelectedSite
        {
            get
            {
                return mSelectedSite;
            }
            set
            {
                // The event fires only when the site actually changes, so assigning the same site
                // again leaves bindings untouched.
                if (mSelectedSite != value)
                {
                    mSelectedSite = value;
                    OnPropertyChanged(nameof(SelectedSite));
                }                
            }
        }

        public bool IsVisibleLogsTab
        {
            get { return mIsVisibleLogsTab; }
            set
            {
                // As with SelectedSite, PropertyChanged fires only on a real change of the shared
                // static flag.
                if (mIsVisibleLogsTab != value)
                {
                    mIsVisibleLogsTab = value;
                    OnPropertyChanged(nameof(IsVisibleLogsTab));
                }
            }
        }
 
        public static EdataSyncJob SyncModel
        {
            get
            {
                // Created on first read, so every caller shares one sync job, including the
                // auto-sync action set in RegisterAutoSync.
                if (mSyncModel == null)
                {
                    mSyncModel = new EdataSyncJob();
                }
                return mSyncModel;
            }
        }
        public static IUserRepository EdataUserRepo
        {
            get
            {
                if (App.mEdataUserRepo == null)
                {
                    App.mEdataUserRepo = new UserRepository();
                }
                return App.mEdataUserRepo;
            }
        }

        public static IConfigurationSetupRepository EdataConfigRepo
        {
            get
            {
                if (App.mEdataConfigRepo == null)
                {
                    App.mEdataConfigRepo = new ConfigurationSetupRepository();
                }
                return App.mEdataConfigRepo;
            }
        }
        public static IMeasurementInstanceRepository EdataMeasurementInstanceRepo
        {
            get
            {
                if (App.mEdataMeasurementInstanceRepo == null)
                {
                    App.mEdataMeasurementInstanceRepo = new MeasurementInstanceRepository();
                }
                return App.mEdataMeasurementInstanceRepo;
            }
        }

        public static ISyncActionRepository EdataSyncActionRepo
        {
            get
            {
                if (App.mEdataSyncActionRepo == null)
                {
                    App.mEdataSyncActionRepo = new SyncActionRepository();
                }
                return App.mEdataSyncActionRepo;
            }
        }

        public static ISitesRepository EdataSitesRepo
        {
            get
            {
                if (App.mEdataSitesRepo == null)
                {
                    App.mEdataSitesRepo = new SitesRepository();
                }
                return App.mEdataSitesRepo;
            }
        }

        public static IClientService EdataClientService
        {
            get
            {
                if (mEdataClientService == null)
                {
                    // Built with a new EdataServiceOptions; after ValidateToken clears the field,
                    // the next read builds a fresh client, which then receives the refreshed
                    // token.
                    mEdataClientService = new ClientService(new EdataServiceOptions());
                }
                return mEdataClientService;
            }
        }

        public static IAuthenticationService EdataAuthenticationService
        {
            get
            {
                if (mEdataAuthenticationService == null)
                {
                    var eDataADOptions = new EdataADOptions();

                    // Builds the MSAL public client from the AD options: the authority is
                    // validated, the iOS keychain group comes from the IOS_KEYCHAIN_SECURITY_GROUP
                    // setting, and the redirect URI has the form msal<ClientId>://auth. A second,
                    // separate EdataADOptions object is passed to the service.
                    mEdataAuthenticationService = new AuthenticationService(PublicClientApplicationBuilder.Create(eDataADOptions.ClientId)
                        .WithAuthority(eDataADOptions.Authority, true)
                        .WithIosKeychainSecurityGroup(AppCore.AppSettingsManager.Settings["IOS_KEYCHAIN_SECURITY_GROUP"]) //IOS_keychain_sharing_group
					                .WithRedirectUri($"msal{eDataADOptions.ClientId}://auth")
                        .Build(), new EdataADOptions()

						);
                }
                return mEdataAuthenticationService;
            }
        }

        public static INetworkService EdataNetworkService
        {
            get
            {
                if (mEdataNetworkService == null)
                {
                    mEdataNetworkService = new NetworkService();
                }
                return mEdataNetworkService;
            }
        }

        public static EdataServices EdataService
        {
            get
            {
                if (mEdataService == null)
                {
                    mEdataService = new EdataServices();
                }
                return mEdataService;
            }
        }

        public static IAppDiagnosticsService EdataAppDiagnosticsService
        {
            get
            {
                if (mAppDiagnosticsService == null)
                {
                    mAppDiagnosticsService = new AppDiagnosticsService(new EdataAppDiagnosticsOptions());
                }
                return mAppDiagnosticsService;
            }
            // The setter lets another component swap in its own diagnostics service, and the
            // getter then returns that object instead of building a default one.
            set => mAppDiagnosticsService = value;
        }
        #endregion

        #region LifeCycle Methods
        public App()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prism passes the platform initializer so that the platform's own types get registered
        /// along with those from RegisterTypes.
        /// </summary>
        protected App(IPlatformInitializer initializer) : base(initializer)
        {
            InitializeComponent();
        }

        protected override void OnInitialized()
        {
            InitializeComponent();

            // SetLanguageByLanguageId saves this key, so a chosen culture survives restarts; when
            // the key exists, the culture is applied to the resources, written back, saved and
            // broadcast again.
            if (Current.Properties.ContainsKey("AppCulture"))
            {
                string culture = Current.Properties["AppCulture"].ToString();
                AppResources.Culture = new CultureInfo(culture);
                SetLanguageByLanguageId(culture);
            }
            else
            {
                // When no choice is saved, the device UI culture name (for example "de-DE") drives
                // the resources.
                AppResources.Culture = new CultureInfo(CultureInfo.CurrentUICulture.Name);
            }
        }

        /// <summary>
        /// The pages with their view models (the list of the app's other version), the
        /// repositories as the single instances App holds, the options and the network service.
        /// </summary>
        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Prism's Register creates a new object for each resolve, so these option objects, and
            // the INetworkService the container resolves, are separate from the static
            // EdataNetworkService.
            containerRegistry.Register<IAppDiagnosticsOptions, EdataAppDiagnosticsOptions>();
            containerRegistry.Register<IIndustrialAppsADOptions, EdataADOptions>();
            containerRegistry.Register<IServiceOptions, EdataServiceOptions>();
            containerRegistry.Register<INetworkService, NetworkService>();

            containerRegistry.RegisterForNavigation<NavigationPage>();
            // The start path names NavigationAwarePage, the app's NavigationPage.
            containerRegistry.RegisterForNavigation<Views.NavigationAwarePage>();
            containerRegistry.RegisterForNavigation<Views.LandingPage, ViewModel.PageViewModels.LandingPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.FeedbackPage, ViewModel.PageViewModels.FeedbackPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.PendingActionsPage, ViewModel.PageViewModels.PendingActionsPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.SitesPage, ViewModel.PageViewModels.SitesPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.ConfigurationsPage, ViewModel.PageViewModels.ConfigurationsPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.SamplesEntryPage, ViewModel.PageViewModels.SamplesEntryPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.RBICameraPage, ViewModel.PageViewModels.RBICameraPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.RapidBioPage, ViewModel.PageViewModels.RapidBioPageViewModel>();

            // Reading each static property here creates all five repositories during registration,
            // so the container and App's statics hand out the same objects.
            containerRegistry.RegisterInstance<IUserRepository>(EdataUserRepo);
            containerRegistry.RegisterInstance<ISitesRepository>(EdataSitesRepo);
            containerRegistry.RegisterInstance<ISyncActionRepository>(EdataSyncActionRepo);
            containerRegistry.RegisterInstance<IConfigurationSetupRepository>(EdataConfigRepo);
            containerRegistry.RegisterInstance<IMeasurementInstanceRepository>(EdataMeasurementInstanceRepo);
        }

        protected override void ConfigureModuleCatalog(IModuleCatalog moduleCatalog)
        {
            // Adds the authentication, diagnostics and client-service modules to the module
            // catalog.
            moduleCatalog.AddModule<AppAuthenticationModule>();
            moduleCatalog.AddModule<AppDiagnosticsModule>();
            moduleCatalog.AddModule<ClientServiceModule>();
        }

        protected override async void OnStart()
        {
            #region App Center
            //Check if application is upgraded or installed fresh.
            VersionTracking.Track();

            // VersionTracking.Track runs first so these flags describe this launch; both are true
            // on a first install, and only the second is true after an upgrade.
            if (VersionTracking.IsFirstLaunchEver || VersionTracking.IsFirstLaunchForCurrentVersion)
            {
                //Remove Tokens when APP is upgraded or installed fresh
                await App.EdataAuthenticationService.RemoveTokenFromSecureStore(Xamarin.Essentials.AppInfo.PackageName);

                //Clear Webview cookies 
                var platformInstance = DependencyService.Get<IAppCookieManager>();
                // The null-conditional call skips clearing cookies on a platform that registers no
                // IAppCookieManager.
                platformInstance?.ClearAccountCache();
                // These two flags record a fresh install or an upgrade for code that runs later.
                App.LaunchOnLoad = true;
                IsAppLaunchedFirstTime = true;
            }
            //Set user data for device theme for health metrics reporting
            AppDynamics.Agent.Instrumentation.SetUserData(EdataConstants.APPD_METRIC_EDATA_USER_DEVICE_THEME, AppInfo.RequestedTheme.ToString());

            #endregion App Center

            /// First Launch Index after app load with Landing Page Initialization
            await base.NavigationService.NavigateAsync($"{nameof(Views.NavigationAwarePage)}/{nameof(Views.LandingPage)}");
        }

        protected override void OnSleep()
        {
            // Writes the move to the background into the app's log table before setting the flag.
            EdataLogEventDBHelper.Instance.WriteEdataLogEvent(nameof(App), "App is in background", null);
            IsOnBackground = true;            

            //Sync on App background only if the user is already logged in
            if (WebUser != null)
            {
                // If no IAutoSync implementation is registered, the null-conditional call skips
                // the sync.
                DependencyService.Get<IAutoSync>()?.SyncNow();
            }

        }

        protected override void OnResume()
        {
            // Writes the return to the foreground into the log table and clears the background
            // flag.
            EdataLogEventDBHelper.Instance.WriteEdataLogEvent(nameof(App), "App is in foreground", null);
            IsOnBackground = false;
        }

        #endregion LifeCycle Methods

        #region Private Methods

        /// <summary>
        /// Sets the root view controller.
        /// </summary>
        /// <param name="rootviewcontroller">The rootviewcontroller.</param>
        public static void SetRootViewController(object rootviewcontroller)
        {
            // This is a static property, so one assignment applies to every AuthenticationService
            // instance.
            AuthenticationService.RootViewController = rootviewcontroller;
        }
        #endregion Private Methods

        #region Public Helper Methods

        /// <summary>
        /// Displays the alert
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="message">The message.</param>
        /// <param name="cancel">The cancel text.</param>
		public void DisplayAlert(string message, string cancel, string title = null)
        {
            // Does nothing while MainPage is unset; otherwise it queues the alert on the main
            // thread and returns at once without waiting. Note the argument order: message and
            // cancel text come first and the title last, unlike Page.DisplayAlert.
            if (this.MainPage != null)
                Device.BeginInvokeOnMainThread(async () => await MainPage.DisplayAlert(title, message, cancel));
        }

        public async Task<bool> DisplayAlertMessageAsync(string message, string ok, string cancel, string title = null)
        {
            // Returns true when the user taps the ok button and false for cancel; unlike
            // DisplayAlert, it does not check for a null MainPage.
            return await MainPage.DisplayAlert(title, message, ok, cancel);
        }

        public async Task<bool> DisplaySnackBarAsync(string message, int secondsToShow = 0)
        {
            Page p = Application.Current.MainPage;
            SnackBarOptions option = new SnackBarOptions();

            option.MessageOptions = new MessageOptions()
            {
                Message = message
            };
            // Zero selects a 4-second default, so 0 gives 4 s and 2 gives 2 s.
            option.Duration = secondsToShow == 0 ? new TimeSpan(0, 0, 4) : new TimeSpan(0, 0, secondsToShow); //Duration of toast msg
            // A light theme uses the "BlueDark" resource and any other theme uses "DBlack232323";
            // both keys must exist in the application resources.
            option.BackgroundColor = Current.RequestedTheme == OSAppTheme.Light ? (Color)Application.Current.Resources["BlueDark"] : (Color)Application.Current.Resources["DBlack232323"];

            return await p.DisplaySnackBarAsync(option);

        }

        /// <summary>
        /// Shows a snack bar of the given kind; a confirmation uses the app's standard snack bar.
        /// </summary>
        public Task<bool> DisplaySnackBarAsync(string message, AlertIndicator alertIndicator, int secondsToShow = 0)
        {
            // Passes only the message and duration on to the standard snack bar overload.
            return DisplaySnackBarAsync(message, secondsToShow);
        }

        public void PopPreviousPage()
        {
            // Requires at least two pages on the stack; it removes the page just below the top.
            // For example, with [A, B, C] the count is 3, so index 1 is used, B is removed, and C
            // stays visible above A.
            int stackSize = Application.Current.MainPage.Navigation.NavigationStack.Count();

            Page page = Application.Current.MainPage.Navigation.NavigationStack[stackSize - 2];
            Application.Current.MainPage.Navigation.RemovePage(page);
        }

        public void RegisterAutoSync()
        {
            // Needs a platform IAutoSync implementation; SyncAction is set before Register is
            // called.
            IAutoSync autoSync = DependencyService.Get<IAutoSync>();

            autoSync.SyncAction = async () =>
            {
                // Each auto-sync run calls DoSynchronize(false) on the shared SyncModel.
                await SyncModel.DoSynchronize(false);
            };
            autoSync.Register(AUTO_SYNC_INTERVAL_IN_MINUTES, LoggedInUserEmailId, true);
        }


        /// <summary>
        ///Validates the token
        /// </summary>
        public static async Task<bool> ValidateToken()
        {
            try
            {
                //Get Current user
                App.WebUser = (await App.EdataUserRepo.GetUserAsync()).ToUIModel();

                if (App.WebUser != null)
                {
                    // A token that is still valid returns true at once, with no call to the
                    // authentication service.
                    if (App.WebUser.TokenExpiresOn < DateTime.UtcNow)
                    {
                        EdataLogEventDBHelper.Instance.WriteEdataLogEvent(nameof(App), $"Token expired: {App.WebUser.TokenExpiresOn.ToString()}. Current UTC: {DateTime.UtcNow.ToString()}");
                        // Asks the authentication service for a new result; a null result sends
                        // the flow to the branch that clears the stored token.
                        var newAuthResult = await EdataAuthenticationService.IsUserAuthenticated();

                        if (newAuthResult != null)
                        {
                            App.UserAccessToken = newAuthResult.AccessToken;
                            // Clearing these fields makes the lazy getters build new objects; the
                            // next line builds the new client service and hands it the new token.
                            mEdataClientService = null;
                            mEdataService = null;

                            App.EdataClientService.UpdateToken(newAuthResult.AccessToken);
                            var user = await EdataUserRepo.GetUserByIdAsync(App.WebUser.UserId);
                            user.UserToken = newAuthResult.AccessToken;
                            user.TokenExpiration = newAuthResult.ExpiresOn;

                            // Saves the new token and expiry, then mirrors them on WebUser so
                            // later checks skip the database.
                            await EdataUserRepo.SaveOrUpdateUserAsync(user);
                            App.WebUser.AccessToken = newAuthResult.AccessToken;
                            // new DateTime(ExpiresOn.Ticks) keeps the DateTimeOffset's clock
                            // reading with Unspecified kind, and the next check compares that
                            // value with DateTime.UtcNow.
                            App.WebUser.TokenExpiresOn = new DateTime(newAuthResult.ExpiresOn.Ticks);
                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent(nameof(App), $"Token refreshed. New Expiration: {App.WebUser.TokenExpiresOn.ToString()}. Current UTC: {DateTime.UtcNow.ToString()}");

                            return true;
                        }
                        else
                        {
                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent(nameof(App), $"Auth result is NULL. {DateTime.Now.ToString()}");
                            var user = await EdataUserRepo.GetUserByIdAsync(App.WebUser.UserId);
                            // Blanks the stored token and returns false, so the caller treats the
                            // user as not authenticated.
                            user.UserToken = string.Empty;
                            await EdataUserRepo.SaveOrUpdateUserAsync(user);
                            return false;
                        }
                    }
                    else
                        return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception during the check is logged and reported, and the method returns
                // false.
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(nameof(App), $"Exception in ValidateToken. Message: {ex.Message} Stacktrace: {ex.StackTrace}");
                EdataAppDiagnosticsService.ReportException(ex);
                return false;
            }
        }

        #endregion Public Helper Methods

        #region Manual Sync Methods

        /// <summary>
        /// Manual Sync for given site and selected sync mode.
        /// </summary>
        /// <param name="siteDetails"></param>
        /// <param name="syncMode"></param>
        /// <returns></returns>
        public static async Task ManualSyncSite(SiteDetails siteDetails, string syncMode, bool showSnackBar)
        {
            // A null site makes the method return without doing anything.
            if (siteDetails != null)
            {
                long siteId = siteDetails.SiteId;

                if (App.EdataSyncActionRepo != null)
                {
                    // Each site has at most one "SyncSite" action, looked up by site id.
                    var configurationSetupSyncAction = await EdataSyncActionRepo.GetSyncActionBySiteIdSyncActionAsync(siteId, "SyncSite");
                    bool siteSyncActionUpdated = false;

                    if (configurationSetupSyncAction == null)
                    {
                        // With no existing action, a new Pending action is stored with the
                        // requested mode and an empty parameter.
                        configurationSetupSyncAction = new EdataSyncActionEntity
                        {
                            CreatedOn = DateTime.Now,
                            ModifiedOn = DateTime.Now,
                            SyncStatus = SyncActionStatusType.Pending,
                            SiteId = siteId,
                            SiteDisplayText = siteDetails.SiteDisplayText,
                            SyncAction = "SyncSite",
                            SyncMode = syncMode,
                            SyncParameter = ""
                        };

                        await EdataSyncActionRepo.AddOrUpdateSyncAction(configurationSetupSyncAction);
                        siteSyncActionUpdated = true;
                        if (showSnackBar)
                        {
                            await App.Instance.DisplaySnackBarAsync(AppResources.txt_SnackBar_Sites, 2);
                        }
                    }
                    else if (configurationSetupSyncAction != null)
                    {
                        // A Pending or Failed action is re-queued: a Failed action becomes
                        // Pending, and both get the new mode and modification time.
                        if (configurationSetupSyncAction.SyncStatus == SyncActionStatusType.Pending || configurationSetupSyncAction.SyncStatus == SyncActionStatusType.Failed)
                        {
                            configurationSetupSyncAction.SyncMode = syncMode;
                            configurationSetupSyncAction.ModifiedOn = DateTime.Now;
                            configurationSetupSyncAction.SyncStatus = SyncActionStatusType.Pending;

                            await EdataSyncActionRepo.AddOrUpdateSyncAction(configurationSetupSyncAction);
                            siteSyncActionUpdated = true;
                            if (showSnackBar)
                            {
                                await App.Instance.DisplaySnackBarAsync(AppResources.txt_SnackBar_StatusPending, 2);
                            }
                        }
                        else if (configurationSetupSyncAction.SyncStatus == SyncActionStatusType.InProgress)
                        {
                            if (showSnackBar)
                            {
                                await App.Instance.DisplaySnackBarAsync(AppResources.txt_SnackBar_StatusProgress, 2);
                            }
                        }
                    }

                    // The site row is marked Pending only when an action was added or re-queued in
                    // this call.
                    if (siteSyncActionUpdated && App.EdataSitesRepo != null && configurationSetupSyncAction.SyncStatus != SyncActionStatusType.Failed)
                    {
                        var selectedSiteEntity = await EdataSitesRepo.GetSiteByIdAsync(siteId);
                        selectedSiteEntity.ModifiedOn = DateTime.Now;
                        selectedSiteEntity.SyncStatus = SyncActionStatusType.Pending;
                        await EdataSitesRepo.UpdateSiteEntity(selectedSiteEntity);
                    }
                }
            }
        }

        #endregion Manual Sync Methods
        
        /// <summary>
        /// Updates the current culture
        /// </summary>
        /// <param name="culture"></param>
        private static void SetLanguageByLanguageId(string culture)
        {
            // A null or empty culture leaves the language, the stored properties and the
            // subscribers unchanged.
            if (!string.IsNullOrEmpty(culture))
            {
                CurrentLanguage = culture;
                if (Application.Current.Properties.ContainsKey("AppCulture"))
                {
                    Application.Current.Properties["AppCulture"] = culture;
                }
                else
                {
                    //storing cultiure in properties to preserve culture across sessions.
                    Application.Current.Properties.Add("AppCulture", culture);
                }
                // Starts saving the properties without waiting, then broadcasts the change.
                Application.Current.SavePropertiesAsync();
                // Subscribers must listen with the <object, string> types and the "CultureChange"
                // message name to receive the new culture string.
                MessagingCenter.Send<object, string>(Application.Current, "CultureChange", culture);
            }
        }

        public static string MAGICWAND_IMAGES_FOLDER_NAME = "EdataRBIImages";
        public static string RBI_CAMERA_PARAMETERS_FILE_NAME = "CameraParameters.txt";

        /// <summary>
        /// Capture Message response
        /// </summary>
        public static CaptureMessageResponse CameraCaptureResponse { get; set; } = new CaptureMessageResponse();

        public enum ImageStatus
        {
            Success = 0,
            Failure = 1
        }
        public enum ImageFailureStatus
        {
            AutoCrop = 0,
            UserRetake = 1,
            ManualCrop = 2,
            ProcessingFailure = 3,
            ManualCropProcessingFailure = 4,
            StripIDFailure = 5
        }

        /// <summary>
        /// Show Alert for camera parameter setting failure error message
        /// </summary>
        public const string CAMERA_PARAMETERS_NOT_APPLIED_ALERT = "Error in application of custom settings; please try again.";
    }
}
