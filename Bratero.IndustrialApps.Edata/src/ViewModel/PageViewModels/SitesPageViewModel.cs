/*
 * Backs the sites screen: it loads the signed-in user's sites from local repositories into a full
 * list and shows a copy of that list filtered by search text and favourites. It also keeps each
 * site's sync status and the pending-action count up to date. Each time the page is shown,
 * OnNavigatedTo resets the hidden logs-tab counter, starts LoadSites on a background task and
 * subscribes to "SiteUpdated" messages. Those messages and the manual sync command both refresh a
 * single site row through UpdateSiteDetailsAndActions. Logout proceeds only online and only when
 * no sync actions or unsent submissions remain, because it deletes all local table data. The
 * constructor shows the app version and finds its release notes in an embedded JSON resource.
 */
using Bratero.CorePlatform.Library.Base.Users;
using Bratero.IndustrialApps.Edata.Dependencies;
using Bratero.IndustrialApps.Edata.Entities;
using Bratero.IndustrialApps.Edata.Extensions;
using Bratero.IndustrialApps.Edata.Helpers;
using Bratero.IndustrialApps.Edata.Models;
using Bratero.IndustrialApps.Edata.Resources;
using Bratero.IndustrialApps.Edata.Repositories;
using Bratero.IndustrialApps.Edata.Repositories.Interfaces;
using Bratero.IndustrialApps.Library.AppCore.Dependencies;
using Bratero.IndustrialApps.Library.AppCore.Models;
using Bratero.IndustrialApps.Library.AppCore.Services;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Bratero.IndustrialApps.Edata.ViewModel.PageViewModels
{
    public class SitesPageViewModel : ViewModelBase, INavigationAware
    {
        #region Declarations
        /// <summary>
        /// Display text made of the localized version title, a space and the platform version
        /// string; LoadReleaseNotes strips the title and space back off to look up the notes.
        /// </summary>
        private string mVersion;
        private string mWelcomeMessage;
        private string mSearchSiteText;
        private bool mIsReleaseNotesVisisble;
        private bool mIsSitesFavoritesToggled;
        private int mPendingActionsCount;
        private ReleaseDetails mNotes;
        private ISitesRepository mSitesRepository;
        /// <summary>
        /// What the list shows: either the same instance as mDefaultSites or a filtered copy of its
        /// items.
        /// </summary>
        private ObservableCollection<SiteDetails> mMySites;
        private IAuthenticationService mAuthenticationService;
        private IUserRepository mUserRepository;
        private INavigationService mNavigationService;
        private ISyncActionRepository mSyncActionRepository;
        private IConfigurationSetupRepository mConfigurationSetupRepository;
        private IAppDiagnosticsService mAppDiagnostics;
        private IMeasurementInstanceRepository mMeasurementInstanceRepository;
        private ObservableCollection<FilterDescriptorBase> mFilterDescriptors;
        /// <summary>
        /// Unfiltered sites built by LoadSites; every FilterSites pass starts from this list, and
        /// FilterSites does nothing while it is null or empty.
        /// </summary>
        private ObservableCollection<SiteDetails> mDefaultSites;
        /// <summary>
        /// True when at least one loaded site has measurement submissions not yet sent; set by
        /// LoadSites and used to block logout.
        /// </summary>
        private bool mHasPendingSubmissions;
        private bool mShowHideFavoritesToggle = true;
        /// <summary>
        /// Counts taps on the logs-tab trigger; reset to zero on every navigation to the page.
        /// </summary>
        private int mCounterForLogTab;
        #endregion


        #region Commands
        public DelegateCommand RefreshSitesCommand { get; }
        public DelegateCommand PendingActionsCommand { get; }
        public DelegateCommand LogoutCommand { get; }
        public DelegateCommand FeedbackCommand { get; }
        public DelegateCommand FilterSitesCommand { get; }
        public DelegateCommand VersionCommand { get; }
        public DelegateCommand<SiteDetails> SelectedSitesCommand { get; }
        public DelegateCommand<SiteDetails> ManualSyncCommand { get; }
        public DelegateCommand ShowHideLogsTabCommand { get; }
        #endregion

        #region Properties

        public string Version
        {
            get => mVersion;
            set
            {
                if (mVersion == value)
                    return;
                mVersion = value;
                RaisePropertyChanged(nameof(Version));
            }
        }
        public string WelcomeMessage
        {
            get => mWelcomeMessage;
            set
            {
                if (mWelcomeMessage == value)
                    return;
                mWelcomeMessage = value;
                RaisePropertyChanged(nameof(WelcomeMessage));
            }
        }

        /// <summary>
        /// Always raises change notification, even for an unchanged value; FilterSites reads it and
        /// searches only once it holds more than two characters.
        /// </summary>
        public string SearchSiteText
        {
            get => mSearchSiteText;
            set
            {
                mSearchSiteText = value;
                RaisePropertyChanged(nameof(SearchSiteText));
            }
        }

        /// <summary>
        /// When true, FilterSites limits the list to sites flagged IsFavourite, with or without a
        /// search term.
        /// </summary>
        public bool IsSitesFavoritesToggled
        {
            get => mIsSitesFavoritesToggled;
            set
            {
                mIsSitesFavoritesToggled = value;
                RaisePropertyChanged(nameof(IsSitesFavoritesToggled));
            }
        }

        public bool IsReleaseNotesVisisble
        {
            get => mIsReleaseNotesVisisble;
            set
            {
                mIsReleaseNotesVisisble = value;
                RaisePropertyChanged(nameof(IsReleaseNotesVisisble));
            }
        }
        /// <summary>
        /// Count of active sync actions across all sites, read from the sync action repository; any
        /// value other than zero blocks logout.
        /// </summary>
        public int PendingActionsCount
        {
            get => mPendingActionsCount;
            set
            {
                mPendingActionsCount = value;
                RaisePropertyChanged(nameof(PendingActionsCount));
            }
        }

        public ObservableCollection<SiteDetails> MySites
        {
            get => mMySites;
            set
            {
                mMySites = value;
                RaisePropertyChanged(nameof(MySites));
            }
        }

        public ObservableCollection<FilterDescriptorBase> FilterDescriptors
        {
            get => mFilterDescriptors;
            set
            {
                mFilterDescriptors = value;
                RaisePropertyChanged(nameof(FilterDescriptors));
            }
        }

        public ReleaseDetails Notes
        {
            get => mNotes;
            set
            {
                if (mNotes == value)
                    return;
                mNotes = value;
                RaisePropertyChanged(nameof(Notes));
            }
        }
        public bool HasPendingSubmissions
        {
            get => mHasPendingSubmissions;
            set
            {
                mHasPendingSubmissions = value;
                RaisePropertyChanged(nameof(HasPendingSubmissions));
            }
        }
        /// <summary>
        /// Starts true and is set false in OnNavigatedTo for any user whose type name is not
        /// Consultant.
        /// </summary>
        public bool ShowHideFavoritesToggle
        {
            get => mShowHideFavoritesToggle;
            set
            {
                mShowHideFavoritesToggle = value;
                RaisePropertyChanged(nameof(ShowHideFavoritesToggle));
            }
        }
        /// <summary>
        /// Raises change notification only when the value actually changes, unlike most setters in
        /// this class.
        /// </summary>
        public int CounterForLogTab
        {
            get
            {
                return mCounterForLogTab;
            }
            set
            {
                if (mCounterForLogTab != value)
                {
                    mCounterForLogTab = value;
                    RaisePropertyChanged(nameof(CounterForLogTab));
                }
            }
        }
        #endregion

        /// <summary>
        /// The base constructor receives null as its third argument; all other dependencies are
        /// kept in fields for later use by the commands.
        /// </summary>
        public SitesPageViewModel(INavigationService navigationService, IAppDiagnosticsService appDiagnosticsService, ISitesRepository sitesRepository, IAuthenticationService authenticationService, IUserRepository userRepository, ISyncActionRepository syncActionRepository, IConfigurationSetupRepository configurationSetupRepository, IMeasurementInstanceRepository measurementInstanceRepository) : base(navigationService, appDiagnosticsService, null)
        {
            Title = "Sites Page";
            mAppDiagnostics = appDiagnosticsService;
            // Android shows AppInfo.VersionString, and every other platform shows
            // AppInfo.BuildString, so the release notes are matched against whichever of the two
            // this device reports.
            var versionString = DeviceInfo.Platform == DevicePlatform.Android ? AppInfo.VersionString : AppInfo.BuildString;
            Version = $"{AppResources.txtFacilitiesScreen_VersionTitle} {versionString}";
            // Must run after Version is set, because LoadReleaseNotes derives the release number
            // to look up from Version.
            ShowReleaseNotes();
            mSitesRepository = sitesRepository;
            mAuthenticationService = authenticationService;
            mUserRepository = userRepository;
            mNavigationService = navigationService;
            mSyncActionRepository = syncActionRepository;
            mConfigurationSetupRepository = configurationSetupRepository;
            mMeasurementInstanceRepository = measurementInstanceRepository;
            mFilterDescriptors = new ObservableCollection<FilterDescriptorBase>();
            //Commands Initail and methods
            #region commands
            VersionCommand = new DelegateCommand(() =>
            {
                // The notes panel toggles only when notes were found for this version and contain
                // at least one entry; otherwise the tap does nothing.
                if (Notes != null && Notes.Content != null && Notes.Content.Count > 0)
                {
                    IsReleaseNotesVisisble = !IsReleaseNotesVisisble;
                }
            });

            SelectedSitesCommand = new DelegateCommand<SiteDetails>((OnSitesSelected) =>
            {
                SelectdSites(OnSitesSelected);
            });
            ManualSyncCommand = new DelegateCommand<SiteDetails>(async (siteDetails) =>
            {
                // Reads siteDetails.SiteId without a null check, so the command expects to be
                // given a site.
                mAppDiagnostics.ReportAppDynamicActionMetric(EdataConstants.APPD_METRIC_MANUAL_SITE_SYNC, siteDetails.SiteId);
                // The site is synced first, then its row and the pending count are re-read from
                // the repositories so the screen reflects the sync result.
                await App.ManualSyncSite(siteDetails, "Manual", true);
                UpdateSiteDetailsAndActions(siteDetails.SiteId, false);
                // Background auto sync is started only when no other sync is running; the
                // null-conditional call handles the case where no IAutoSync implementation is
                // registered.
                if (!App.IsSyncInProgress)
                {
                    var autosync = DependencyService.Get<IAutoSync>();
                    autosync?.SyncNow();
                }
            });
            LogoutCommand = new DelegateCommand(async () =>
            {
                await Logout();
            });
            FeedbackCommand = new DelegateCommand(() =>
            {
                NavigateTo("FeedbackPage");
            });
            PendingActionsCommand = new DelegateCommand(() =>
            {
                NavigateTo("PendingActionsPage");
            });
            FilterSitesCommand = new DelegateCommand(FilterSites);
            ShowHideLogsTabCommand= new DelegateCommand(async () =>
            {
                // The tab is revealed exactly on the third tap; later taps keep incrementing the
                // counter but neither reveal the tab again nor show the snackbar.
                CounterForLogTab++;
                if(CounterForLogTab == 3)
                {
                    App.Instance.IsVisibleLogsTab = true;
                    await App.Instance.DisplaySnackBarAsync("Logs tab is now visible", 2);

                }

            });
            #endregion
        }


        #region Vervoid
        public void OnNavigatedFrom(INavigationParameters parameters)
        {

        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            mAppDiagnostics.ReportAppDynamicScreenName(EdataConstants.APPD_METRIC_SITES_SCREEN);
            // Every visit hides the logs tab again and restarts the three-tap count.
            CounterForLogTab = 0;
            App.Instance.IsVisibleLogsTab = false;
            if (App.WebUser != null)
            {
                WelcomeMessage = "Welcome, " + App.WebUser.FirstName;
                IsLoading = true;
                // Compares against the enum member's name, so the favourites toggle is hidden for
                // every user type except Consultant.
                if (App.WebUser.UserTypeName != UserType.Consultant.ToString())
                {
                    ShowHideFavoritesToggle = false;
                }
                // Loading runs on a worker task so navigation can finish; IsLoading set just above
                // stays true until LoadSites clears it.
                Task.Factory.StartNew(() =>
                {
                    SearchSiteText = string.Empty;
                    LoadSites();
                    App.Instance.RegisterAutoSync();

                });

                // Other parts of the app send the id of a changed site under this message key, and
                // only that site's row is refreshed instead of reloading the whole list.
                MessagingCenter.Subscribe<Object, long>(this, "SiteUpdated", (sender, siteId) =>
                {
                    UpdateSiteDetailsAndActions(siteId, false);
                });
            }
        }
        /// <summary>
        /// Re-reads one site from the repository and copies its sync status, and its last sync time
        /// unless isError is true, onto the matching items, then refreshes the pending-action
        /// count. Any exception ends the method, leaving the lists and count as they were.
        /// </summary>
        private async void UpdateSiteDetailsAndActions(long siteId, bool isError = false)
        {
            try
            {

                EdataSitesEntity updatedSite = await mSitesRepository.GetSiteByIdAsync(siteId);
                // Rows are updated only when the site is already in the loaded list; the
                // pending-action count below is refreshed in either case.
                if (mDefaultSites != null && mDefaultSites.FirstOrDefault(s => s.SiteId == siteId) != null)
                {
                    // Select is lazy, so the trailing ToList is what actually runs the
                    // assignments; without it no item would change.
                    mDefaultSites.Where(s => s.SiteId == siteId).Select(s =>
                    {
                        if (updatedSite.LastSyncDate.HasValue && !isError)
                        {
                            // The date is formatted with the en-GB culture so the display format
                            // does not depend on the device's locale.
                            s.LastSiteSyncDateTime = updatedSite.LastSyncDate.Value.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new System.Globalization.CultureInfo("en-GB"));
                        }
                        s.SiteSyncStatusType = updatedSite.SyncStatus;
                        return s;
                    }).ToList();
                    // MySites is updated too because after filtering it is a separate collection
                    // from mDefaultSites.
                    MySites.Where(s => s.SiteId == siteId).Select(s =>
                    {
                        if (updatedSite.LastSyncDate.HasValue && !isError)
                        {
                            s.LastSiteSyncDateTime = updatedSite.LastSyncDate.Value.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new System.Globalization.CultureInfo("en-GB"));
                        }
                        s.SiteSyncStatusType = updatedSite.SyncStatus;
                        return s;
                    }).ToList();
                }

                PendingActionsCount = await mSyncActionRepository.GetAllSitesActiveSyncActionsCount();

            }
            catch (Exception)
            {

            }

        }
        private void ShowReleaseNotes()
        {
            LoadReleaseNotes();
        }
        private void LoadReleaseNotes()
        {
            try
            {
                var assembly = typeof(App).GetTypeInfo().Assembly;
                // The resource name must match the embedded JSON file's manifest name exactly; any
                // failure, such as a missing resource or malformed JSON, is caught below and
                // leaves Notes null.
                Stream stream = assembly.GetManifestResourceStream("Bratero.IndustrialApps.Edata.ReleaseNotes.json");
                string json;
                using (var reader = new StreamReader(stream))
                {
                    json = reader.ReadToEnd();
                    var releaseNotes = JsonConvert.DeserializeObject<ReleaseNotes>(json);
                    // For example, a Version of "<title> 1.4.0" is reduced to "1.4.0" and compared
                    // with each release's ReleaseVersion; if nothing matches, Notes becomes null
                    // and the version command stays inert.
                    Notes = releaseNotes.Releases
                        .FirstOrDefault(a => a.ReleaseVersion == Version.Replace(AppResources.txtFacilitiesScreen_VersionTitle + " ", ""));
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion

        /// <summary>
        /// To perform logout
        /// </summary>
        private async Task Logout()
        {
            // Logout is refused offline. Online, nothing happens if no user is signed in.
            if (App.IsConnected)
            {
                if (App.WebUser != null)
                {
                    string content = string.Empty;
                    // Sign-out happens only when nothing is waiting to sync and nothing is unsent,
                    // because the steps below delete every local table.
                    if (PendingActionsCount == 0 && !HasPendingSubmissions)
                    {
                        // Cancelling the confirmation leaves the token, cookies and data
                        // untouched.
                        if (await App.Instance.DisplayAlertMessageAsync(AppResources.dlgAlert_Title_LogoutConsent, AppResources.dlgAlert_Option_OK, AppResources.dlgAlert_Option_Cancel_Caps, ""))
                        {
                            mAppDiagnostics.ReportAppDynamicActionMetric(EdataConstants.APPD_METRIC_EDATA_LOGOUT, 1);
                            // The stored token is removed and the account cookie cache cleared
                            // before local data is deleted; navigating back is the last step.
                            await mAuthenticationService.RemoveTokenFromSecureStore(AppInfo.PackageName);
                            var cookieManager = DependencyService.Get<IAppCookieManager>();
                            cookieManager?.ClearAccountCache();
                            App.IsAppLaunchedFirstTime = false;
                            App.LaunchOnLoad = true;
                            await mUserRepository.DeleteAllTablesData();
                            await mNavigationService.GoBackAsync();
                        }
                    }
                    else 
                    { 
                        // The three checks cover the possible combinations of pending actions and
                        // submissions; for example, a count of 2 with no submissions selects the
                        // pending-actions-only message.
                        if(PendingActionsCount > 0 && !HasPendingSubmissions)
                        {
                            content = AppResources.dlgAlert_Body_OnlyPendingActions;
                        }
                        if (PendingActionsCount == 0 && HasPendingSubmissions)
                        {
                            content = AppResources.dlgAlert_Body_OnlyPendingSubmissions;
                        }
                         if (HasPendingSubmissions && PendingActionsCount > 0)
                        {
                            content = AppResources.dlgAlert_Body_PendingActionsAndSubmissions;
                        }
                        App.Instance.DisplayAlert(content, AppResources.dlgAlert_Option_OK, null);
                    }

                }
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.dlgAlert_Option_OK, null);
            }

        }


        /// <summary>
        /// To views and filter the sites list exits in offline DB
        /// </summary>
        private void FilterSites()
        {
            try
            {
                // Nothing is filtered until LoadSites has produced at least one site.
                if (mDefaultSites != null && mDefaultSites.Any())
                {
                    // With no favourites filter and no search text, the full list is restored as a
                    // new collection.
                    if (!IsSitesFavoritesToggled && string.IsNullOrEmpty(SearchSiteText))
                    {
                        MySites = new ObservableCollection<SiteDetails>(mDefaultSites);
                    }

                    if (IsSitesFavoritesToggled)
                    {
                        // Searching starts at three characters: "ab" keeps the favourites-only
                        // list, while "abc" also matches any favourite whose display text contains
                        // "ABC" in any case.
                        if (!string.IsNullOrEmpty(SearchSiteText) && SearchSiteText.Length > 2)
                        {
                            //Fine-grained is a "contains" match
                            MySites = new ObservableCollection<SiteDetails>(mDefaultSites.Where(x => !string.IsNullOrEmpty(x.SiteDisplayText) && x.SiteDisplayText.ToLowerInvariant().Contains(SearchSiteText.ToLowerInvariant()) && x.IsFavourite));
                            mAppDiagnostics.ReportAppDynamicScreenName(EdataConstants.APPD_METRIC_EDATA_SITE_SEARCH);
                        }
                        else
                        {
                            MySites = new ObservableCollection<SiteDetails>(mDefaultSites.Where(x => x.IsFavourite));
                        }
                    }
                    else
                    {
                        // With favourites off and only one or two characters typed, no branch here
                        // assigns MySites, so the list keeps its current contents.
                        if (!string.IsNullOrEmpty(SearchSiteText) && SearchSiteText.Length > 2)
                        {
                            //Fine-grained is a "contains" match
                            MySites = new ObservableCollection<SiteDetails>(mDefaultSites.Where(x => !string.IsNullOrEmpty(x.SiteDisplayText) && x.SiteDisplayText.ToLowerInvariant().Contains(SearchSiteText.ToLowerInvariant())));
                            mAppDiagnostics.ReportAppDynamicScreenName(EdataConstants.APPD_METRIC_EDATA_SITE_SEARCH);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                mAppDiagnostics.ReportException(ex);
            }
        }
        private void SelectdSites(SiteDetails selectedSite)
        {
            // A null selection is ignored. Otherwise the site is stored on App.Instance before
            // navigating, so the configurations page has the chosen site available.
            if (selectedSite != null)
            {
                mAppDiagnostics.ReportAppDynamicActionMetric(EdataConstants.APPD_METRIC_SITE_SELECTED, selectedSite.SiteId);
               
                App.Instance.SelectedSite = selectedSite;
                NavigateTo("ConfigurationsPage");

            }
        }

        /// <summary>
        /// To Load the sites
        /// </summary>
        private async void LoadSites()
        {
            if (App.WebUser != null)
            {
                // Both lists are replaced with empty collections before awaiting the repository,
                // so the screen shows no sites while loading and stays empty if none are returned.
                IsLoading = true;
                HasPendingSubmissions = false;

                MySites = new ObservableCollection<SiteDetails>();
                mDefaultSites = new ObservableCollection<SiteDetails>();
                var myEntitySites = await mSitesRepository.GetAllMySitesAsync();

                if (myEntitySites != null && myEntitySites.Count > 0)
                {
                    foreach (EdataSitesEntity site in myEntitySites)
                    {
                        // A site still marked Pending with no pending "SyncSite" action is
                        // corrected to Completed before it is mapped for display.
                        if (site.SyncStatus == SyncActionStatusType.Pending)
                        {
                            var hasSyncAction = await mSyncActionRepository.HasSyncActionPendingBySiteIdAsync(site.SiteId, "SyncSite");
                            if (!hasSyncAction)
                            {
                                site.SyncStatus = SyncActionStatusType.Completed;
                            }
                        }
                        SiteDetails siteModel = site.ToUIModel();


                        // Returns ids of configurations with pending submissions for this site; a
                        // non-empty result marks the site and sets the page-wide flag, which then
                        // stays true for the rest of the loop.
                        List<Guid> pendingSubConfigIds = await mMeasurementInstanceRepository.HasPendingSubmissionsAsync(site.SiteId);
                        if (pendingSubConfigIds != null && pendingSubConfigIds.Count() > 0)
                        {
                            siteModel.HasPendingSubmissions = true;
                            if (HasPendingSubmissions == false)
                            {
                                HasPendingSubmissions = true;
                            }

                        }
                        else
                        {
                            siteModel.HasPendingSubmissions = false;
                        }
                        mDefaultSites.Add(siteModel);
                    }
                    // MySites is the same instance as mDefaultSites here, so both hold the same
                    // items until a filter creates a copy.
                    MySites = mDefaultSites;

                }

                PendingActionsCount = await mSyncActionRepository.GetAllSitesActiveSyncActionsCount();
                // After loading, sync action records and log entries older than their retention
                // periods in days are purged.
                await mSyncActionRepository.ClearSyncActionRecordsAsync(App.DAYS_SYNC_ACTIONS_TO_RETAIN);
                await EdataLogEventDBHelper.Instance.ClearLogByRetentionAsync(EdataConstants.DAYS_SYNC_LOG_TO_RETAIN);
                // The loading indicator stays up for an extra second after all work finishes
                // before it is cleared.
                await Task.Delay(1000);
                IsLoading = false;

            }


        }

    }

}
