using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bratero.Industrial.Mobile.Edata.Edata.Converters;
using Bratero.Industrial.Mobile.Edata.Edata.Dependencies;
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using Bratero.Industrial.Mobile.Edata.Edata.Extensions;
using Bratero.Industrial.Mobile.Edata.Edata.Helpers;
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using Bratero.Industrial.Mobile.Edata.Edata.Repositories;
using Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces;
using Bratero.Industrial.Mobile.Edata.Edata.Resources;
using Bratero.Industrial.Mobile.Edata.Edata.Services;
using Bratero.Industrial.Mobile.Edata.Edata.SyncJob;
using Bratero.Industrial.Mobile.Edata.Edata.SyncJob.Parser;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Models;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces;
using Microsoft.Extensions.Logging;
using Microsoft.Identity.Client;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Networking;
using Telerik.Maui.Controls;
using AppCoreLibrary.Dependencies;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using Android.Views;
using Android.Content.Res;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Bratero.Industrial.Mobile.Edata.Edata.Views;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services;

namespace Bratero.Industrial.Mobile.Edata.Edata
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {


        private static SiteDetails? mSelectedSite = null;
        public SiteDetails? SelectedSite { get => mSelectedSite; set { if (mSelectedSite == value) { return; } mSelectedSite = value; OnPropertyChanged(nameof(SelectedSite)); } }

        public static bool ShowHideCameraHardwareLevelSupport = true;

        public static bool DoSyncIsInProgress = false;
        public static bool IsAppLaunchedFirstTime = false;
        public static bool LaunchOnLoad { get; set; } = false;

        public static bool EnableDisableSyncNotifications = false;

        public static string LoggedInUserEmailId { get; set; }
        public static string LoggedInUserName { get; set; }

        public static string UserAccessToken { get; set; }

        public static bool IsSyncInProgress { get; set; }

        public static App Instance => (App)Current;

        public static bool mIsVisibleLogsTab = false;
        public bool IsVisibleLogsTab { get => mIsVisibleLogsTab; set { if (mIsVisibleLogsTab == value) { return; } mIsVisibleLogsTab = value; OnPropertyChanged(nameof(IsVisibleLogsTab)); } }

        private static EdataSyncJob? mSyncModel = null;
        public static EdataSyncJob SyncModel { get { if (mSyncModel == null) mSyncModel = new EdataSyncJob(); return mSyncModel; } }

        private static IUserRepository? mEdataUserRepo = null;
        public static IUserRepository EdataUserRepo { get { if (mEdataUserRepo == null) mEdataUserRepo = new UserRepository(); return mEdataUserRepo; } }

        private static IConfigurationSetupRepository? mEdataConfigRepo = null;
        public static IConfigurationSetupRepository EdataConfigRepo { get { if (mEdataConfigRepo == null) mEdataConfigRepo = new ConfigurationSetupRepository(); return mEdataConfigRepo; } }

        private static IMeasurementInstanceRepository? mEdataMeasurementInstanceRepo = null;
        public static IMeasurementInstanceRepository EdataMeasurementInstanceRepo { get { if (mEdataMeasurementInstanceRepo == null) mEdataMeasurementInstanceRepo = new MeasurementInstanceRepository(); return mEdataMeasurementInstanceRepo; } }

        private static ISyncActionRepository? mEdataSyncActionRepo = null;
        public static ISyncActionRepository EdataSyncActionRepo { get { if (mEdataSyncActionRepo == null) mEdataSyncActionRepo = new SyncActionRepository(); return mEdataSyncActionRepo; } }

        private static ISitesRepository? mEdataSitesRepo = null;
        public static ISitesRepository EdataSitesRepo { get { if (mEdataSitesRepo == null) mEdataSitesRepo = new SitesRepository(); return mEdataSitesRepo; } }

        /// <summary>
        /// Store the type of image name format whether it is ImageId or SiteName.
        /// </summary>
        public static string ImageNameFormat = String.Empty;

        /// <summary>
        /// Camera Supported hardware level in current mobile, indicates what features of the camera API are available; Limited, Full , Level3
        /// </summary>
        public static string CameraSupportedHWlevel = string.Empty;

        public static Models.CaptureMessageResponse CameraCaptureResponse { get; set; } = new Models.CaptureMessageResponse();

        /// <summary>
        /// Magic wand image folder name
        /// </summary>
        public static string MAGICWAND_IMAGES_FOLDER_NAME = "EdataRBIImages";

        /// <summary>
        /// Camera parameters file name
        /// </summary>
        public static string RBI_CAMERA_PARAMETERS_FILE_NAME = "CameraParameters.txt";

        private static IClientService? mEdataClientService = null;
        public static IClientService EdataClientService { get { if (mEdataClientService == null) mEdataClientService = new ClientService(new EdataServiceOptions()); return mEdataClientService; } }

        public static ILogger<App>? EdataAppInsightLogger { get => mEdataAppInsightLogger; set => mEdataAppInsightLogger = value; }

        private static IAppDiagnosticsService? mEdataAppDynamicsDiagnosticService;
        public static IAppDiagnosticsService EdataAppDynamicsDiagnosticService { get { if (mEdataAppDynamicsDiagnosticService == null) mEdataAppDynamicsDiagnosticService = new AppDiagnosticsService(); return mEdataAppDynamicsDiagnosticService; } set { mEdataAppDynamicsDiagnosticService = value; } }

        private static IAuthenticationService? mEdataAuthenticationService = null;
        public static IAuthenticationService EdataAuthenticationService
        {
            get
            {
                if (mEdataAuthenticationService == null)
                {

                    var mClientApplication = PublicClientApplicationBuilder.Create(new EdataADOptions().ClientId).WithAuthority(new EdataADOptions().Authority).WithRedirectUri("msal" + new EdataADOptions().ClientId + "://auth").Build();

                    mEdataAuthenticationService = new AuthenticationService(mClientApplication, new EdataADOptions());
                }
                return mEdataAuthenticationService;
            }
        }  
        
        private static INetworkService? mEdataNetworkService = null;
        public static INetworkService EdataNetworkService { get { if (mEdataNetworkService == null) mEdataNetworkService = new AppCoreLibrary.Services.NetworkService(); return mEdataNetworkService; } }

        private static EdataServices? mEdataService = null;
        public static EdataServices EdataService { get { if (mEdataService == null) mEdataService = new EdataServices(); return mEdataService; } }

        private static EdataAppDiagnosticServices? mAppDiagnosticsService = null;
        public static EdataAppDiagnosticServices EdataAppDiagnosticsService { get { if (mAppDiagnosticsService == null) mAppDiagnosticsService = new EdataAppDiagnosticServices(); return mAppDiagnosticsService; } set { mAppDiagnosticsService = value; } }

        public DisplayOrientation PreviousPageOrientation { get; set; }


        public static bool IsConnected => Connectivity.NetworkAccess == NetworkAccess.Internet;

        public static AuthenticationResult UserAuthenticationResult { get; set; }
        /// <summary>
        /// To indicate that the App will be in background very soon
        /// </summary>
        public static bool IsOnBackground;

        /// <summary>
        /// This variable contains the details about device capability, communication, and other diagnostics
        /// </summary>
        public static AppCoreLibrary.Models.ServiceDiagnostics ServiceDiagnosticsDetails { get; set; }

        /// <summary>
        /// Initialize SQLite Helper file.
        /// </summary>
        public static SQLiteHelper SQLiteDb;

        public static LoggedInUser WebUser { get; set; }

        public static uint AUTO_SYNC_INTERVAL_IN_MINUTES = 16;
        public static int SITES_TO_SYNC_INTERVAL_HOURS = 8;
        public static int DAYS_SYNC_ACTIONS_TO_RETAIN = 1;
        public static string CurrentLanguage = "en";

        /// <summary>
        /// This timer is to handle camera auto focusing time
        /// </summary>
        public const int CAMERA_AUTOFOCUS_TIME_INTERVAL_MILLISECONDS = 6000;

        public const string CAMERA_PARAMETERS_NOT_APPLIED_ALERT = "Error in application of custom settings; please try again.";

        /// <summary>
        /// Local constant for image status
        /// </summary>
        public enum ImageStatus
        {
            Success = 0,
            Failure = 1
        }

        /// <summary>
        /// Local constant for failure image status
        /// </summary>
        public enum ImageFailureStatus
        {
            AutoCrop = 0,
            UserRetake = 1,

            ManualCrop = 2,
            ProcessingFailure = 3,
            ManualCropProcessingFailure = 4,
            StripIDFailure = 5
        }

        private static ILogger<App>? mEdataAppInsightLogger;
        public App(ILogger<App> logger)
        {
            InitializeComponent();

            if (VersionTracking.IsFirstLaunchEver || VersionTracking.IsFirstLaunchForCurrentVersion)
            {
                IsAppLaunchedFirstTime = true;
            }

            AddHandlers();
            EdataAppInsightLogger = logger;
        }

        protected override async void OnStart()
        {
            base.OnStart();

            VersionTracking.Track();

            if (VersionTracking.IsFirstLaunchEver || VersionTracking.IsFirstLaunchForCurrentVersion)
            {
                await EdataAuthenticationService.RemoveTokenFromSecureStore(AppInfo.PackageName);
                var more = Microsoft.Maui.Controls.DependencyService.Get<IAppCookieManager>();

                if (more != null)
                {
                    more.ClearAccountCache();
                }

                LaunchOnLoad = true;
            }

            AppDynamics.Agent.Instrumentation.SetUserData(EdataConstants.APPD_METRIC_EDATA_USER_DEVICE_THEME, AppInfo.Current.RequestedTheme.ToString());

        }

        protected override void OnSleep()
        {
            Bratero.Industrial.Mobile.Edata.Edata.Helpers.EdataLogEventDBHelper.Instance.WriteEdataLogEvent("App", "App is in background", null);

            IsOnBackground = true;

            if (WebUser != null)
            {
                DependencyService.Get<IAutoSync>()?.SyncNow();
            }
        }

        protected override void OnResume()
        {
            Bratero.Industrial.Mobile.Edata.Edata.Helpers.EdataLogEventDBHelper.Instance.WriteEdataLogEvent("App", "App is in foreground", null);

            IsOnBackground = false;
        }

        public void DisplayAlert(string message, string cancel, string title = null)
        {
            if (MainPage != null)
            {
                MainThread.BeginInvokeOnMainThread(async () => await MainPage.DisplayAlert(title, message, cancel));
            }
        }

        public async Task<bool> DisplayAlertMessageAsync(string message, string ok, string cancel, string title = null)
        {
            var answer = await MainPage.DisplayAlert(title, message, ok, cancel);
            return answer;
        }

        public async Task<bool> DisplaySnackBarAsync(string message, int secondsToShow = 0)
        {
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            var snackbarOptions = new CommunityToolkit.Maui.Core.SnackbarOptions
            {
                BackgroundColor = Application.Current.RequestedTheme == AppTheme.Dark ? (Color)Application.Current.Resources["BlueDark"] : (Color)Application.Current.Resources["DShuttleGray"],
            };

            ISnackbar snackbar = Snackbar.Make(message, actionButtonText: "", duration: secondsToShow == 0 ? TimeSpan.FromSeconds(4) : TimeSpan.FromSeconds(secondsToShow), visualOptions: snackbarOptions);

            await snackbar.Show(cancellationTokenSource.Token);

            return true;
        }

        public static async Task ManualSyncSite(SiteDetails siteDetails, string syncMode, bool showSnackBar)
        {
            if (siteDetails != null)
            {
                long siteId = siteDetails.SiteId;

                if (EdataSyncActionRepo != null)
                {
                    var configurationSetupSyncAction = await EdataSyncActionRepo.GetSyncActionBySiteIdSyncActionAsync(siteId, "SyncSite");
                    bool siteSyncActionUpdated = false;

                    if (configurationSetupSyncAction == null)
                    {
                        // Site has never been synced
                        configurationSetupSyncAction = new EdataSyncActionEntity
                        {
                            CreatedOn = DateTime.Now,
                            ModifiedOn = DateTime.Now,
                            SyncStatus = SyncActionStatusType.Pending,
                            SiteId = siteId,
                            SiteDisplayText = siteDetails.SiteDisplayText,
                            SyncAction = "SyncSite",
                            SyncMode = syncMode,
                            SyncParameter = $"",
                        };

                        await EdataSyncActionRepo.AddOrUpdateSyncAction(configurationSetupSyncAction);
                        siteSyncActionUpdated = true;

                        if (showSnackBar)
                        {
                            await Instance.DisplaySnackBarAsync(AppResources.txt_SnackBar_Sites, 2);
                        }
                    }
                    else if (configurationSetupSyncAction != null)
                    {
                        if (configurationSetupSyncAction.SyncStatus == SyncActionStatusType.Pending || configurationSetupSyncAction.SyncStatus == SyncActionStatusType.Failed)
                        {
                            configurationSetupSyncAction.SyncMode = syncMode;
                            configurationSetupSyncAction.ModifiedOn = DateTime.Now;
                            configurationSetupSyncAction.SyncStatus = SyncActionStatusType.Pending;

                            await EdataSyncActionRepo.AddOrUpdateSyncAction(configurationSetupSyncAction);
                            siteSyncActionUpdated = true;

                            if (showSnackBar)
                            {
                                await Instance.DisplaySnackBarAsync(AppResources.txt_SnackBar_StatusPending, 2);
                            }
                        }
                        else if (configurationSetupSyncAction.SyncStatus == SyncActionStatusType.InProgress)
                        {
                            if (showSnackBar)
                            {
                                await Instance.DisplaySnackBarAsync(AppResources.txt_SnackBar_StatusProgress, 2);
                            }
                        }
                    }

                    if (siteSyncActionUpdated && EdataSitesRepo != null && configurationSetupSyncAction.SyncStatus != SyncActionStatusType.Failed)
                    {
                        var siteEntity = await EdataSitesRepo.GetSiteByIdAsync(siteId);
                        siteEntity.ModifiedOn = DateTime.Now;
                        siteEntity.SyncStatus = SyncActionStatusType.Pending;
                        await EdataSitesRepo.UpdateSiteEntity(siteEntity);
                    }
                }
            }
        }

        public static async Task<bool> ValidateToken()
        {
            try
            {
                var profiles = await EdataUserRepo.GetUserAsync();
                WebUser = profiles.ToUIModel();

                if (WebUser != null)
                {
                    if (WebUser.TokenExpiresOn < DateTime.UtcNow)
                    {
                        EdataLogEventDBHelper.Instance.WriteEdataLogEvent("App", "Token expired: " + WebUser.TokenExpiresOn.ToString() + ". Current UTC: " + DateTime.UtcNow.ToString(), null);

                        var newAuthResult = await EdataAuthenticationService.IsUserAuthenticated();

                        if (newAuthResult != null)
                        {
                            UserAccessToken = newAuthResult.AccessToken;

                            // Delete these instances so they get recreated with the new token
                            mEdataClientService = null;
                            mEdataService = null;

                            EdataClientService.UpdateToken(newAuthResult.AccessToken);
                            var appUser = await EdataUserRepo.GetUserByIdAsync(WebUser.UserId);
                            appUser.UserToken = newAuthResult.AccessToken;
                            appUser.TokenExpiration = newAuthResult.ExpiresOn;
                            await EdataUserRepo.SaveOrUpdateUserAsync(appUser);

                            WebUser.AccessToken = newAuthResult.AccessToken;
                            WebUser.TokenExpiresOn = new DateTime(newAuthResult.ExpiresOn.Ticks);

                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent("App", "Token refreshed. New Expiration: " + WebUser.TokenExpiresOn.ToString() + ". Current UTC: " + DateTime.UtcNow.ToString(), null);

                            return true;
                        }
                        else
                        {
                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent("App", "Auth result is NULL. " + DateTime.Now.ToString(), null);

                            var appUser = await EdataUserRepo.GetUserByIdAsync(WebUser.UserId);
                            appUser.UserToken = string.Empty;
                            await EdataUserRepo.SaveOrUpdateUserAsync(appUser);
                        }
                        return false;
                    }

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("App", "Exception in ValidateToken. Message: " + ex.Message + " Stacktrace: " + ex.StackTrace, null);

                EdataAppDiagnosticsService.ReportException(ex);

                return false;
            }
        }

        public void PopPreviousPage()
        {
            var count = Current.MainPage.Navigation.NavigationStack.Count;

            if (count > 1)
            {
                var previous = Current.MainPage.Navigation.NavigationStack[(int)(count - 2)];

                Current.MainPage.Navigation.RemovePage(previous);
            }
        }

        public bool IsExistPageInNavigationStack(string pageName)
        {
            bool isExist = false;
            var count = Current.MainPage.Navigation.NavigationStack.Count;

            if (count > 0)
            {
                var currentPage = Current.MainPage.Navigation.NavigationStack[(int)(count - 1)];

                if (currentPage.GetType().Name == pageName)
                {
                    isExist = true;
                }
            }

            return isExist;
        }

        public void RegisterAutoSync()
        {
            var syncItem = DependencyService.Get<IAutoSync>();
            syncItem.SyncAction = async () => await SyncModel.DoSynchronize(false);
            syncItem.Register(AUTO_SYNC_INTERVAL_IN_MINUTES, LoggedInUserEmailId, true);
        }

        public void AddHandlers()
        {
            // To remove the bottom line from Pickers
            PickerHandler.Mapper.AppendToMapping("MyPickerCustomization", (handler, view) =>
            {
#if ANDROID
                      handler.PlatformView.BackgroundTintList = ColorStateList.ValueOf(Colors.Transparent.ToAndroid());
#endif
                  });

            // Removes the TextBox border
            EditorHandler.Mapper.AppendToMapping("MyCustomization", (handler, view) =>
            {
#if ANDROID
                      handler.PlatformView.BackgroundTintList = ColorStateList.ValueOf(Colors.Transparent.ToAndroid());
#endif
                  });
            // Customize the Entry default behavior
            EntryHandler.Mapper.AppendToMapping("SetUpEntry", (handler, view) =>
            {
            });
        }
    }
}
