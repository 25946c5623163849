/*
 * Application root for a Xamarin.Forms Prism app. It keeps app-wide state in static members: the
 * alarm and configurator service clients, the signed-in user, the crash-report parameters,
 * navigation parameters and feature flags. Alarm-filter and duration settings are backed by device
 * Preferences. Lifecycle overrides run in this order: OnInitialized wires this instance in as the
 * login provider, OnStart starts App Center and resets tokens on a new version, then opens the
 * landing page, and OnResume/OnSleep toggle the notification timer. Platform subclasses supply
 * login and token storage through the abstract members.
 */
using System;
using Bratero.EnvisionApps.Library.AppCore;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Microsoft.Rest;
using Prism;
using Prism.Unity;
using Bratero.CybeDor.Azure.Core.Library.Model.Core.Community;
using Bratero.CybeDor.Azure.Core.Library.Model.Telemetry;
using Bratero.CybeDor.Azure.Core.Library.Model.Alarms;

using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Microsoft.Identity.Client;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading.Tasks;
using Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Bratero.EnvisionPlatform.Library.Base.Oip;
using Prism.Events;
using Bratero.EnvisionApps.ControllerApp.Views;
using Bratero.CybeDor.Azure.Core.Library.Base.Core.Community;
using Xamarin.Forms.Xaml;
using Plugin.Connectivity;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Newtonsoft.Json;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Bratero.EnvisionPlatform.Library.Model.OipModels;
using Prism.Navigation;
using Xamarin.Forms;
using System.Collections.Concurrent;

using Xamarin.Essentials;
using Bratero.CybeDor.Azure.Core.Library.Entity.Core.Community;
using Facility = Bratero.EnvisionApps.ControllerApp.Models.Facility;
using ActionTaken = Bratero.EnvisionApps.ControllerApp.Models.ActionTaken;
using UserType = Bratero.CybeDor.Azure.Core.Library.Base.Core.Community.UserType;

namespace Bratero.EnvisionApps.ControllerApp
{
    public abstract partial class App : PrismApplication, ILoginProvider
    {


        /// <summary>
        /// Key under which the signed-in user's email is kept in AppCenterCrashParameters and read
        /// back when the crash attachment text is built.
        /// </summary>
        public const string LOGGED_USER_EMAIL = "LoggedInUserEmailId";
        public const string LOGGED_USER_NAME = "LoggedInUsername";
       
        /// <summary>
        /// File name passed to LocalStorage.Log for lifecycle entries, which are written only when
        /// storage permission is granted.
        /// </summary>
        private static string AlarmManagerLog= "AlarmManagerLogs.txt";


        private const string USER_NOT_LOGGED_IN = "UserNotLoggedIn";

        private const string SAC_RESPONSE = "SacResponse";

        private const string SUPER_CRITICAL_ALARM = "SuperCriticalAlarm";

        private const string CRITICAL_OR_NONCRITICAL_ALARM = "CriticalOrNoncriticalAlarm";

        private const string CRASH_ATTACHMENT_TEXT_FORMAT = "Email: {0}, Name: {1}";

        private const string CRASH_ATTACHMENT_TEXT_FILE_NAME = "CrashReportEntry.txt";

        
        /// <summary>
        /// Preferences keys for the alarm-severity filters, sort choice and status duration exposed
        /// by the properties below.
        /// </summary>
        private const string SUPER_CRITICAL_ALARMS = "SuperCriticalAlarms";
        private const string CRITICAL_ALARMS = "CriticalAlarms";
        private const string NON_CRITICAL_ALARMS = "NonCriticalAlarms";
        private const string SELECTED_ALARMS_SORT_ID = "SelectedAlarmsSortId";
        private const string STATUS_DURATION_DAYS = "StatusDurationDays";
        /// <summary>
        /// Fallback used by AssetStatusDuration when no value is stored under STATUS_DURATION_DAYS.
        /// </summary>
        public int ASSET_DURATION = 7;

        private const string LOGGEDIN_USER_EMAILADDRESS = "LoggedInUserEmailAddress";


