/*
 * Runs the landing page, which either resumes a stored session or signs the user in interactively
 * and then moves on to the sites page. At construction it builds the intro entries, creates the
 * offline tables, sets the version text and may show release notes read from an embedded JSON
 * resource. Load resumes from the locally stored user. Login does the same after an interactive
 * sign-in, and it also saves the user and an image-upload preference. Both paths write user and
 * token state into static App members through SetUserOnApp, check the store versions and make sure
 * sites are cached before they navigate. While the page is shown, a connectivity handler signs in
 * again when the token is invalid and then triggers a sync.
 */
using AppDynamics.Agent;
using Bratero.CorePlatform.Library.Model.Users;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.AppSettings;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Controls;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Dependencies;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Models;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.ViewModels;
using Bratero.Industrial.Mobile.Edata.Edata.Dependencies;
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using Bratero.Industrial.Mobile.Edata.Edata.Extensions;
using Bratero.Industrial.Mobile.Edata.Edata.Helpers;
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces;
using Bratero.Industrial.Mobile.Edata.Edata.Resources;
using Bratero.IndustrialPlatform.Library.Base;
using Bratero.IndustrialPlatform.Library.Base.Edata;
using Bratero.IndustrialPlatform.Library.Model.Graph;
using Microsoft.Identity.Client;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.Maui.Storage;
using Microsoft.Maui.Networking;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Controls;

namespace Bratero.Industrial.Mobile.Edata.Edata.ViewModel.PageViewModels
{
    public class LandingPageViewModel : ViewModelBase, INavigatedAware
    {
        #region Private Fields

        /// <summary>
        /// Static, so the single service built lazily by EdataAuthenticationService is shared by
        /// every instance of this view model, including the connectivity handler.
        /// </summary>
        private static IAuthenticationService mEdataAuthenticationService;
        private readonly INavigationService mNavigationService;
        private readonly EdataAppDiagnosticServices mAppDiagnostics;
        private readonly IUserRepository mUserRepository;
        private readonly ISitesRepository mSitesRepository;
        private ObservableCollection<LandingPageDetails> mLandingPageData;
        private bool mAuthenticated;
        private string mStatusMessage;
        private bool mIsReleaseNotesVisisble;
        private ReleaseDetails mNotes;
        private string mVersion;
        private string mSignIn;
        private SubscriptionToken token;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Filled once by SetupLandingPageData; the setter swaps the whole collection and raises a
        /// change notification for it.
        /// </summary>
        public ObservableCollection<LandingPageDetails> LandingPageData
        {
            get
            {
                return mLandingPageData;
            }
            set
            {
                mLandingPageData = value;
                RaisePropertyChanged("LandingPageData");
            }
        }

        /// <summary>
        /// "Authenticated" determines whether or not the application
        /// is authenticated. If the application is authenticated, the
        /// "Sign In" button is hidden and the progress label is shown.
        /// </summary>
        public bool Authenticated
        {
            get
            {
                return mAuthenticated;
            }

            set
            {
                mAuthenticated = value;
                RaisePropertyChanged("Authenticated");
            }
        }

        /// <summary>
        /// "StatusMessage" is a string property that will be displayed
        /// on the landing page. This string can be used for error messages
        /// or informational updates.
        /// </summary>
        public string StatusMessage
        {
            get
            {
                return mStatusMessage;
            }

            set
            {
                mStatusMessage = value;
                RaisePropertyChanged("StatusMessage");
            }
        }

        /// <summary>
        /// Set to true only by ShowReleaseNotes and cleared only by HideReleaseNotesCommand.
        /// </summary>
        public bool IsReleaseNotesVisisble
        {
            get
            {
                return mIsReleaseNotesVisisble;
            }

            set
            {
                mIsReleaseNotesVisisble = value;
                RaisePropertyChanged("IsReleaseNotesVisisble");
            }
        }

        /// <summary>
        /// LoadReleaseNotes removes "Ver. " from this text to match a release entry, so the title
        /// resource and the release versions must line up; for example "Ver. 2.1.0" is compared as
        /// "2.1.0". Setting an equal value raises no notification.
        /// </summary>
        public string Version
        {
            get
            {
                return mVersion;
            }

            set
            {
                if (mVersion == value)
                    return;

                mVersion = value;
                RaisePropertyChanged("Version");
            }
        }

