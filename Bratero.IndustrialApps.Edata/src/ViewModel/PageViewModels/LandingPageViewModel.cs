/*
 * Drives the landing screen: it shows fixed intro text, the app version and release notes, then
 * either resumes a stored session or runs an interactive sign-in before moving to SitesPage. Both
 * paths (Load into ConfigureLandingPage, and SignInCommand into Login) put the user and token on
 * the shared App state through SetUserOnApp, ask the server whether a newer app version is
 * required, make sure sites exist in the local store through GetSiteDetails, and only then
 * navigate. Authenticated and StatusMessage track progress, and ResetStatuses clears them whenever
 * a path stops on this page. After the page is shown, connectivity changes re-check the token,
 * sign in again if needed and start an auto-sync.
 */
using Bratero.CorePlatform.Library.Model.Users;
using AppCore;
using Bratero.IndustrialApps.Library.AppCore.Models;
using Bratero.IndustrialApps.Library.AppCore.Services;
using Bratero.IndustrialApps.Edata.Dependencies;
using Bratero.IndustrialApps.Edata.Resources;
using Bratero.IndustrialPlatform.Library.Base.Edata;
using Bratero.IndustrialPlatform.Library.Model.Configurations.MobileApps;
using Bratero.IndustrialPlatform.Library.Model.Graph;
using Xamarin.Forms;
using System.Linq;
using Microsoft.Identity.Client;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Bratero.IndustrialApps.Edata.Repositories;
using Bratero.IndustrialApps.Edata.Repositories.Interfaces;
using Bratero.IndustrialApps.Edata.Entities;
using Bratero.IndustrialApps.Edata.Extensions;
using Bratero.IndustrialApps.Library.AppCore.Dependencies;
using Bratero.IndustrialApps.Edata.Helpers;
using AppDynamics.Agent;

namespace Bratero.IndustrialApps.Edata.ViewModel.PageViewModels
{
    /// <summary>
    /// Implements INavigatedAware so the navigation service calls OnNavigatedTo and
    /// OnNavigatedFrom, which both forward to the base view model.
    /// </summary>
    public class LandingPageViewModel : ViewModelBase, INavigatedAware
    {

        IAuthenticationService mAuthenticationService;
        IAppDiagnosticsService mAppDiagnostics;
        IUserRepository mUserRepository;
        ISitesRepository mSitesRepository;
        /// <summary>
        /// Bound list of header and value pairs. SetupLandingPageData replaces it as a whole, and
        /// the setter raises a change notice on every assignment, even for the same instance.
        /// </summary>
        ObservableCollection<LandingPageDetails> mLandingPageData;
        /// <summary>
        /// Release entry whose ReleaseVersion matches the displayed version. Stays null when no
        /// entry matches or the embedded notes could not be read.
        /// </summary>
        ReleaseDetails mNotes;
        public ObservableCollection<LandingPageDetails> LandingPageData
        {
            get => mLandingPageData;
            set
            {
                mLandingPageData = value;
                RaisePropertyChanged(nameof(LandingPageData));
            }
        }