        /// <summary>
        /// The {0} placeholder takes the name of the place where the newer version can be
        /// installed.
        /// </summary>
        private const string NEW_VERSION_ALERT = "A new version of this application is available. Please consider visiting the {0} to install the latest version. ";

      

        public const int REFRESH_HOURS = 2;

        public const string SCREENSHOT_DATETIMEFORMAT = "_yyyyMMddHHmmssfff";

        public const int CHART_TOOLTIP_VALUE_ROUNDED_TO = 2;

        public const int GRAPH_DETAIL_SAMPLE_INTERVAL_IN_MINUTES = 15;

        public static string CurrentLanguage = "en";

        bool mIsUserMobileDetailsUpdated = false;

        public static bool IsUserFeaturesAvailable = false;

        public static bool IsAddRecommendationVisible = true;

        public static bool IsMeasurementsOptionVisible = true;

        public static bool IsUserVoiceFeedbackVisible = true;

        public static bool IsPasswordGeneratorVisible = false;

        public static bool IsReleaseNotesVisisble = false;

        public static bool mIsAppBackgroundState = false;

        public ObservableCollection<Facility> mDefaultFacilities;

        /// <summary>
        /// Controller technology ids grouped per controller family; the groups overlap, since id 1
        /// appears in the OBC, NGC and HERO arrays.
        /// </summary>
        public static int[] OBC_ControllerTechIDs = { 1, 2, 8, 26 };

        public static int[] NXC_ControllerTechIDs = { 6, 7, 11, 12, 20, 21, 25, 44, 45 };

        public static int[] NGC_ControllerTechIDs = { 1, 2, 26, 36 };

        public static int[] CASSADY_ControllerTechIDs = { 6 };

        public static int[] HERO_ControllerTechIDs = { 1, 48 };

        public static bool IsAppLaunched = false;

        public static bool IsPushNotificationsEnabled = true;

        /// <summary>
        /// Thread-safe map from a string key to a DateTime, shared statically so that concurrent
        /// callers can read and update it.
        /// </summary>
        public static ConcurrentDictionary<string, DateTime> RefreshPageByTime = new ConcurrentDictionary<string, DateTime>();

        /// <summary>
        /// Resolved once, when the type is first initialized, and shared by every static and
        /// instance member that loads the cached user or writes the lifecycle log.
        /// </summary>
        static readonly IFileStore LocalStorage = DependencyService.Get<IFileStore>();

        /// <summary>
        /// Shared statically, so values stored here stay until a caller removes them.
        /// </summary>
        public static Dictionary<string, string> UrlSchemaParameters = new Dictionary<string, string>();

        /// <summary>
        /// Shared navigation parameters that OnResume fills from a push payload; entries accumulate
        /// across resumes because nothing here clears them.
        /// </summary>
        public static INavigationParameters mNavigationParameters = new NavigationParameters();


        public List<ActionTaken> mActionTakens;

        
        /// <summary>
        /// Resolved once from DependencyService, when the type is first initialized.
        /// </summary>
        public static IEventTracker mEventTracker = DependencyService.Get<IEventTracker>();
        /// <summary>
        /// Host probed on port 80 by IsDataConnected; it is read from app settings when the type is
        /// first initialized.
        /// </summary>
        private static string hostToConnect= AppSettingsManager.Settings["REMOTE_HOST_CONNECTIVITY"];

        public EventHandler OnResumeHandler;
        public EventHandler OnCustomersOrSitesTabHandler;

        /// <summary>
        /// Copied from WebApi.LoginResult on resume whenever that result is non-null.
        /// </summary>
        public static AuthenticationResult AuthenticationResult { get; set; }

        public static AuthenticationResult LiteConfiguratorAuthenticationResult { get; set; }

        /// <summary>
        /// Shared crash metadata (user name, email and an optional "Message") that is sent with
        /// every tracked error; OnStart creates it if it is null.
        /// </summary>
        public static Dictionary<string, string> AppCenterCrashParameters { get; set; }

        public static INavigationService AppNavigationService { get; set; }