        public string SignIn
        {
            get
            {
                return mSignIn;
            }

            set
            {
                if (mSignIn == value)
                    return;

                mSignIn = value;
                RaisePropertyChanged("SignIn");
            }
        }

        /// <summary>
        /// Stays null when no release entry matches the version or when loading the notes fails,
        /// and ShowReleaseNotes checks for that.
        /// </summary>
        public ReleaseDetails Notes
        {
            get
            {
                return mNotes;
            }

            set
            {
                if (mNotes == value)
                    return;

                mNotes = value;
                RaisePropertyChanged("Notes");
            }
        }

        public DelegateCommand SignInCommand { get; private set; }

        public DelegateCommand HideReleaseNotesCommand { get; private set; }

        /// <summary>
        /// On first access, builds the MSAL public client from the client ID and authority in
        /// EdataADOptions, with authority validation turned on and a redirect URI of "msal" plus
        /// the client ID plus "://auth". Later accesses return the same instance.
        /// </summary>
        public static IAuthenticationService EdataAuthenticationService
        {
            get
            {
                if (mEdataAuthenticationService is null)
                {
                    var adOptions = new EdataADOptions();
                    var clientApplication = PublicClientApplicationBuilder.Create(adOptions.ClientId)
                                                                         .WithAuthority(adOptions.Authority, true)
                                                                         .WithRedirectUri("msal" + adOptions.ClientId + "://auth")
                                                                         .Build();
                    mEdataAuthenticationService = new AuthenticationService(clientApplication, new EdataADOptions());
                }

                return mEdataAuthenticationService;
            }
        }

        #endregion Public Properties

        #region Public Constructors

        /// <summary>
        /// The order matters: Version must be set before ShowReleaseNotes, because the notes lookup
        /// matches on the Version text.
        /// </summary>
        public LandingPageViewModel (
            INavigationService navigationService,
            EdataAppDiagnosticServices appDiagnosticsService,
            IUserRepository userRepository,
            ISitesRepository sitesRepository)
            : base(navigationService, appDiagnosticsService, null)
        {
            mAppDiagnostics = appDiagnosticsService;
            mUserRepository = userRepository;
            mSitesRepository = sitesRepository;
            mNavigationService = navigationService;
            SetupLandingPageData();

            // Runs synchronously during construction, so the offline tables exist before Load,
            // Login or the connectivity handler can run.
            SQLiteHelper.CreateTables(EdataConstants.EDATA_OFFLINE_DB_PATH);

            SignIn = AppResources.txtSignIn_LandingPage;
            // Android shows AppInfo.VersionString and every other platform shows
            // AppInfo.BuildString.
            var version = DeviceInfo.Platform == DevicePlatform.Android ? AppInfo.VersionString : AppInfo.BuildString;
            Version = string.Format("{0} {1}", AppResources.txtFacilitiesScreen_VersionTitle, version);

            ShowReleaseNotes();

            SignInCommand = new DelegateCommand(async () => await Login());

            // This only ever hides the notes; the check turns repeated taps into no-ops rather
            // than toggling the notes back on.
            HideReleaseNotesCommand = new DelegateCommand(() =>
            {
                if (IsReleaseNotesVisisble)
                {
                    IsReleaseNotesVisisble = !IsReleaseNotesVisisble;
                }
            });

            // Sends the current UI culture name, for example "en-US", to the AppDynamics
            // instrumentation as user data.
            Instrumentation.SetUserData("Device Culture", CultureInfo.CurrentUICulture.Name);

        }

        #endregion Public Constructors