        bool mAuthenticated;
        public DelegateCommand SignInCommand { get; private set; }
        /// <summary>
        /// Set true when a load or sign-in starts. ResetStatuses sets it false on each path that
        /// ends on this page, so it stays true only while work runs or navigation is under way.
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
                RaisePropertyChanged(nameof(Authenticated));
            }
        }

        string mStatusMessage;
        public string StatusMessage
        {
            get
            {
                return mStatusMessage;
            }
            set
            {
                mStatusMessage = value;
                RaisePropertyChanged(nameof(StatusMessage));
            }
        }
        /// <summary>
        /// Becomes true only in ShowReleaseNotes, on first launch with non-empty notes.
        /// HideReleaseNotesCommand is the only code here that turns it off.
        /// </summary>
        bool mIsReleaseNotesVisisble;
        public bool IsReleaseNotesVisisble
        {
            get
            {
                return mIsReleaseNotesVisisble;
            }
            set
            {
                mIsReleaseNotesVisisble = value;
                RaisePropertyChanged(nameof(IsReleaseNotesVisisble));
            }
        }        

        string mVersion;
        /// <summary>
        /// Holds the version title plus the platform version string. LoadReleaseNotes parses this
        /// text, so changing its format changes which release entry is found.
        /// </summary>
        public string Version
        {
            get { return mVersion; }
            set
            {
                if (mVersion == value)
                    return;

                mVersion = value;
                RaisePropertyChanged(nameof(Version));
            }
        }

        
        string mSignIn;
        public string SignIn
        {
            get { return mSignIn; }
            set
            {
                if (mSignIn == value)
                    return;

                mSignIn = value;
                RaisePropertyChanged(nameof(SignIn));
            }
        }

        public ReleaseDetails Notes
        {
            get { return mNotes; }
            set
            {
                if (mNotes == value)
                    return;

                mNotes = value;
                RaisePropertyChanged(nameof(Notes));
            }
        }

        public DelegateCommand HideReleaseNotesCommand { get; private set; }

        /// <summary>
        /// Disposed in Login's finally block. The null-conditional call does nothing while it is
        /// null.
        /// </summary>
        SubscriptionToken token;

        public LandingPageViewModel(INavigationService navigationService,
            IAuthenticationService authenticationService,
            IAppDiagnosticsService appDiagnosticsService,
            IUserRepository userRepository,
            ISitesRepository sitesRepository) : base(navigationService, appDiagnosticsService, null)
        {
            this.Title = "Landing Page";

            mAuthenticationService = authenticationService;
            mAppDiagnostics = appDiagnosticsService;
            mUserRepository = userRepository;
            mSitesRepository = sitesRepository;

            // Filled before any binding reads it, from localized resources only, so it needs no
            // network or stored data.
            SetupLandingPageData();

            // Runs at construction, before Load or Login can reach the repositories, so the
            // offline tables exist first.
            SQLiteHelper.CreateTables(EdataConstants.EDATA_OFFLINE_DB_PATH);

            SignIn = AppResources.txtSignIn_LandingPage;

            // Android shows the version name and other platforms show the build string, so the
            // same release can display different text per platform.
            var displayversion = DeviceInfo.Platform == DevicePlatform.Android ? AppInfo.VersionString : AppInfo.BuildString;
            Version = string.Format("{0} {1}", AppResources.txtFacilitiesScreen_VersionTitle, displayversion);

            // Must come after Version is set, because LoadReleaseNotes builds its lookup key from
            // Version.
            ShowReleaseNotes();

            SignInCommand = new DelegateCommand(async () =>
            {
                await Login();
            });

            // Only hides the notes. Nothing in this class shows them again after they are
            // dismissed.
            HideReleaseNotesCommand = new DelegateCommand(() =>
            {
                if (IsReleaseNotesVisisble)
                {
                    IsReleaseNotesVisisble = !IsReleaseNotesVisisble;
                }
            });

            // Records the UI culture name with the monitoring agent, so later reports from this
            // device carry it.
            Instrumentation.SetUserData("Device Culture", CultureInfo.CurrentUICulture.Name);
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // Reports the screen name on each visit, before the base handling runs.
            mAppDiagnostics.ReportAppDynamicScreenName(EdataConstants.APPD_METRIC_LANDINGPAGE_SCREEN);
            base.OnNavigatedTo(parameters);
            // Removing the handler before adding it keeps exactly one subscription, however many
            // times the page is navigated to.
            Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
            Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
        }

        /// <summary>
        /// An async void event handler, so any exception escaping it could not be observed by a
        /// caller. The whole body is therefore wrapped and failures are only reported. It acts only
        /// when the device is connected.
        /// </summary>
        async void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            try
            {
                if (App.IsConnected)
                {
                    // Interactive login runs only when the current token fails validation. A valid
                    // token goes straight to the auto-sync step.
                    if (!await App.ValidateToken())
                    {
                        var loginResult = await mAuthenticationService.LoginAsync();
                        if (loginResult != null)
                        {
                            App.UserAuthenticationResult = loginResult;
                            mAuthenticationService.StoreTokenInSecureStore(App.UserAuthenticationResult, AppInfo.PackageName);
                            App.EdataClientService.UpdateToken(loginResult.AccessToken);
                            // Mirrors Login's steps (store token, update client, fetch and save
                            // user) without status messages, permissions or navigation.
                            var loggedInUser = await App.EdataService.GetUserAsync(loginResult.UniqueId, GetUserOnRetry);
                            if (loggedInUser != null)
                            {
                                SetUserOnApp(loggedInUser.ToUIModel(), loginResult.AccessToken, loginResult.ExpiresOn.Ticks);
                                await mUserRepository.AddOrUpdateUser(loggedInUser, loginResult.ExpiresOn);
                            }
                        }
                    }

                    #region AutoSync
                    // Auto-sync runs only if a platform service is registered. A missing service
                    // ends the handler quietly.
                    var autoSyncService = DependencyService.Get<IAutoSync>();
                    if (autoSyncService == null)
                        return;
                    autoSyncService.SyncNow();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                mAppDiagnostics.ReportException(ex);
            }
        }

        /// <summary>
        /// async void entry point for resuming a stored session. It catches everything, because
        /// exceptions from ConfigureLandingPage, including a malformed version string from
        /// CheckForUpdatedVersion, would otherwise go unobserved.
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

        /// <summary>
        /// Steps run in order: login, store the token, update the client token, fetch the user,
        /// save it locally, store the image-upload preference, check the version, load sites,
        /// navigate. Any failure or exception resets the status so the user can sign in again.
        /// </summary>
        async Task Login()
        {
            Authenticated = true;

            // Counts every sign-in attempt, before connectivity is checked. The success metric
            // below is sent only once a login result comes back.
            mAppDiagnostics.ReportAppDynamicActionMetric(EdataConstants.APPD_METRIC_EDATA_LOGIN, 1);
            StatusMessage = AppResources.dlgLoadingIndicator_Text_Loading;

            try
            {
                if (App.IsConnected)
                {
                    //Authentication -> Get AccessToken -> Get user
                    var loginResult = await mAuthenticationService.LoginAsync();

                    if (loginResult != null)
                    {
                        mAppDiagnostics.ReportAppDynamicActionMetric(EdataConstants.APPD_METRIC_EDATA_LOGIN_SUCCESS, 1);

                        App.UserAuthenticationResult = loginResult;
                        mAuthenticationService.StoreTokenInSecureStore(App.UserAuthenticationResult, AppInfo.PackageName);

                        StatusMessage = AppResources.txtFacilitiesScreen_WelcomeMessage_Authorizing;
                        App.EdataClientService.UpdateToken(loginResult.AccessToken);

                        // GetUserOnRetry shows a snackbar with the retry count between attempts
                        // made by the service.
                        var loggedInUser = await App.EdataService.GetUserAsync(loginResult.UniqueId, GetUserOnRetry);
                        if (loggedInUser != null)
                        {
                            mAppDiagnostics.ReportAppDynamicActionMetric(EdataConstants.APPD_METRIC_EDATA_GETUSER_SUCCESS, loggedInUser.UserId);
                            SetUserOnApp(loggedInUser.ToUIModel(), loginResult.AccessToken, loginResult.ExpiresOn.Ticks);
                            await mUserRepository.AddOrUpdateUser(loggedInUser, loginResult.ExpiresOn);
                            // Asked only after the user is stored, because the preference is saved
                            // against loggedInUser.UserId on the next line.
                            App.WebUser.RBIImageUploadPreference = await GetRapidBioImageTypeForUpload();
                            await mUserRepository.UpdateRBIImageUploadPreference(loggedInUser.UserId, App.WebUser.RBIImageUploadPreference);
                        }
                        else
                        {
                            StatusMessage = "Unauthorized.Please try again...";
                            ResetStatuses();
                        }

                        // WebUser may still be set from an earlier stored session even when this
                        // fetch returned null, so the fetched user is checked.
                        if (loggedInUser != null)
                        {
                            // When a forced update is required, nothing more happens and the
                            // status is left as it stands.
                            var isForceUpdateNeeded = await CheckForUpdatedVersion();
                            if (!isForceUpdateNeeded)
                            {
                                if (await GetSiteDetails())
                                {
                                    var uri = "SitesPage";
                                    var @params = new NavigationParameters();
                                    // Passes the login result to SitesPage under the key
                                    // authResult. The resume path in ConfigureLandingPage sends
                                    // empty parameters.
                                    @params.Add("authResult", loginResult);
                                    NavigateTo(uri, @params);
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
                    // Without a connection no login is tried. The status is cleared and a
                    // no-internet alert is shown.
                    ResetStatuses();
                    App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.dlgAlert_Option_OK, null);
                }
            }
            catch (Exception ex)
            {
                // Shows the exception message in an alert and also reports it, so the user sees
                // the failure text.
                ResetStatuses();
                App.Instance.DisplayAlert(ex.Message, AppResources.dlgAlert_Option_OK, "Exception");
                mAppDiagnostics.ReportException(ex);
            }
            finally
            {
                token?.Dispose();
            }
        }

        private void LoadReleaseNotes()
        {
            try
            {
                // Reads the notes from a resource embedded in the App assembly. A missing resource
                // or bad JSON is caught below and leaves Notes unchanged.
                using (var reader = new StreamReader(IntrospectionExtensions.
                                                            GetTypeInfo(typeof(App)).
                                                            Assembly.GetManifestResourceStream("Bratero.IndustrialApps.Edata.ReleaseNotes.json")))
                {
                    var allNotes = JsonConvert.DeserializeObject<ReleaseNotes>(reader.ReadToEnd());
                    // Only a non-empty release list is searched, so an empty file leaves Notes as
                    // it was.
                    if (allNotes.Releases.Count > 0)
                    {
                        // Strips the "Ver. " prefix so the rest can match ReleaseVersion exactly.
                        // For example, "Ver. 2.3.1" becomes "2.3.1" and matches an entry with
                        // ReleaseVersion "2.3.1".
                        string releaseVersion = Version.Replace("Ver. ", "");
                        Notes = allNotes.Releases.FirstOrDefault(a => a.ReleaseVersion == releaseVersion);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void ShowReleaseNotes()
        {
            LoadReleaseNotes();
            // Notes show only on first launch and only when the matching entry has at least one
            // content item.
            if (App.IsAppLaunchedFirstTime && Notes != null && Notes.Content!=null && Notes.Content.Count > 0)
            {
                IsReleaseNotesVisisble = true;
            }
        }

        private void SetupLandingPageData()
        {
            LandingPageData = new ObservableCollection<LandingPageDetails>()
            {
                new LandingPageDetails()
                {
                    Header = AppResources.txtLandingPageHeader1,
                    Value=AppResources.txtLandingPageData1
                },
                new LandingPageDetails()
                {
                    Header = AppResources.txtLandingPageHeader2,
                    Value=AppResources.txtLandingPageData2
                },
                new LandingPageDetails()
                {
                    Header = AppResources.txtLandingPageHeader3,
                    Value=AppResources.txtLandingPageData3
                },
            };
        }

        private void ResetStatuses()
        {
            Authenticated = false;
            StatusMessage = string.Empty;
        }

        /// <summary>
        /// Puts one user on the shared App state: the token on the client service and App, the user
        /// object, and the e-mail and first name used elsewhere. It also tags monitoring data with
        /// the e-mail.
        /// </summary>
        private void SetUserOnApp(LoggedInUser loggedInUser, string token, long expirationTicks = 0)
        {
            App.EdataClientService.UpdateToken(token);
            App.UserAccessToken = token;
            App.WebUser = loggedInUser;
            App.WebUser.AccessToken = token;
            // A zero value leaves TokenExpiresOn as the passed user carries it. The resume path
            // passes 0, while login passes the expiry ticks from the login result.
            if (expirationTicks != 0)
            {
                App.WebUser.TokenExpiresOn = new DateTime(expirationTicks);
            }
            App.LoggedInUserEmailId = loggedInUser.EmailAddress;
            App.LoggedInUserName = loggedInUser.FirstName;
            App.WebUser.UserTypeName = loggedInUser.UserTypeName;
            Instrumentation.SetUserData("EmailAddress", App.LoggedInUserEmailId);
        }

        /// <summary>
        /// Resumes a stored session. It needs a stored user with a non-empty token and at least one
        /// stored permission. Online it also validates the token and checks the version. Any failed
        /// condition clears the status and leaves the user on this page.
        /// </summary>
        async Task ConfigureLandingPage()
        {
            // Check if user exists in DB
            List<EdataUserEntity> user = await mUserRepository.GetUserAsync();

            if (user != null && user.Count > 0)
            {
                LoggedInUser loggedInUser = user.ToUIModel();

                // An empty stored token means the user must sign in again. Authenticated is
                // cleared so the sign-in control can be used.
                if (String.IsNullOrEmpty(loggedInUser.AccessToken))
                {
                    Authenticated = false;
                    StatusMessage = "Please re-authenticate to proceed further.";
                }
                else
                {
                    SetUserOnApp(loggedInUser, loggedInUser.AccessToken, 0);
                    StatusMessage = AppResources.txtFacilitiesScreen_WelcomeMessage_Authorizing;

                    // Permissions come only from the local store. A null or empty list shows an
                    // unauthorized alert instead of continuing.
                    var permissions = await mUserRepository.GetUserPermissionsAsync();
                    if (permissions != null && permissions.Count > 0)
                    {
                        // Offline, the stored session is trusted as it is: token validation and
                        // the version check are skipped and only local or cached sites are needed.
                        if (App.IsConnected)
                        {
                            //Ensure validity of token
                            if (await App.ValidateToken())
                            {
                                var isForceUpdateNeeded = await CheckForUpdatedVersion();
                                if (!isForceUpdateNeeded)
                                {
                                    if (await GetSiteDetails())
                                    {
                                        // Auto-sync is registered only on this resume path before
                                        // navigating. Login navigates without registering it.
                                        App.Instance.RegisterAutoSync();
                                        NavigateTo("SitesPage", new NavigationParameters());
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
                                App.Instance.DisplayAlert(AppResources.dlgAlert_Body_RefreshToken, AppResources.dlgAlert_Option_OK, null);
                            }
                        }
                        else
                        {
                            if (await GetSiteDetails())
                            {
                                App.Instance.RegisterAutoSync();
                                NavigateTo("SitesPage", new NavigationParameters());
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
                        App.Instance.DisplayAlert(AppResources.txtFacilitiesScreen_WelcomeMessage_Unauthorized, AppResources.dlgAlert_Option_OK, null);
                    }
                }
            }
            else
            {
                // navigate to login
                ResetStatuses();
            }
        }

        /// <summary>
        /// Retry callback for the sites request. The StartNew task completes once the async lambda
        /// returns its first pending task, so the caller does not wait for the snackbar.
        /// </summary>
        private Task GetSitesOnRetry(Exception e, int retryCount)
        {
            return Task.Factory.StartNew(async () =>
            {
                await App.Instance.DisplaySnackBarAsync(AppResources.txt_Retry_GetSites + retryCount.ToString());
            });
        }

        /// <summary>
        /// Same pattern as GetSitesOnRetry, with the user-fetch retry text. For example, the third
        /// retry shows that text followed by "3".
        /// </summary>
        private Task GetUserOnRetry(Exception e, int retryCount)
        {
            return Task.Factory.StartNew(async () =>
            {
                await App.Instance.DisplaySnackBarAsync(AppResources.txt_Retry_GetUser + retryCount.ToString());
            });
        }

        /// <summary>
        /// Retry callback for the version lookup that shows nothing. Its task finishes as soon as
        /// the empty action runs.
        /// </summary>
        private Task GetCurrentAndForceUpdateVersionOnRetry(Exception e, int retryCount)
        {
            return Task.Factory.StartNew(() =>
            {
            });
        }

        /// <summary>
        /// For Offline Scenario, get sites from local database.
        /// For online, get from server, store it locally.
        /// </summary>
        private async Task<bool> GetSiteDetails()
        {
            // Returns false only when an exception is thrown. An empty server reply, or being
            // offline with no stored sites, still returns true, and only a status message or alert
            // reports it.
            try
            {               
                var sites = await mSitesRepository.GetAllMySitesAsync();

                // The server is asked only when the local store holds no sites. Once any site is
                // stored, later calls use the local data alone.
                if ((sites == null) || (sites.Count == 0))
                {
                    if (App.IsConnected)
                    {
                        StatusMessage = AppResources.txtFetchingSites;
                        var data = await App.EdataService.GetAllMySitesAsync(App.WebUser.UserId, GetSitesOnRetry);
                        if (data != null && data.Sites != null && data.Sites.Count > 0)
                        {
                            //Add or Update Sites in Db
                            foreach (var siteMetric in data.Sites)
                            {
                                // Sites are saved one at a time. An exception partway leaves the
                                // earlier sites stored and makes the method return false.
                                await mSitesRepository.AddOrUpdateSite(siteMetric);
                            }
                        }
                        else
                        {
                            StatusMessage = "No sites  exists...";
                        }
                    }
                    else
                    {
                        App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.dlgAlert_Option_OK, null);
                    }
                }
            }
            catch (Exception)
            {
                await App.Instance.DisplaySnackBarAsync(AppResources.txt_SnackBar_FailedSitesFetching);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Fetches the image types to upload for the current user. A null or empty reply falls back
        /// to the AllImages enum name.
        /// </summary>
        private async Task<string> GetRapidBioImageTypeForUpload()
        {
            var imageTypes = await App.EdataService.GetRapidBioBlobImageTypeAsync(GetRapidBioImageTypeForUploadOnRetry);
            if(string.IsNullOrEmpty(imageTypes))
            {
                imageTypes = RapidBioBlobImageType.AllImages.ToString();
            }
            return imageTypes;
        }

        private Task GetRapidBioImageTypeForUploadOnRetry(Exception ex, int retryCount)
        {
            return Task.Factory.StartNew(async () =>
            {
                await App.Instance.DisplaySnackBarAsync(AppResources.txt_Retry_RapidBio + retryCount.ToString());
            });
        }

        /// <summary>
        /// Returns true only when a minimum required version is set and the installed version is
        /// below it. It then shows a store popup, and callers stop their flow. A null settings
        /// reply returns false and skips all checks.
        /// </summary>
        private async Task<bool> CheckForUpdatedVersion()
        {
            bool needForceUpdate = false;
            string platform = Device.RuntimePlatform.ToString();
            AppSettings appSettings;
            appSettings = await App.EdataService.GetCurrentAndForceUpdateVersionAsync(AppInfo.PackageName, platform, GetCurrentAndForceUpdateVersionOnRetry);
            if (appSettings != null)
            {
                // An empty version string becomes null and turns off that check. A non-empty
                // string that System.Version cannot parse throws out of this method to the
                // caller's catch.
                Version CurrentStoreVersion = string.IsNullOrEmpty(appSettings.AppVersion.CurrentStoreVersion) ? null : new Version(appSettings.AppVersion.CurrentStoreVersion);
                Version ForceUpdateVersion = string.IsNullOrEmpty(appSettings.AppVersion.MinimumRequiredVersion) ? null : new Version(appSettings.AppVersion.MinimumRequiredVersion);
                IPackageInformation packageInformation = DependencyService.Get<IPackageInformation>();
                string currentInstalledVersion = packageInformation.GetAppVersion();
                Version CurrentInstalledVersion = currentInstalledVersion is null ? null : new Version(currentInstalledVersion);

                if (CurrentStoreVersion != null)
                {
                    // Compares by value with System.Version equality. When the installed build
                    // equals the store version, no alert is shown.
                    if(CurrentStoreVersion != CurrentInstalledVersion)// Check for Uat new build version
                    {
                        // For example, installed 2.1 with minimum 2.2 forces the update. Installed
                        // 2.2.5 with minimum 2.2 and store 2.3 falls through to the optional alert
                        // below.
                        if (ForceUpdateVersion != null && CurrentInstalledVersion < ForceUpdateVersion)
                        {
                            try
                            {
                                needForceUpdate = true;
                                // The store address comes from app settings. Android uses the Play
                                // Store key, and every other platform uses the App Store key.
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
                                // If the forced-update popup fails, the error is reported and the
                                // optional alert is shown instead. needForceUpdate stays true, so
                                // the caller still stops.
                                App.EdataAppDiagnosticsService.ReportException(ex);
                                await DisplayNewVersionAlert();
                            }

                        }
                        else if (CurrentInstalledVersion < CurrentStoreVersion)
                        {
                            await DisplayNewVersionAlert();
                        }
                    }
                }
            }
            return needForceUpdate;
        }

        /// <summary>
        /// Optional update prompt for Android and iOS only. Other platforms return without showing
        /// anything.
        /// </summary>
        private async Task DisplayNewVersionAlert()
        {
            IPackageInformation packageInformation = DependencyService.Get<IPackageInformation>();
            if (Device.RuntimePlatform == "Android")
            {
                var accepted = await App.Instance.DisplayAlertMessageAsync(
                    string.Format(AppResources.dlgAlert_Body_NEW_VERSION_ALERT, "Google Play Store"),
                    AppResources.txtLater, AppResources.txtUpdateNow, "New Version Available");

                // The store link opens only when the dialog returns false. Later and Update Now
                // are passed in that order, so which button gives false depends on
                // DisplayAlertMessageAsync.
                if (!accepted)
                {
                    packageInformation.OpenAppSpecificStoreLink(AppSettingsManager.Settings["EDATA_GOOGLE_PLAYSTOREURL"]);
                }
            } else if (Device.RuntimePlatform == "iOS")
            {
                var accepted = await App.Instance.DisplayAlertMessageAsync(
                    string.Format(AppResources.dlgAlert_Body_NEW_VERSION_ALERT, "Apple App Store"),
                    AppResources.txtLater, AppResources.txtUpdateNow, "New Version Available");

                if (!accepted)
                {
                    packageInformation.OpenAppSpecificStoreLink(AppSettingsManager.Settings["EDATA_APPLE_APPSTOREURL"]);
                }
            }
            
        }
    }
}