        public static string PayloadString { get; set; }


        public static bool LaunchOnLoad { get; set; } = false;

        public static bool IsPushNotificationEnabled { get; set; } = false;


        public static bool IsEnabledUrlScheme { get; set; } = false;

        public static bool IsAlarmsCustomersListPage { get; set; } = false;


        public static bool IsLegendPage { get; set; } = false;


        public static double ScreenWidth { get; set; } = 0.0;

        /// <summary>
        /// Single shared alarm-service client; OnInitialized registers this App as its login
        /// provider.
        /// </summary>
        public static AlarmsServiceClient WebApi { get; } = new AlarmsServiceClient();
	    public static LiteConfiguratorServiceClient LiteConfiguratorWebApi { get; } = new LiteConfiguratorServiceClient();

        public static bool IsLoggingEnabled { get; set; }

        /// <summary>
        /// Sort choice persisted in Preferences, with 0 when nothing is stored; the getter reads
        /// storage on every access.
        /// </summary>
        public int SelectedAlarmsSortId
        {
            get 
            {
                return Preferences.Get(SELECTED_ALARMS_SORT_ID, 0); 
            }
            set
            {
                // Comparing with the stored value skips the write and the change notification when
                // nothing changed.
                if (SelectedAlarmsSortId == value)
                    return;

                Preferences.Set(SELECTED_ALARMS_SORT_ID, value);
                OnPropertyChanged(SELECTED_ALARMS_SORT_ID);
            }
        }


        /// <summary>
        /// Filter flag persisted in Preferences; it defaults to true, so all severities are shown
        /// until the user turns one off.
        /// </summary>
        public bool ShowSuperCriticalAlarms
        {
            get
            {
               
                return Preferences.Get(SUPER_CRITICAL_ALARMS, true);
            }
            set
            {
              
                // Setting the same value again neither writes nor raises PropertyChanged.
                if (ShowSuperCriticalAlarms == value)
                    return;

                Preferences.Set(SUPER_CRITICAL_ALARMS,value);
                OnPropertyChanged("ShowSuperCriticalAlarms");
            }
        }

        public bool ShowCriticalAlarms
        {
            get
            {
               
                return Preferences.Get(CRITICAL_ALARMS, true);
            }
            set
            {
                if (ShowCriticalAlarms == value)
                    return;

                Preferences.Set(CRITICAL_ALARMS, value);
                OnPropertyChanged("ShowCriticalAlarms");
            }
        }

        public bool ShowNonCriticalAlarms
        {
            get
            {
                
                return Preferences.Get(NON_CRITICAL_ALARMS, true);
            }
            set
            {
                
                if (ShowNonCriticalAlarms == value)
                    return;

                Preferences.Set(NON_CRITICAL_ALARMS, value);
                OnPropertyChanged("ShowNonCriticalAlarms");
            }
        }
        
        /// <summary>
        /// Number of days persisted in Preferences, falling back to ASSET_DURATION (7) when unset.
        /// </summary>
        public int AssetStatusDuration
        {
            get
            {
                
                return Preferences.Get(STATUS_DURATION_DAYS, ASSET_DURATION);
            }
            set
            {
               
                if (AssetStatusDuration == value)
                    return;

                Preferences.Set(STATUS_DURATION_DAYS, value);
                OnPropertyChanged("AssetStatusDuration");
            }
        }

        public UserMobileDevice CurrentUserMobileDevice { get; set; }

        public bool IsEmailAttachment { get; set; } = false;

        public string EmailAttachmentPath { get; set; }

        public static User WebUser { get; set; }

        public static bool IsActionTakenUpdated { get; set; } = false;
        public static bool IsEditRecommendationEnable { get; set; } = false;
        public static bool IsEditActionTakenEnable { get; set; } = false;
        public static bool IsAddActionTakenEnable { get; set; } = false;
        public static int ActionTakenCount { get; set; } = 0;
        public static bool IsEditNewActionTaken { get; set; } = false;
        public static bool IsCustomerHaveOneProgram { get; set; } = false;
        public static Bratero.EnvisionPlatform.Library.Model.OipModels.OipUser OipUserByEmailAddress { get; set; }