        #region Public Methods

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            // Detaching here pairs with the attach in OnNavigatedTo, so the handler does not fire
            // while another page is shown.
            Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
            base.OnNavigatedFrom(parameters);
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // Reports one landing-screen metric on each navigation to this page.
            mAppDiagnostics.ReportScreenName(EdataConstants.APPD_METRIC_LANDINGPAGE_SCREEN, 1);
            base.OnNavigatedTo(parameters);
            // The handler is attached on every navigation to this page and removed in
            // OnNavigatedFrom.
            Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
        }
        /// <summary>
        /// Because this is an async void event handler, exceptions cannot reach a caller, so the
        /// catch reports them instead. It acts only when online: an invalid token leads to an
        /// interactive login, the token is stored, and the user is fetched and saved. Unlike Login,
        /// it never navigates and never updates the image-upload preference.
        /// </summary>
        async void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            try
            {
                if (App.IsConnected)
                {
                    // A valid token skips the login block entirely and goes straight to the sync.
                    var isTokenValid = await App.ValidateToken();
                    if (!isTokenValid)
                    {
                        var loginResult = await EdataAuthenticationService.LoginAsync();
                        if (loginResult is not null)
                        {
                            App.UserAuthenticationResult = loginResult;

                            // The token is stored under the app package name, as Login also does.
                            EdataAuthenticationService.StoreTokenInSecureStore(App.UserAuthenticationResult, AppInfo.PackageName);

                            App.EdataClientService.UpdateToken(loginResult.AccessToken);

                            var loggedInUser = await App.EdataService.GetUserAsync(loginResult.UniqueId, GetUserOnRetry);
                            if (loggedInUser is not null)
                            {
                                SetUserOnApp(loggedInUser.ToUIModel(), loginResult.AccessToken, loginResult.ExpiresOn.Ticks);
                                await mUserRepository.AddOrUpdateUser(loggedInUser, loginResult.ExpiresOn);
                            }
                        }
                    }
                    // Reached whether or not a login happened or the user lookup succeeded; when
                    // no IAutoSync is registered, the method returns without syncing.
                    var autosync = DependencyService.Get<IAutoSync>();
                    if (autosync is null)
                        return;
                    autosync.SyncNow();
                }
            }
            catch (Exception ex)
            {
                mAppDiagnostics.ReportException(ex);
            }
        }

        #endregion Public Methods

        #region Public Method

        /// <summary>
        /// Being async void, this cannot be awaited by the page. Authenticated is set to true first
        /// so the Sign In button hides and the progress text shows, and any exception returns the
        /// page to the signed-out state.
        /// </summary>
        public async void Load()
        {
            Authenticated = true;
            StatusMessage = "Loading...";
            try
            {
                await ConfigureLandingPage();
            }
            catch (Exception ex)
            {
                ResetStatuses();
                mAppDiagnostics.ReportException(ex);
            }
        }

        #endregion Public Method
        #region Private Methods

        /// <summary>
        /// Runs the interactive sign-in, then applies the user, checks the version and makes sure
        /// sites exist before navigating. Each failing branch calls ResetStatuses so the Sign In
        /// button comes back.
        /// </summary>
        private async Task Login()
        {
            Authenticated = true;
            // The login metric is counted on every attempt, including offline ones; the success
            // metric below counts only a non-null login result.
            mAppDiagnostics.ReportActionMetric(EdataConstants.APPD_METRIC_EDATA_LOGIN, 1);
            StatusMessage = AppResources.dlgLoadingIndicator_Text_Loading;
            try
            {
                if (App.IsConnected)
                {
                    // A null result falls through to ResetStatuses further down.
                    AuthenticationResult loginResult = await EdataAuthenticationService.LoginAsync();
                    if (loginResult is not null)
                    {
                        mAppDiagnostics.ReportActionMetric(EdataConstants.APPD_METRIC_EDATA_LOGIN_SUCCESS, 1);
                        App.UserAuthenticationResult = loginResult;

                        // The token is stored before the user lookup, so it is kept even if that
                        // lookup fails.
                        EdataAuthenticationService.StoreTokenInSecureStore(App.UserAuthenticationResult, AppInfo.PackageName);

                        StatusMessage = AppResources.txtFacilitiesScreen_WelcomeMessage_Authorizing;
                        App.EdataClientService.UpdateToken(loginResult.AccessToken);

                        // GetUserOnRetry receives the exception and the attempt number for each
                        // retry the service makes.
                        var loggedInUser = await App.EdataService.GetUserAsync(loginResult.UniqueId, GetUserOnRetry);
                        if (loggedInUser is not null)
                        {
                            mAppDiagnostics.ReportActionMetric(EdataConstants.APPD_METRIC_EDATA_GETUSER_SUCCESS, loggedInUser.UserId);

                            // ExpiresOn.Ticks is passed on, so SetUserOnApp rebuilds
                            // TokenExpiresOn from those ticks as a DateTime.
                            SetUserOnApp(loggedInUser.ToUIModel(), loginResult.AccessToken, loginResult.ExpiresOn.Ticks);
                            await mUserRepository.AddOrUpdateUser(loggedInUser, loginResult.ExpiresOn);

                            // Fetches the image-upload preference, falling back to TopandSide,
                            // then keeps it on App.WebUser and persists it for this user ID.
                            App.WebUser.RBIImageUploadPreference = await GetRapidBioImageTypeForUpload();
                            await mUserRepository.UpdateRBIImageUploadPreference(loggedInUser.UserId, App.WebUser.RBIImageUploadPreference);
                        }
                        else
                        {
                            StatusMessage = "Unauthorized.Please try again...";
                            ResetStatuses();
                        }
                        // App.WebUser may still hold a user from an earlier session even when the
                        // lookup above returned null, so the fresh lookup result is checked here.
                        if (loggedInUser is not null)
                        {
                            // When a forced update is required, the method ends here with no
                            // navigation and the progress state still showing.
                            var isneedForceUpdate = await CheckForUpdatedVersion();
                            if (!isneedForceUpdate)
                            {
                                var isSitesDownloaded = await GetSiteDetails();
                                if (isSitesDownloaded)
                                {
                                    // The "../" prefix makes Prism go back one level before
                                    // navigating, so SitesPage takes the landing page's place.
                                    await mNavigationService.NavigateAsync("../SitesPage");
                                }
                                else
                                {
                                    ResetStatuses();
                                }
                            }
                        }
                        else
                        {
                            StatusMessage = "Unauthorized.Please try again...";
                            ResetStatuses();
                        }
                    }
                    else
                    {
                        ResetStatuses();
                    }
                }
                else
                {
                    ResetStatuses();
                    App.Instance.DisplayAlert(
                       AppResources.txtNoInternet,
                       AppResources.dlgAlert_Option_OK, null);
                }
            }
            catch (Exception ex)
            {
                ResetStatuses();
                App.Instance.DisplayAlert(
                     ex.Message,
                      AppResources.dlgAlert_Option_OK, "Exception");
                mAppDiagnostics.ReportException(ex);
            }
            finally
            {
                if (token != null)
                {
                    token.Dispose();
                }
            }
        }
        /// <summary>
        /// Reads the embedded ReleaseNotes.json from App's assembly, deserializes it and keeps the
        /// first release whose version equals Version without "Ver. ". A missing resource, invalid
        /// JSON or a null result all throw and are caught by the empty catch, which leaves Notes
        /// unchanged.
        /// </summary>
        private void LoadReleaseNotes()
        {
            try
            {
                var assembly = typeof(App).GetTypeInfo().Assembly;
                Stream stream = assembly.GetManifestResourceStream("Bratero.Industrial.Mobile.Edata.Edata.ReleaseNotes.json");

                using (var reader = new StreamReader(stream))
                {
                    var notes = reader.ReadToEnd();
                    var data = JsonConvert.DeserializeObject<ReleaseNotes>(notes);
                    Notes = data.Releases.FirstOrDefault(x => x.ReleaseVersion == Version.Replace("Ver. ", ""));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows the notes only on the app's first launch and only when the matched release has at
        /// least one content item.
        /// </summary>
        private void ShowReleaseNotes()
        {
            LoadReleaseNotes();

            if (App.IsAppLaunchedFirstTime && Notes != null && Notes.Content != null && Notes.Content.Count > 0)
            {
                IsReleaseNotesVisisble = true;
            }
        }
        /// <summary>
        /// Builds the three fixed header and value pairs from the localized resources and assigns
        /// them in one step.
        /// </summary>
        private void SetupLandingPageData()
        {
            var temp = new ObservableCollection<LandingPageDetails>
            {
                new LandingPageDetails()
                {
                    Header = AppResources.txtLandingPageHeader1,
                    Value = AppResources.txtLandingPageData1
                },
                new LandingPageDetails()
                {
                    Header=AppResources.txtLandingPageHeader2,
                    Value = AppResources.txtLandingPageData2
                },
                new LandingPageDetails()
                {
                    Header=AppResources.txtLandingPageHeader3,
                    Value = AppResources.txtLandingPageData3
                }
            };

            LandingPageData = temp;
        }

        /// <summary>
        /// Returns the page to its signed-out look, with Sign In visible and the status cleared. It
        /// runs on every path that stops without navigating.
        /// </summary>
        private void ResetStatuses()
        {
            Authenticated = false;
            StatusMessage = string.Empty;
        }
        /// <summary>
        /// Copies the token into the client service and the static App members and makes the given
        /// model App.WebUser. With the default expirationTicks of 0, TokenExpiresOn keeps whatever
        /// the model already holds. A non-zero value replaces it, for example Login's
        /// ExpiresOn.Ticks.
        /// </summary>
        private void SetUserOnApp(LoggedInUser loggedInUser, string token, long expirationTicks = 0)
        {
            App.EdataClientService.UpdateToken(token);
            App.UserAccessToken = token;

            App.WebUser = loggedInUser;
            App.WebUser.AccessToken = token;
            if (expirationTicks != 0)
            {
                App.WebUser.TokenExpiresOn = new DateTime(expirationTicks);
            }

            App.LoggedInUserEmailId = loggedInUser.EmailAddress;
            App.LoggedInUserName = loggedInUser.FirstName;
            App.WebUser.UserTypeName = loggedInUser.UserTypeName;
            // Sends the signed-in email address to instrumentation as user data.
            Instrumentation.SetUserData("EmailAddress", App.LoggedInUserEmailId);
        }

        /// <summary>
        /// Resumes a stored session. With no local user, it resets. With no token, it asks the user
        /// to re-authenticate. With no stored permissions, it shows the unauthorized alert. Online,
        /// the token must validate before the version check and the site load; offline, both the
        /// token and version checks are skipped and cached sites are used.
        /// </summary>
        private async Task ConfigureLandingPage()
        {
            var localUser = await mUserRepository.GetUserAsync();

            // A null or empty local result means nobody has signed in on this device yet, so the
            // Sign In button is shown.
            if (localUser is not null && localUser.Count > 0)
            {
                LoggedInUser loggedInUser = localUser.ToUIModel();
                if (string.IsNullOrEmpty(loggedInUser.AccessToken))
                {
                    Authenticated = false;
                    StatusMessage = "Please re-authenticate to proceed further.";
                }
                else
                {
                    // No expiry ticks are passed, so TokenExpiresOn stays as it came from the
                    // stored user model.
                    SetUserOnApp(loggedInUser, loggedInUser.AccessToken);

                    StatusMessage = AppResources.txtFacilitiesScreen_WelcomeMessage_Authorizing;
                    var localUserPermissions = await mUserRepository.GetUserPermissionsAsync();

                    if (localUserPermissions is not null && localUserPermissions.Count > 0)
                    {
                        if (App.IsConnected)
                        {
                            // An invalid token leaves the stored user in place but shows the
                            // refresh-token alert and the Sign In button.
                            var isValidToken = await App.ValidateToken();
                            if (isValidToken)
                            {
                                var isneedForceUpdate = await CheckForUpdatedVersion();
                                if (!isneedForceUpdate)
                                {
                                    var isSitesDownloaded = await GetSiteDetails();
                                    if (isSitesDownloaded)
                                    {
                                        // Auto-sync is registered only on this resume path before
                                        // navigating; Login navigates without calling
                                        // RegisterAutoSync.
                                        App.Instance.RegisterAutoSync();
                                        await mNavigationService.NavigateAsync("../SitesPage");
                                    }

                                    else
                                    {
                                        ResetStatuses();
                                    }
                                }
                            }
                            else
                            {
                                ResetStatuses();
                                App.Instance.DisplayAlert(
                                AppResources.dlgAlert_Body_RefreshToken,
                                AppResources.dlgAlert_Option_OK, null);
                            }
                        }
                        else
                        {
                            // GetSiteDetails returns false only on an exception, so offline with
                            // no cached sites it shows the no-internet alert and still returns
                            // true, which leads to navigation.
                            var isSitesDownloaded = await GetSiteDetails();
                            if (isSitesDownloaded)
                            {
                                App.Instance.RegisterAutoSync();
                                await mNavigationService.NavigateAsync("../SitesPage");
                            }
                            else
                            {
                                ResetStatuses();
                            }
                        }
                    }
                    else
                    {
                        ResetStatuses();
                        App.Instance.DisplayAlert(
                            AppResources.txtFacilitiesScreen_WelcomeMessage_Unauthorized,
                            AppResources.dlgAlert_Option_OK, null);
                    }
                }
            }
            else
            {
                ResetStatuses();
            }
        }

        /// <summary>
        /// StartNew with an async lambda returns an outer task that completes once the lambda hands
        /// back its inner task, so the retrying service does not wait for the snackbar. For
        /// example, retryCount 2 appends "2" to the retry text.
        /// </summary>
        private Task GetSitesOnRetry(Exception ex, int retryCount)
        {
            return Task.Factory.StartNew(async () =>
            {
                await App.Instance.DisplaySnackBarAsync(AppResources.txt_Retry_GetSites + retryCount, DismissType.OnTimeout);
            });
        }

        private Task GetUserOnRetry(Exception ex, int retryCount)
        {
            return Task.Factory.StartNew(async () =>
            {
                await App.Instance.DisplaySnackBarAsync(AppResources.txt_Retry_GetUser + retryCount, DismissType.OnTimeout);
            });
        }
        /// <summary>
        /// Returns a task that does nothing, so version-check retries stay silent.
        /// </summary>
        private Task GetCurrentAndForceUpdateVersionOnRetry(Exception ex, int retryCount)
        {
            return Task.Factory.StartNew(() =>
            {
                // The retry is intentionally not shown in the snackbar
            });
        }
        /// <summary>
        /// Reads sites from the local repository first and calls the service only when none are
        /// cached and the device is online, saving the results with concurrent AddOrUpdateSite
        /// calls. Empty service results and the offline alert still return true; only an exception
        /// returns false. ConfigureAwait(false) lets the code after each await continue off the UI
        /// thread.
        /// </summary>
        private async Task<bool> GetSiteDetails()
        {
            try
            {
                var localSites = await mSitesRepository.GetAllMySitesAsync().ConfigureAwait(false);

                if (localSites == null || localSites.Count <= 0)
                {
                    if (App.IsConnected)
                    {
                        StatusMessage = AppResources.txtFetchingSites;
                        // Relies on App.WebUser having been set by SetUserOnApp, because the user
                        // ID comes from it.
                        var sites = await App.EdataService.GetAllMySitesAsync(App.WebUser.UserId, GetSitesOnRetry).ConfigureAwait(false);
                        if (sites is not null && sites.Sites is not null && sites.Sites.Count > 0)
                        {
                            var task = sites.Sites.Select(item => mSitesRepository.AddOrUpdateSite(item));
                            await Task.WhenAll(task).ConfigureAwait(false);
                        }
                        else
                        {
                            StatusMessage = "No sites exist...";
                        }
                    }
                    else
                    {
                        App.Instance.DisplayAlert(
                          AppResources.txtNoInternet,
                          AppResources.dlgAlert_Option_OK, null);
                    }
                }
            }
            catch (Exception)
            {
                await App.Instance.DisplaySnackBarAsync(AppResources.txt_SnackBar_FailedSitesFetching, DismissType.OnTimeout).ConfigureAwait(false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null or empty reply from the service becomes TopandSide, so callers always get a
        /// non-empty value.
        /// </summary>
        private async Task<string> GetRapidBioImageTypeForUpload()
        {
            string bioImageType = await App.EdataService.GetRapidBioBlobImageTypeAsync(GetRapidBioImageTypeForUploadOnRetry);
            if (string.IsNullOrEmpty(bioImageType))
            {
                bioImageType = RapidBioBlobImageType.TopandSide.ToString();
            }
            return bioImageType;
        }

        private Task GetRapidBioImageTypeForUploadOnRetry(Exception ex, int retryCount)
        {
            return Task.Factory.StartNew(async () =>
            {
                await App.Instance.DisplaySnackBarAsync(AppResources.txt_Retry_RapidBio + retryCount, DismissType.OnTimeout);
            });
        }

        /// <summary>
        /// Compares the installed version with the store and minimum versions, all parsed as
        /// System.Version. For example, installed 2.0.0 with minimum 2.1.0 and store 2.3.0 shows
        /// the forced popup and returns true. Installed 2.2.0 shows the optional alert and returns
        /// false. A null response, an empty store version or an installed version equal to the
        /// store version does nothing.
        /// </summary>
        private async Task<bool> CheckForUpdatedVersion()
        {
            bool needForceUpdate = false;
            var platform = Device.RuntimePlatform.ToString();
            var appVersion = await App.EdataService.GetCurrentAndForceUpdateVersionAsync(AppInfo.PackageName, platform, GetCurrentAndForceUpdateVersionOnRetry);
            if (appVersion is not null)
            {
                Version currentStoreVersion = string.IsNullOrEmpty(appVersion.AppVersion.CurrentStoreVersion)? null: new Version(appVersion.AppVersion.CurrentStoreVersion);
                Version minimumRequiredVersion = string.IsNullOrEmpty(appVersion.AppVersion.MinimumRequiredVersion)?null: new Version(appVersion.AppVersion.MinimumRequiredVersion);
                IPackageInformation packageInformation = DependencyService.Get<IPackageInformation>();
                string currenctAppVersion  = packageInformation.GetAppVersion();
                // A null installed version counts as lower than any non-null Version in the
                // comparisons below.
                Version localCurrentVersion = currenctAppVersion == null ? null : new Version(currenctAppVersion);
                // System.Version compares parts literally, so "2.1" and "2.1.0" are not equal, and
                // "2.1" counts as lower.
                if (currentStoreVersion != null && currentStoreVersion != localCurrentVersion)
                {
                    if (minimumRequiredVersion != null && localCurrentVersion < minimumRequiredVersion)
                    {
                        try
                        {
                            needForceUpdate = true;
                            // "Android" chooses the Play Store URL, and any other platform string
                            // chooses the App Store URL.
                            if (Device.RuntimePlatform == "Android")
                            {
                                packageInformation.ShowNewVersionPopup(AppSettingsManager.Settings["EDATA_GOOGLE_PLAYSTOREURL"]);
                            }
                            else
                            {
                                packageInformation.ShowNewVersionPopup(AppSettingsManager.Settings["EDATA_APPLE_APPSTOREURL"]);
                            }
                        }
                        catch (Exception ex)
                        {
                            // If the popup throws, the exception is reported and the optional
                            // alert is shown instead; needForceUpdate is already true, so the
                            // caller still stops.
                            App.EdataAppDiagnosticsService.ReportException(ex);
                            await DisplayNewVersionAlert();
                        }
                    }
                    else if (localCurrentVersion < currentStoreVersion)
                    {                    
                        
                        await DisplayNewVersionAlert();
                    }
                }
            }
            return needForceUpdate;
        }

        /// <summary>
        /// Asks whether to update now and opens the platform's store link when the dialog returns
        /// false. Only Android and iOS are handled; other platforms show nothing.
        /// </summary>
        private async Task DisplayNewVersionAlert()
        {
            IPackageInformation packageInformation = DependencyService.Get<IPackageInformation>();
            if (Device.RuntimePlatform == "Android")
            {
                bool IsUpdate = await App.Instance.DisplayAlertMessageAsync(string.Format(AppResources.dlgAlert_Body_NEW_VERSION_ALERT, "Google Play Store"), AppResources.txtLater, AppResources.txtUpdateNow, "New Version Available");
                if (!IsUpdate)
                {
                    packageInformation.OpenAppSpecificStoreLink(AppSettingsManager.Settings["EDATA_GOOGLE_PLAYSTOREURL"]);
                }
            }
            else if (Device.RuntimePlatform == "iOS")
            {
                bool IsUpdate = await App.Instance.DisplayAlertMessageAsync(string.Format(AppResources.dlgAlert_Body_NEW_VERSION_ALERT, "Apple App Store"), AppResources.txtLater, AppResources.txtUpdateNow, "New Version Available");
                if (!IsUpdate)
                {
                    packageInformation.OpenAppSpecificStoreLink(AppSettingsManager.Settings["EDATA_APPLE_APPSTOREURL"]);
                }
            }
        }

        #endregion Private Methods
    }
}