        /// <summary>
        /// enable or disable for notification timer
        /// </summary>
        public static bool EnableNotificationTimer { get; set; } = false;
        public static bool IsAssetDropdownEnable { get; set; } = false;
        public static bool IsAddRecommendationFromSummary { get; set; } = false;
        public static bool IsEditRecommendationFromSummary { get; set; } = false;
        public static int? ParameterIdForData { get; set; } = null;
        public ReleaseDetails ReleaseNotesDetails { get; set; }


        public string CurrentPage { get; set; }

        /// <summary>
        /// True only when the device reports a connection with at least one connection type and
        /// either bandwidth is above the platform threshold or Wi-Fi is among the types; for
        /// example, a cellular-only link below the threshold gives false.
        /// </summary>
        public static bool IsConnected
        {
            get
            {
                return CrossConnectivity.Current.IsConnected
                        && CrossConnectivity.Current.ConnectionTypes.Count() != 0
                        && (DependencyService.Get<INetworkLog>().IsAboveBandwidth()
                        || CrossConnectivity.Current.ConnectionTypes.ToList().Contains(Plugin.Connectivity.Abstractions.ConnectionType.WiFi));
            }
        }

        /// <summary>
        /// Runs the remote-host probe and the platform API probe concurrently and requires all four
        /// checks to pass. If that fails, the result is still true whenever Xamarin.Essentials
        /// reports network access other than None. For example, probes that fail while
        /// NetworkAccess is Internet give true.
        /// </summary>
        public static async Task<bool> IsDataConnected()
        {
            var resultIsConnected = CrossConnectivity.Current.IsConnected;
            var resultIsDataConnected = CrossConnectivity.Current.ConnectionTypes.Count() != 0;
            var resultIsRemoteReachable = false;
            // The probe targets hostToConnect on port 80 with a 5000 ms timeout, and the lambda
            // writes its result into the captured local.
            var remoteReachability = Task.Run(async () =>
                resultIsRemoteReachable = await CrossConnectivity.Current.IsRemoteReachable(hostToConnect, 80, 5000));

            var resultIsAndroidReachable = false;
            var androidReachability = Task.Run(async () =>
                resultIsAndroidReachable = await DependencyService.Get<INetworkLog>().IsApiReachable());

            // Both probes must finish before their captured flags are read; an exception from
            // either probe surfaces here.
            await Task.WhenAll(remoteReachability, androidReachability);

            var result= resultIsConnected && resultIsDataConnected && resultIsRemoteReachable && resultIsAndroidReachable;
            if (!result && Connectivity.NetworkAccess != NetworkAccess.None)
            {
                result = true;
            }
            return result;
        }
        

        /// <summary>
        /// Single repository instance shared by the whole app.
        /// </summary>
        internal static DataRepository Data { get; } = new DataRepository();

        /// <summary>
        /// Casts Application.Current; this throws InvalidCastException if the current application
        /// is not an App.
        /// </summary>
        public static App Instance => (App)Current;

        public static bool RefreshAlarmsAndCustomers { get; set; }

        /// <summary>
        /// The default constructor.
        /// </summary>
      
        protected App() : this(null)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The actual constructor.
        /// </summary>
        /// <param name="initializer">A specific platform initilizer</param>
        protected App(IPlatformInitializer initializer) : base(initializer)
        {
            InitializeComponent();
            // App Dynamics is set up during construction, before any Prism lifecycle method runs.
            AppDynamicsHelper.SetupAPPD();
        }


        
        /// <summary>
        /// Prism calls this after the container is ready. The method is async void, so exceptions
        /// after the first await are not observed by the caller.
        /// </summary>
        protected override async void OnInitialized()
        {
            IsLoggingEnabled = true;
            InitializeComponent();

            // Registers this instance (an ILoginProvider) with both service clients, so their
            // token handling goes through the abstract login and secure-store members below.
            WebApi.SetLoginProvider(this);
            LiteConfiguratorWebApi.SetLoginProvider(this);
            
            // Prefers the in-memory user and falls back to the one cached in user.txt; with
            // neither, the language is left unchanged.
            var user = WebUser ?? LocalStorage.Load<User>("user.txt");
            if (user != null)
                SetLanguageByLanguageId(user.Culture);

            // The lifecycle entry is logged only when storage permission is already granted; the
            // permission is checked, never requested.
            PermissionStatus status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage);
            if (status == PermissionStatus.Granted)
                LocalStorage.Log("OnInitialized" + DateTime.Now.ToString(), AlarmManagerLog);
        }





       


        public async Task<string> DisplayActionSheet(string title, string cancel, string firstAction, string secondAction)
        {
            // Passes null as the destruction button, so only the two given actions and the cancel
            // option appear; the chosen button text is returned.
            return await MainPage.DisplayActionSheet(title, cancel, null, firstAction, secondAction);

        }

        /// <summary>
        /// Fire-and-forget alert, marshalled to the main thread so it can be called from background
        /// work; it does nothing while MainPage is null.
        /// </summary>
        public void DisplayAlert(string message, string cancel, string title = null)
        {
            if (MainPage != null)
                Device.BeginInvokeOnMainThread(async () => await MainPage.DisplayAlert(title, message, cancel));
        }

        /// <summary>
        /// Returns true when the ok button is pressed and false for cancel.
        /// </summary>
        public async Task<bool> DisplayAlertMessageAsync(string message, string ok, string cancel, string title = null)
        {
            return await MainPage.DisplayAlert(title, message, ok, cancel);
        }

        /// <summary>
        /// App Center is started with the secret read from settings before anything else, so
        /// crashes in the rest of startup can be reported.
        /// </summary>
        protected override async void OnStart()
        {
            // init App Center
            AppCenter.Start(ALARMS_APP_SECRET, typeof(Analytics), typeof(Crashes));

            // Guarantees the shared crash dictionary exists for SetupAppCenterCrashInfo and
            // ReportExceptionToAppCenter.
            if (AppCenterCrashParameters == null)
                AppCenterCrashParameters = new Dictionary<string, string>();

            // Verify if this is new version and first launch?
            VersionTracking.Track();

            // On a first install or the first run of a new version, stored tokens are removed and
            // the user is logged out, so the next screen starts without a session and the release
            // notes are shown.
            if (VersionTracking.IsFirstLaunchEver || VersionTracking.IsFirstLaunchForCurrentVersion)
            {
                IsReleaseNotesVisisble = true;
                await RemoveTokenFromSecureStore();
                await WebApi.Logout();

                //push notification clear
                if (Device.RuntimePlatform == "iOS")
                {
                    DependencyService.Get<INotificationsManager>().ResetAppBadge();
                }
                else
                {
                    DependencyService.Get<INotificationsManager>().ClearPushNotifications();
                }
            }

            // Runs after the dictionary is ensured; at a fresh start it is still empty, so the
            // attachment text becomes the no-user message until this method is called again.
            AddAttachmentToCrashReport();
            ParseNotificationPayLoad();
            // The relative path places LandingPage inside NavigationAwarePage as the app's start
            // page.
            await NavigationService.NavigateAsync("NavigationAwarePage/LandingPage");
        }

        /// <summary>
        /// Fills the crash dictionary from the in-memory or cached user, for example "Ann Lee" and
        /// her email. Without a user, the name is "Unknown" and the email falls back to
        /// WebApi.CurrentUserName, or to "Unknown". It expects AppCenterCrashParameters to exist,
        /// which OnStart ensures.
        /// </summary>
        public void SetupAppCenterCrashInfo()
        {
            var user = WebUser ?? LocalStorage.Load<User>("user.txt");

            if (user != null)
            {
                AppCenterCrashParameters[LOGGED_USER_NAME] = string.Format(CultureInfo.CurrentCulture,"{0} {1}", user.FirstName, user.LastName);
                AppCenterCrashParameters[LOGGED_USER_EMAIL] = user.EmailAddress;
            }
            else
            {
                AppCenterCrashParameters[LOGGED_USER_NAME] = "Unknown";

                if (!string.IsNullOrEmpty(WebApi.CurrentUserName))
                    AppCenterCrashParameters[LOGGED_USER_EMAIL] = WebApi.CurrentUserName;
                else
                    AppCenterCrashParameters[LOGGED_USER_EMAIL] = "Unknown";
            }
        }

        /// <summary>
        /// Builds the attachment text once from the current crash parameters; the callback captures
        /// that string, so later changes to the dictionary appear only after this method is called
        /// again.
        /// </summary>
        public void AddAttachmentToCrashReport()
        {
            string crashReportText = string.Empty;
            string emailAddress = string.Empty;
            string userName = string.Empty;

            // A null or empty dictionary takes the no-user branch; a missing key leaves that part
            // as an empty string.
            if (AppCenterCrashParameters?.Count > 0)
            {
                if (AppCenterCrashParameters.ContainsKey(LOGGED_USER_EMAIL))
                    emailAddress = AppCenterCrashParameters[LOGGED_USER_EMAIL];

                if (AppCenterCrashParameters.ContainsKey(LOGGED_USER_NAME))
                    userName = AppCenterCrashParameters[LOGGED_USER_NAME];


                crashReportText = string.Format(CultureInfo.CurrentCulture, CRASH_ATTACHMENT_TEXT_FORMAT, emailAddress, userName);
            }
            else
            {
                crashReportText = "No Logged-In User details available";
            }

            // App Center invokes this callback for each crash report it sends, attaching a single
            // text file.
            Crashes.GetErrorAttachments = (ErrorReport report) =>
            {
                return new ErrorAttachmentLog[]
                {
                   ErrorAttachmentLog.AttachmentWithText(crashReportText, CRASH_ATTACHMENT_TEXT_FILE_NAME),
                };
            };
        }

        /// <summary>
        /// Sends a handled exception to App Center with the shared crash parameters. Any failure
        /// while reporting is caught and dropped, so calling this never throws.
        /// </summary>
        public static void ReportExceptionToAppCenter(Exception ex, ServiceDiagnostics sd = null, string message = null)
        {
            try
            {
                if (!string.IsNullOrEmpty(message) && AppCenterCrashParameters != null)
                {
                    // Removing first makes Add replace the previous message. The message stays in
                    // the shared dictionary, so later reports carry it until another message
                    // replaces it.
                    if (AppCenterCrashParameters.ContainsKey("Message"))
                        AppCenterCrashParameters.Remove("Message");

                    AppCenterCrashParameters.Add("Message", message);
                }

                if (sd != null)
                {
                    // The diagnostics object is serialized to JSON and attached as a file named
                    // after its service, for example GetFacilities.txt.
                    Crashes.TrackError(ex, AppCenterCrashParameters, ErrorAttachmentLog.AttachmentWithText(JsonConvert.SerializeObject(sd), sd.ServiceName + ".txt"));
                }
                else
                {
                    Crashes.TrackError(ex, AppCenterCrashParameters);
                }
            }
            catch (Exception)
            {

            }

        }


       


        /// <summary>
        /// Refreshes the static authentication results from the clients, raises the resume handler
        /// on iOS only, and merges any pending push payload into the shared navigation parameters.
        /// </summary>
        protected override async void OnResume()
        {
            // The flag is set to true on every resume.
            mIsAppBackgroundState = true;
            if (WebApi.LoginResult != null)
            {
                AuthenticationResult = WebApi.LoginResult;
            }
            if (LiteConfiguratorWebApi.LoginResult != null)
            {
                LiteConfiguratorAuthenticationResult = LiteConfiguratorWebApi.LoginResult;
            }
            if (Device.RuntimePlatform == Device.iOS)
            {
                OnResumeHandler?.Invoke(null, new EventArgs());
            }

            // The payload is expected to be a JSON object of string values; entries with null
            // values are skipped.
            if (App.IsPushNotificationEnabled && !string.IsNullOrEmpty(PayloadString))
            {
                var data = JsonConvert.DeserializeObject<Dictionary<string, string>>(PayloadString);
                foreach (var item in data.Keys)
                {
                    if (data[item] != null)
                    {
                        mNavigationParameters.Add(item, data[item].ToString());
                    }
                }

            }

            // Turned on here and off again in OnSleep, so the notification timer runs only while
            // the app is in the foreground.
            EnableNotificationTimer = true;

            PermissionStatus status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage);
            if (status == PermissionStatus.Granted)
                LocalStorage.Log("OnResume" + DateTime.Now.ToString(), AlarmManagerLog);
        }

        protected override void OnSleep()
        {
            EnableNotificationTimer = false;
        }


        /// <summary>
        /// Server logout and cache clearing happen only when IsDataConnected reports a connection;
        /// offline, the local state is kept, but the app still returns to the landing page.
        /// </summary>
        public static async Task Logout()
        {
            try
            {
                bool isConnected = await App.IsDataConnected();

                if (isConnected)
                {
                    App.Instance.ResetAlarmsAndFacilities();
                    App.WebUser = null;
                    await WebApi.Logout();
                    await LiteConfiguratorWebApi.Logout();
                    await App.Instance.ClearAccountCache();
                }

                LaunchOnLoad = true;
                IsReleaseNotesVisisble = false;
                // The absolute path resets the Prism navigation stack, so back navigation cannot
                // return to signed-in pages.
                await Instance.NavigationService.NavigateAsync("/LandingPage");
            }
            catch (Exception e)
            {
                ReportExceptionToAppCenter(e, null, "Exception while logging out");
            }
        }

        /// <summary>
        /// Without a user, the default facilities are cleared and login starts instead of loading.
        /// Only admin and support user types fetch facilities; for other types the list stays null
        /// and the view model is left unchanged.
        /// </summary>
        public async Task PopulateFacilitiesList(IUserProfileViewModel mUserProfileViewModel, IFacilitiesViewModel mFacilitiesViewModel)
        {
            IList<Bratero.EnvisionPlatform.Library.Model.Alarms.ControllerFacility> facilities = null;

            if (WebUser == null)
            {
                mDefaultFacilities = null;
                await Instance.LogIn();
            }
            else
            {
                if (WebUser.UserType == UserType.TalkerRA_Admin || WebUser.UserType == UserType.TalkerRA_Support)
                {
                    // Blocks on GetFacilities inside the delegate and stores the result in the
                    // captured local that is checked after the helper returns.
                    Func<bool> facilitiesActionHandler = () => 
                    { 
                        facilities = WebApi.GetFacilities(null).Result; 
                        return true; 
                    };
                    Action<Exception> facilitiesExceptionHandler = (ex) =>
                    {
                        AlarmsServiceClientHelper.LogExceptions(ex, "Exception while fetching facilities");
                    };
                    // The diagnostics record the facility-days setting and an empty search term,
                    // matching the null term passed to GetFacilities.
                    await AlarmsServiceClientHelper.PerformActionAsync<bool>(facilitiesActionHandler, facilitiesExceptionHandler,
                        new ServiceDiagnostics { ServiceName = "GetFacilities", ServiceDetails = new Dictionary<string, string> { { "NUM_DAYS_OF_FACILITY", AppSettingsManager.Settings["NUM_DAYS_OF_FACILITY"] }, { "searchTerm", "" } } });
                }

                if (facilities != null)
                {
                    mFacilitiesViewModel.ResetAndAddNewFacilities(facilities);
                }
            }
        }

        /// <summary>
        /// Loads the controllers of one facility and keeps only those of the given technology. The
        /// method is async void, so callers cannot await it, and its result reaches them only
        /// through the view model.
        /// </summary>
        public async void PopulateControllerList(int mSelectedFacilityId, ControllerTechnologyType mControllerTechId, IControllersViewModel mControllerViewModel)
        {

            Func<bool> controllersActionHandler = () =>
            {
                var controllers = WebApi.GetControllersByFacilityId(mSelectedFacilityId).Result;
                // An empty or null response leaves the previous list in place, while a response
                // with no matching technology resets the list to empty; for example, controllers
                // of technology 6 filtered for 7 give an empty list.
                if (controllers != null && controllers.Any())
                {
                    mControllerViewModel.ResetAndAddNewControllers(controllers.Where(c => c.ConTechId == mControllerTechId).ToList());
                }
                return true;
            };
            Action<Exception>  controllersExceptionHandler = (ex) =>
            {
                AlarmsServiceClientHelper.LogExceptions(ex, "Exception while fetching controllers.");
            };
            await AlarmsServiceClientHelper.PerformActionAsync<bool>(controllersActionHandler, controllersExceptionHandler,
            new ServiceDiagnostics { ServiceName = "GetControllersByFacilityId",
                ServiceDetails = new Dictionary<string, string> { { "facilityId", mSelectedFacilityId.ToString() }, { "conTechId", mControllerTechId.ToString() }, { "NUM_DAYS_OF_FACILITY", AppSettingsManager.Settings["NUM_DAYS_OF_FACILITY"] } } });
        }

        /// <summary>
        /// Read from app settings when the instance is constructed, and used when OnStart starts
        /// App Center.
        /// </summary>
        private string ALARMS_APP_SECRET = AppSettingsManager.Settings["ALARMS_APP_SECRET"];
        /// <summary>
        /// Platform subclasses implement interactive login and secure token storage; OnStart and
        /// Logout depend on RemoveTokenFromSecureStore and ClearAccountCache.
        /// </summary>
        public abstract Task<AuthenticationResult> DoLogin(string authority, string resource, string clientId, string returnUri);
        public abstract Task<TokenCredentials> RetrieveTokenFromSecureStore();
        public abstract void StoreTokenInSecureStore(AuthenticationResult user);
        public abstract Task RemoveTokenFromSecureStore();
        public abstract Task ClearAccountCache();
        public abstract bool IsUserAuthenticated(string authority, string clientId, string returnUri);

        /// <summary>
        /// Maps the recommendation's action status to an image resource key's string value: Open,
        /// Deferred and Closed each have an image, while a null instance or any other status gives
        /// null. Each resource must be a string, or the cast throws.
        /// </summary>
        public string RecommendationStatus(RecommendationInstance recommendationInstance)
        {
            if (recommendationInstance != null && recommendationInstance.ActionStatusTypeId == ActionStatusType.Open)
            {
                return (string)Current.Resources["imgStatusOpenEcoRed"];
            }
            else if (recommendationInstance != null && recommendationInstance.ActionStatusTypeId == ActionStatusType.Deferred)
            {
                return (string)Current.Resources["imgStatusDeferredGray"];
            }
            else if (recommendationInstance != null && recommendationInstance.ActionStatusTypeId == ActionStatusType.Closed)
            {
                return (string)Current.Resources["imgStatusClosedEcoGreen"];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Maps the impact type to an image resource: Safety and High use the red images, Medium
        /// orange and Low gold. A null instance or any other impact gives null.
        /// </summary>
        public string ImpactStatus(RecommendationInstance recommendationInstance)
        {
            if (recommendationInstance != null && recommendationInstance.ActionImpactTypeId == ActionImpactType.Safety)
            {
                return (string)Current.Resources["imgImpactSafetyEcoRed"];
            }

            else if (recommendationInstance != null && recommendationInstance.ActionImpactTypeId == ActionImpactType.High)
            {
                return (string)Current.Resources["imgImpacthighEcoRed"];
            }
            else if (recommendationInstance != null && recommendationInstance.ActionImpactTypeId == ActionImpactType.Medium)
            {
                return (string)Current.Resources["imgImpactMediumEcoOrange"];
            }
            else if (recommendationInstance != null && recommendationInstance.ActionImpactTypeId == ActionImpactType.Low)
            {
                return (string)Current.Resources["imgImpactLowEcoGold"];
            }
            else
            {
                return null;
            }
        }
    }
}
