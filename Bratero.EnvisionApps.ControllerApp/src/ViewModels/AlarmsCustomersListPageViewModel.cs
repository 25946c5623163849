/*
 * Backs a two-tab page that lists active alarms and the user's customers or sites. It keeps an
 * unfiltered copy of each list (mDefaultAlarms, mDefaultFacilities) and rebuilds the bound Alarms
 * and Facilities collections from those copies whenever criticality filters, favorites, search
 * text or sort order change. Data comes from the injected alarms and facilities view models, which
 * are refilled by web API calls wrapped in AlarmsServiceClientHelper.PerformActionAsync, or reused
 * as they are when navigation arrives without a refresh request. OnNavigatedTo sets header texts
 * and visibility from the signed-in user's type and facility count, then either runs both refresh
 * commands or rebuilds from cached data. Swipe and tap commands snooze alarms, flip facility
 * favorites or set navigation parameters and open detail pages, posting UI changes through
 * Device.BeginInvokeOnMainThread.
 */
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.ControllerApp.Views;
using Bratero.EnvisionApps.Library.AppCore;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Bratero.EnvisionPlatform.Library.Entity.Alarms;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.DataControls.ListView.Commands;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using AlarmCriticality = Bratero.CybeDor.Azure.Core.Library.Base.Alarms.AlarmCriticality;
using Facility = Bratero.EnvisionApps.ControllerApp.Models.Facility;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class AlarmsCustomersListPageViewModel : ViewModelBase, INavigationAware
    {
        #region Attributes

        /// <summary>
        /// Backing field for Alarms, the filtered and sorted list bound to the alarms tab; it is
        /// replaced with a new collection on each rebuild rather than edited in place.
        /// </summary>
        private ObservableCollection<Alarm> mAlarms;
        private ObservableCollection<Facility> mFacilities;
        /// <summary>
        /// Unfiltered alarm source taken from mAlarmsViewModel.GetAlarms();
        /// AlarmsByToggleFilterSort always starts from this copy, and a null value makes
        /// AlarmsFavoritesToggled clear the visible list instead.
        /// </summary>
        private ObservableCollection<Alarm> mDefaultAlarms;
        /// <summary>
        /// Unfiltered facility source taken from mFacilityViewModel.GetFacilities(); search and
        /// favorite rebuilds read from it, and UpdateFavoriteStatus updates its matching entry so a
        /// later rebuild keeps the new favorite state.
        /// </summary>
        private ObservableCollection<Facility> mDefaultFacilities;
        /// <summary>
        /// Holds at most one DelegateFilterDescriptor, which keeps only favorite facilities;
        /// CustomersFavoritesToggled adds it when the collection is empty and clears it when the
        /// favorites toggle is off.
        /// </summary>
        private ObservableCollection<FilterDescriptorBase> mFilterDescriptors;
        /// <summary>
        /// Scratch list refilled on each alarm rebuild with the alarms whose criticality is
        /// currently enabled, before the favorite filter and sort are applied.
        /// </summary>
        private List<Alarm> mAlarmsFilter;
        private IEventAggregator mEventAggregator;
        private IAlarmsViewModel mAlarmsViewModel;
        private IUserProfileViewModel mUserProfileViewModel;
        /// <summary>
        /// Loading flags start false; IsLoadingAlarms also decides HasActiveAlarms while a load is
        /// in progress.
        /// </summary>
        private bool mLoadingAlarms = false;
        private bool mLoadingCustomer = false;
        private bool mIsAlarmsFavoritesToggled;
        private bool mIsCustomersFavoritesToggled;
        private bool mIsRefreshingAlarms = false;
        private bool mIsRefreshingCustomers = false;
        private bool mShowHideCustomerSearch;
        private string mSearchCustomerText;
        private string mLoadingCustomersOrSites;
        /// <summary>
        /// Snooze durations are in hours; the diagnostics sent with a snooze turn them into
        /// seconds, for example 2 becomes 7200.
        /// </summary>
        private const int SNOOZE_ALARM_1_HOUR = 1;
        private const int SNOOZE_ALARM_2_HOUR = 2;
        private const int SNOOZE_ALARM_5_HOUR = 5;
        private string mSortingIcon;
        private string mFilterIcon;
        private string mCustomerOrSite;
        /// <summary>
        /// The facilities view model is shared state: OnNavigatedTo, search, refresh and the sites
        /// tab all read its list, and search merges new results into it.
        /// </summary>
        public IFacilitiesViewModel mFacilityViewModel;
        public IControllersViewModel mControllersViewModel;
        /// <summary>
        /// Stays true except for a site user with exactly one facility, where OnNavigatedTo hides
        /// the customers or sites list.
        /// </summary>
        private bool mIsCustomerOrSitesViewVisible = true;
        /// <summary>
        /// Stays true until OnNavigatedTo finds a site user with no facilities at all.
        /// </summary>
        private bool mHasSiteAlignments = true;

        #endregion

        #region Properties

        /// <summary>
        /// Filled in OnNavigatedTo only for a site user with exactly one facility;
        /// OnCustomersOrSitesTab reads it in that same one-facility case to choose between the
        /// technologies page and the controllers page.
        /// </summary>
        public ObservableCollection<ControllerTechnology> Technologies { get; set; }
        /// <summary>
        /// Set from the view; its header text, compared with AppResources.txtAlarms, decides
        /// whether the alarms or the customers filter and sort pages open.
        /// </summary>
        public TabViewItem SelectedTabViewItem { get; set; }
        public DelegateCommand ShowFilterOptionsPageCommand { get; }
        public DelegateCommand ShowSortOptionsPageCommand { get; }
        public DelegateCommand<string> OnHeaderIconClickedCommand { get; }
        public DelegateCommand<object> RefreshAlarmsCommand { get; }
        public System.Windows.Input.ICommand OnAlarmSelectedCommand { get; set; }
        public System.Windows.Input.ICommand OnCustomerSelectedCommand { get; set; }
        public DelegateCommand<object> RefreshCustomersCommand { get; }
        public DelegateCommand AlarmsFavoritesToggledCommand { get; }
        public DelegateCommand<Facility> CustomersFavoritesToggledCommand { get; }
        public DelegateCommand<Alarm> SnoozeOneHourAlarmCommand { get; }
        public DelegateCommand<Alarm> SnoozeTwoHoursAlarmCommand { get; }
        public DelegateCommand<Alarm> SnoozeFiveHoursAlarmCommand { get; }
        public DelegateCommand<Facility> UpdateFavoriteStatusCommand { get; }
        public DelegateCommand SearchCustomerCommand { get; }
        public DelegateCommand<object> OnCustomersOrSitesTabCommand { get; }

        /// <summary>
        /// Assigning a new collection raises change notification, while the customer rebuild edits
        /// the existing collection in place.
        /// </summary>
        public ObservableCollection<FilterDescriptorBase> FilterDescriptors
        {
            get
            {
                return mFilterDescriptors;
            }
            set
            {
                mFilterDescriptors = value;
                RaisePropertyChanged("FilterDescriptors");
            }
        }

        /// <summary>
        /// Replacing the collection also raises HasActiveAlarms, because that value is derived from
        /// the alarm count.
        /// </summary>
        public ObservableCollection<Alarm> Alarms
        {
            get
            {
                return mAlarms;
            }
            set
            {
                mAlarms = value;
                RaisePropertyChanged("Alarms");
                RaisePropertyChanged("HasActiveAlarms");
            }
        }

        public ObservableCollection<Facility> Facilities
        {
            get
            {
                return mFacilities;
            }
            set
            {
                mFacilities = value;
                RaisePropertyChanged("Facilities");
            }
        }

        /// <summary>
        /// HasActiveAlarms is re-raised only when loading ends, because while loading it is fixed
        /// at true and its value cannot change.
        /// </summary>
        public bool IsLoadingAlarms
        {
            get
            {
                return mLoadingAlarms;
            }
            set
            {
                mLoadingAlarms = value;
                if (!mLoadingAlarms)
                {
                    RaisePropertyChanged("HasActiveAlarms");
                }
                RaisePropertyChanged("IsLoadingAlarms");
            }
        }

        public bool IsRefreshingAlarms
        {
            get
            {
                return mIsRefreshingAlarms;
            }
            set
            {
                mIsRefreshingAlarms = value;
                RaisePropertyChanged("IsRefreshingAlarms");
            }
        }

        public bool IsLoadingCustomer
        {
            get
            {
                return mLoadingCustomer;
            }
            set
            {
                mLoadingCustomer = value;
                RaisePropertyChanged("IsLoadingCustomer");
            }
        }

        public bool IsRefreshingCustomers
        {
            get
            {
                return mIsRefreshingCustomers;
            }
            set
            {
                mIsRefreshingCustomers = value;
                RaisePropertyChanged("IsRefreshingCustomers");
            }
        }

        public bool IsAlarmsFavoritesToggled
        {
            get
            {
                return mIsAlarmsFavoritesToggled;
            }
            set
            {
                mIsAlarmsFavoritesToggled = value;
                RaisePropertyChanged("IsAlarmsFavoritesToggled");
            }
        }

        public bool IsCustomersFavoritesToggled
        {
            get
            {
                return mIsCustomersFavoritesToggled;
            }
            set
            {
                mIsCustomersFavoritesToggled = value;
                RaisePropertyChanged("IsCustomersFavoritesToggled");
            }
        }

        public string SortingIcon
        {
            get
            {
                return mSortingIcon;
            }
            set
            {
                mSortingIcon = value;
                RaisePropertyChanged("SortingIcon");
            }
        }

        public string FilterIcon
        {
            get
            {
                return mFilterIcon;
            }
            set
            {
                mFilterIcon = value;
                RaisePropertyChanged("FilterIcon");
            }
        }

        /// <summary>
        /// Returns true while alarms are loading so an empty-state view does not flash mid-load;
        /// otherwise true only when at least one alarm is listed, so zero alarms with loading off
        /// gives false.
        /// </summary>
        public bool HasActiveAlarms
        {
            get
            {
                if (IsLoadingAlarms)
                {
                    return true;
                }
                return Alarms != null && Alarms.Count() > 0;
            }
        }

        /// <summary>
        /// Set at the end of each OnNavigatedTo: true for FieldOps and NAMOps users, false for
        /// every other user type.
        /// </summary>
        public bool ShowHideCustomerSearch
        {
            get
            {
                return mShowHideCustomerSearch;
            }
            set
            {
                mShowHideCustomerSearch = value;
                RaisePropertyChanged("ShowHideCustomerSearch");
            }
        }

        /// <summary>
        /// Must not be null: SearchCustomer and CustomersFavoritesToggled call Trim on it directly,
        /// and OnNavigatedTo resets it to an empty string on each arrival.
        /// </summary>
        public string SearchCustomerText
        {
            get
            {
                return mSearchCustomerText;
            }
            set
            {
                mSearchCustomerText = value;
                RaisePropertyChanged("SearchCustomerText");
            }
        }

        public string CustomerOrSiteName
        {
            get
            {
                return mCustomerOrSite;
            }
            set
            {
                mCustomerOrSite = value;
                RaisePropertyChanged("CustomerOrSiteName");
            }
        }

        /// <summary>
        /// Text shown while the customer or site list loads; OnNavigatedTo picks the sites or
        /// customers wording by user type.
        /// </summary>
        public string LoadingCustomersOrSites
        {
            get
            {
                return mLoadingCustomersOrSites;
            }
            set
            {
                mLoadingCustomersOrSites = value;
                RaisePropertyChanged("LoadingCustomersOrSites");
            }
        }

        public bool IsCustomerOrSitesViewVisible
        {
            get
            {
                return mIsCustomerOrSitesViewVisible;
            }
            set
            {
                mIsCustomerOrSitesViewVisible = value;
                RaisePropertyChanged("IsCustomerOrSitesViewVisible");
            }
        }

        public bool HasSiteAlignments
        {
            get
            {
                return mHasSiteAlignments;
            }
            set
            {
                mHasSiteAlignments = value;
                RaisePropertyChanged("HasSiteAlignments");
            }
        }

        #endregion

        #region Main Methods

        /// <summary>
        /// Stores the injected view models, wires every command, then seeds default icons and empty
        /// collections so bindings never see null lists.
        /// </summary>
        public AlarmsCustomersListPageViewModel(INavigationService navigationService
                                                , IEventAggregator eventAggregatorInstance
                                                , IFacilitiesViewModel facilityViewModelInstance
                                                , IAlarmsViewModel alarmsViewModelInstance
                                                , IUserProfileViewModel userProfileViewModel
                                                , IControllersViewModel controllersViewModel
                                                , ICustomNavigationHelper customNavigationHelper
                                                )
                                                : base(navigationService, customNavigationHelper, "Alarms Customers List screen")
        {
            mFacilityViewModel = facilityViewModelInstance;
            mAlarmsViewModel = alarmsViewModelInstance;
            mEventAggregator = eventAggregatorInstance;
            mUserProfileViewModel = userProfileViewModel;
            mControllersViewModel = controllersViewModel;
            Title = "Alarms Customers List";

            // The refresh event runs both refreshes with a null parameter, the path that shows the
            // loading indicators; the lambda reads the commands only when the event fires, after
            // they are assigned below.
            mEventAggregator.GetEvent<App.RefreshAlarmsCustomersListEvent>().Subscribe(() =>
            {
                RefreshAlarmsCommand.Execute(null);
                RefreshCustomersCommand.Execute(null);
            });
            OnHeaderIconClickedCommand = new DelegateCommand<string>((path) =>
            {
                NavigateTo(path);
            });
            ShowFilterOptionsPageCommand = new DelegateCommand(ShowFilterOptionsPage);
            ShowSortOptionsPageCommand = new DelegateCommand(ShowSortOptionsPage);
            // Each refresh command takes either null for a programmatic refresh or the RadListView
            // from pull-to-refresh, whose refresh indicator is ended once data is reloaded.
            RefreshAlarmsCommand = new DelegateCommand<object>(async list => await RefreshAlarmsData(list));
            RefreshCustomersCommand = new DelegateCommand<object>(async list => await RefreshCustomersData(list));
            // Taps arrive as ItemTapCommandContext from the list control, so these use
            // Xamarin.Forms Command with that type and check the item's type before use.
            OnAlarmSelectedCommand = new Command<ItemTapCommandContext>(OnAlarmSelected);
            OnCustomerSelectedCommand = new Command<ItemTapCommandContext>(OnCustomerSelected);
            OnCustomersOrSitesTabCommand = new DelegateCommand<object>((itemTapped) => { OnCustomersOrSitesTab(itemTapped); });
            AlarmsFavoritesToggledCommand = new DelegateCommand(AlarmsFavoritesToggled);
            // The tapped facility is ignored; the command only rebuilds the customer list from the
            // current toggle and search state.
            CustomersFavoritesToggledCommand = new DelegateCommand<Facility>((Facility favoriteItem) => { CustomersFavoritesToggled(); });
            // All three snooze commands share one method and differ only in the hour count they
            // pass.
            SnoozeOneHourAlarmCommand = new DelegateCommand<Alarm>((Alarm swipedItem) =>
            {
                SnoozeHourAlarmByHours(swipedItem, SNOOZE_ALARM_1_HOUR);
            });

            SnoozeTwoHoursAlarmCommand = new DelegateCommand<Alarm>((Alarm swipedItem) =>
            {
                SnoozeHourAlarmByHours(swipedItem, SNOOZE_ALARM_2_HOUR);
            });

            SnoozeFiveHoursAlarmCommand = new DelegateCommand<Alarm>((Alarm swipedItem) =>
            {
                SnoozeHourAlarmByHours(swipedItem, SNOOZE_ALARM_5_HOUR);
            });
            UpdateFavoriteStatusCommand = new DelegateCommand<Facility>((Facility favoriteItem) => { UpdateFavoriteStatus(favoriteItem); });
            SearchCustomerCommand = new DelegateCommand(SearchCustomer);

            // Both icons start at their default resource images; AlarmsByToggleFilterSort later
            // swaps them for the gray image when a filter or sort is active.
            SortingIcon = Application.Current.Resources["imgSort"].ToString();
            FilterIcon = Application.Current.Resources["imgFilter"].ToString();
            Alarms = new ObservableCollection<Alarm>();
            Facilities = new ObservableCollection<Facility>();
            // The backing field is set directly, so no property change is raised for the filter
            // descriptors during construction.
            mFilterDescriptors = new ObservableCollection<FilterDescriptorBase>();
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Sets the page's header text and visibility from the signed-in user, then either reloads
        /// alarms and customers from the web API or rebuilds both lists from the view models'
        /// cached data, and finally sets search visibility.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            App.Instance.CurrentPage = Title;
            // Clearing the search text here keeps the later Trim calls on a non-null string and
            // starts each visit with no search filter.
            SearchCustomerText = string.Empty;
            App.EnableNotificationTimer = true;

            // Show/Hide toggle any time we navigate to this page
            if (App.WebUser != null)
            {
                // Site users get site-based wording, and what they see depends on how many
                // facilities they are aligned to: zero, more than one, or exactly one.
                if (App.WebUser.UserType == CybeDor.Azure.Core.Library.Base.Core.Community.UserType.SiteUser)
                {
                    if (mFacilityViewModel.GetFacilities() != null)
                    {
                        int intFacilities = mFacilityViewModel.GetFacilities().Count;
                        // Zero facilities: the header still reads Sites, and HasSiteAlignments
                        // switches the view to its no-alignment state.
                        if (intFacilities == 0)
                        {
                            // No site alignments for this user
                            CustomerOrSiteName = AppResources.txtAlarmsSitesLandingPage_Sites;
                            HasSiteAlignments = false;
                        }
                        else if (intFacilities > 1)
                        {
                            // More than one facility: the list stays visible with site wording.
                            LoadingCustomersOrSites = AppResources.txtAlarmsSitesLandingPage_LoadingSites;
                            CustomerOrSiteName = AppResources.txtAlarmsSitesLandingPage_Sites;
                        }
                        else
                        {
                            // Get controller technologies by facility id
                            Technologies = mControllersViewModel.GetControllerTechnologiesByFacilityId(mFacilityViewModel.GetFacilities().FirstOrDefault().Id);

                            // Only a count above one shows the programs label; for example 2
                            // technologies gives Programs, while 0 or 1 falls through to the
                            // Controllers label.
                            if (Technologies.Count != 0 && Technologies.Count > 1)
                            {
                                CustomerOrSiteName = AppResources.txtAlarmsProgramsLandingPage_Programs;

                            }
                            else
                            {
                                // skipping Tech and Controller Type
                                // Default Controller
                                CustomerOrSiteName = AppResources.txtAlarmsControllersLandingPage_Controllers;
                            }

                            // Customers and Sites not visible for 1 facility of controller
                            IsCustomerOrSitesViewVisible = false;
                           
                        }
                    }
                }
                else
                {
                    // Every other user type sees customer wording.
                    LoadingCustomersOrSites = AppResources.txtLoadingCustomers;
                    CustomerOrSiteName = AppResources.txtCustomers;

                    if (App.WebUser.UserType == CybeDor.Azure.Core.Library.Base.Core.Community.UserType.FieldOps || App.WebUser.UserType == CybeDor.Azure.Core.Library.Base.Core.Community.UserType.NAMOps)
                    {
                        // FieldOps and NAMOps users start with the customers favorites toggle on.
                        IsCustomersFavoritesToggled = true;
                    }
                }
            }

            // Check if alarm or notification status is updated
            if (App.RefreshAlarmsAndCustomers)
            {
                //Execute refresh Alarm Command
                RefreshAlarmsCommand.Execute(null);
                // The flag is cleared right after the alarm refresh is started, so a later arrival
                // does not refetch unless the flag is set again.
                App.RefreshAlarmsAndCustomers = false;
            }

            if (App.IsAlarmsCustomersListPage)
            {
                // On the list page both lists are fetched from the web API with the loading
                // indicators shown, because the parameter is null.
                RefreshAlarmsCommand.Execute(null);
                RefreshCustomersCommand.Execute(null);
            }
            else
            {
                // Otherwise the lists are rebuilt from the view models' cached data; only the
                // notification count goes to the web API.
                mDefaultAlarms = mAlarmsViewModel.GetAlarms();
                IsLoadingAlarms = false;
                AlarmsFavoritesToggled();
                RefreshNotificationsCount();
                mDefaultFacilities = mFacilityViewModel.GetFacilities();
                IsLoadingCustomer = false;
                CustomersFavoritesToggled();
            }

            if (App.WebUser.UserType == CybeDor.Azure.Core.Library.Base.Core.Community.UserType.FieldOps ||
                App.WebUser.UserType == CybeDor.Azure.Core.Library.Base.Core.Community.UserType.NAMOps)
            {
                ShowHideCustomerSearch = true;
            }
            else
            {
                ShowHideCustomerSearch = false;
            }
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
        }

        /// <summary>
        /// Runs the base teardown before touching the event aggregator.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            mEventAggregator.GetEvent<App.RefreshAlarmsCustomersListEvent>().Unsubscribe(() => { });
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Search customer.
        /// </summary>
        async void SearchCustomer()
        {
            // A non-empty search queries the web API; an empty one with favorites on rebuilds the
            // favorites list; an empty one without favorites clears the visible list.
            if (!string.IsNullOrWhiteSpace(SearchCustomerText.Trim()))
            {
                if (await App.IsDataConnected())
                {
                    // The helper runs this delegate; the API result is awaited with Result, and
                    // the collection work is posted to the main thread.
                    await AlarmsServiceClientHelper.PerformActionAsync(() =>
                    {
                        IsLoadingCustomer = true;
                        IList<ControllerFacility> facilities = App.WebApi.GetFacilities(SearchCustomerText).Result;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            if (facilities != null)
                            {
                                // New results are merged into the shared facility view model, and
                                // the local copy is then re-read so it includes them.
                                mFacilityViewModel.AddFacilities(facilities);
                            }
                            mDefaultFacilities = mFacilityViewModel.GetFacilities();

                            // For FieldOps and NAMOps users a search result replaces the favorites
                            // view, so the favorites toggle is switched off.
                            if (App.WebUser.UserType == CybeDor.Azure.Core.Library.Base.Core.Community.UserType.FieldOps ||
                             App.WebUser.UserType == CybeDor.Azure.Core.Library.Base.Core.Community.UserType.NAMOps)
                            {
                                if (IsCustomersFavoritesToggled)
                                {
                                    IsCustomersFavoritesToggled = false;
                                }
                            }
                            // Matching is a case-insensitive substring test on DisplayText or
                            // SoldTo, skipping empty fields; for example the text "plant" matches
                            // a DisplayText of "North PLANT".
                            Facilities = new ObservableCollection<Facility>(mDefaultFacilities.Where(x =>
                            (!string.IsNullOrEmpty(x.DisplayText) && x.DisplayText.ToLowerInvariant().Contains(SearchCustomerText.ToLowerInvariant())) ||
                            (!string.IsNullOrEmpty(x.SoldTo) && x.SoldTo.ToLowerInvariant().Contains(SearchCustomerText.ToLowerInvariant()))));
                        });
                        // Returning true tells the helper the action finished; the error callback
                        // resets the loading flag and shows the generic failure toast.
                        IsLoadingCustomer = false;
                        return true;
                    }
                    , ex => { IsLoadingCustomer = false; ShowToastMessage(AppResources.txtFailureMessage); }
                    , new ServiceDiagnostics { ServiceName = "GetFacilities", ServiceDetails = new Dictionary<string, string> { { "NUM_DAYS_OF_FACILITY", AppSettingsManager.Settings["NUM_DAYS_OF_FACILITY"] }, { "searchTerm", SearchCustomerText } } });
                }
                else
                {
                    App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
                }
            }
            else if (IsCustomersFavoritesToggled)
            {
                CustomersFavoritesToggled();
            }
            else
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    Facilities?.Clear();
                });
            }
        }

        /// <summary>
        /// Refresh notifications count.
        /// </summary>
        public async void RefreshNotificationsCount()
        {
            // Both a data connection and an authenticated API session are needed; otherwise the
            // no-internet alert is shown.
            if (await App.IsDataConnected() && App.WebApi.IsAuthenticated)
            {
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    NotificationsCount = App.WebApi.GetNotificationsCount().Result;
                    if (Device.RuntimePlatform.Equals("Android"))
                    {
                        // True when the count is null or zero.
                        if (!NotificationsCount.HasValue || (NotificationsCount.HasValue && NotificationsCount.Value == 0))
                        {
                            DependencyService.Get<INotificationsManager>().ClearPushNotifications();
                        }
                    }
                    if (Device.RuntimePlatform.Equals("iOS"))
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // A null or zero count resets the badge, so the badge is only ever set
                            // to a positive number.
                            if (NotificationsCount.HasValue && NotificationsCount.Value != 0)
                            {
                                DependencyService.Get<INotificationsManager>().SetAppIconBadgeCount(NotificationsCount.Value);
                            }
                            else
                            {
                                DependencyService.Get<INotificationsManager>().ResetAppBadge();
                            }
                        });
                    }
                    return true;
                }, ex =>
                {
                    IsLoading = false;
                    ShowToastMessage(AppResources.txtFailureMessage);
                }, new ServiceDiagnostics { ServiceName = "GetNotificationsCount" });
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }
        }

        /// <summary>
        /// Called when customers or sites tab is pressed.
        /// If the site user has a single facility, navigates to its
        /// technologies, or directly to its controllers when only one technology exists.
        /// </summary>
        /// <param name="obj">Tapped item.</param>
        private void OnCustomersOrSitesTab(object obj)
        {
            if (App.WebUser != null)
            {
                // A null tapped item or a user who is not a site user does nothing.
                if (App.WebUser.UserType == CybeDor.Azure.Core.Library.Base.Core.Community.UserType.SiteUser && obj != null)
                {
                    ObservableCollection<Facility> facilityCurrent = mFacilityViewModel.GetFacilities();
                    // Only the single-facility case navigates from here; with several facilities
                    // the user picks one from the list instead.
                    if (facilityCurrent != null && facilityCurrent.Count() == 1)
                    {
                        // Parameters are cleared first so values left over from an earlier
                        // selection are not passed on.
                        ClearNavigationParameters();
                        Facility facility = facilityCurrent.FirstOrDefault();
                        SetNavigationParameter("FacilityId", facility.Id);
                        SetNavigationParameter("FacilityDisplayText", facility.DisplayText);
                        AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Facility", facility.Id);
                        // Navigate to controller technologies list
                        if (Technologies.Count != 0)
                        {
                            if (Technologies.Count > 1)
                            {
                                // Minimum 2 technologies required to navigate to technology page
                                NavigateTo("TechnologiesListPage");
                            }
                            else
                            {
                                // Use the single technology and navigate to controller list page.
                                SetNavigationParameter("ControllerTechId", Technologies.FirstOrDefault().TechnologyId);
                                SetNavigationParameter("ControllerTechnologyName", Technologies.FirstOrDefault().TechnologyName);
                                // Sets the app-wide flag for a customer with one program before
                                // opening the controllers list for that technology.
                                App.IsCustomerHaveOneProgram = true;
                                NavigateTo("ControllersListPage");
                            }

                        }
                        else
                        {
                            // A facility with no technologies has nothing to open, so only a toast
                            // is shown.
                            ShowToastMessage("No controllers assigned.");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Snooze hour alarm by hours.
        /// </summary>
        /// <param name="swipedItem">Swiped item.</param>
        /// <param name="hoursToSnooze">Hours to snooze.</param>
        async void SnoozeHourAlarmByHours(Alarm swipedItem, int hoursToSnooze)
        {
            // Snoozes the swiped alarm's controller for the given hours through the web API and,
            // on success, marks every cached alarm of that controller as snoozed and rebuilds the
            // visible list.
            if (await App.IsDataConnected())
            {
                // The timestamp is taken once, so the API call and the diagnostics share it; with
                // 5 hours, durationInSeconds is 18000 and snoozeExpireTime is this time plus 5
                // hours.
                DateTime createdOn = DateTime.Now;
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    if (swipedItem != null)
                    {
                        // Only SAC controllers can be snoozed here; any other alarm gets an alert
                        // and no API call.
                        if (swipedItem.IsSacController)
                        {
                            bool? isUpdated = App.WebApi.SnoozeAlarmByControllerId(swipedItem.AlarmID, (int)App.WebUser.UserId
                                , swipedItem.ControllerId, hoursToSnooze, createdOn).Result;
                            // A null or false reply leaves every local alarm unchanged.
                            if (isUpdated != null && isUpdated.Value)
                            {
                                swipedItem.IsSnooze = true;
                                // IsSnooze was just set to true, so this always picks the gray
                                // snooze image.
                                swipedItem.SnoozeImageSource = swipedItem.IsSnooze ? Application.Current.Resources["imgSnoozeGray"].ToString()
                                    : Application.Current.Resources["imgFavoriteWhite"].ToString();

                                mDefaultAlarms.FirstOrDefault(a => a == swipedItem).IsSnooze = true;
                                mDefaultAlarms.FirstOrDefault(a => a == swipedItem).SnoozeImageSource = Application.Current.Resources["imgSnoozeGray"].ToString();
                                // The snooze is per controller, so every cached alarm with the
                                // same ControllerId is marked, not just the swiped one.
                                mDefaultAlarms = new ObservableCollection<Alarm>(mDefaultAlarms.Select(a =>
                                {
                                    if (a.ControllerId == swipedItem.ControllerId)
                                    {
                                        a.IsSnooze = true;
                                        a.SnoozeImageSource = Application.Current.Resources["imgSnoozeGray"].ToString();
                                    }
                                    return a;
                                }));
                                // The visible list is rebuilt from the updated copy so the snoozed
                                // state shows without a refetch.
                                AlarmsFavoritesToggled();
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    ShowToastMessage(string.Format(AppResources.txtAlarmSnoozeMessage, hoursToSnooze));
                                });
                            }
                        }
                        else
                        {
                            App.Instance.DisplayAlert(AppResources.txtNonSacController, AppResources.txtOk);
                        }
                    }
                    return true;
                }, ex =>
                {
                    IsLoading = false;
                    ShowToastMessage(AppResources.txtFailureMessage);
                }, new ServiceDiagnostics { ServiceName = "UpdateAlarmSnoozeDetails", ServiceDetails = new Dictionary<string, string> { { "alarmId", swipedItem.AlarmID.ToString() }, { "userId", App.WebUser.UserId.ToString() }, { "controllerId", swipedItem.ControllerId.ToString() }
                    ,{"durationInSeconds", (hoursToSnooze*60*60).ToString()}, { "snoozeExpireTime", createdOn.AddHours(hoursToSnooze).ToString()}, { "createdOn", createdOn.ToString() } } });
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }
        }

        /// <summary>
        /// Refreshes the customers.
        /// </summary>
        private async Task RefreshCustomersData(object obj)
        {
            if (App.WebUser != null)
            {
                if (obj == null)
                {
                    IsLoadingCustomer = true;
                    await PopulateFacilities();
                    IsLoadingCustomer = false;
                }
                else
                {
                    await PopulateFacilities();
                    if (obj != null)
                    {
                        (obj as RadListView)?.EndRefresh(false);
                    }
                    IsLoadingCustomer = false;
                }
            }
        }

        /// <summary>
        /// Refreshes the alarms.
        /// </summary>
        private async Task RefreshAlarmsData(object obj)
        {
            if (App.WebUser != null)
            {
                if (obj == null)
                {
                    IsLoadingAlarms = true;
                    RefreshNotificationsCount();
                    await PopulateAlarms();
                    IsLoadingAlarms = false;
                }
                else
                {
                    await PopulateAlarms();
                    if (obj != null)
                    {
                        (obj as RadListView)?.EndRefresh(false);
                    }
                }
            }
        }

        /// <summary>
        /// Any tab whose header is not the alarms text opens the customers filter page; nothing
        /// opens until the view has set a selected tab.
        /// </summary>
        private void ShowFilterOptionsPage()
        {
            if (SelectedTabViewItem != null)
            {
                string tabSelected = SelectedTabViewItem.Header.Text;
                ClearNavigationParameters();
                if (tabSelected == AppResources.txtAlarms)
                {
                    NavigateTo("AlarmsFilterOptionsPage");
                }
                else
                {
                    NavigateTo("CustomersFilterOptionsPage");
                }
            }
        }

        /// <summary>
        /// Nothing opens while the alarms list is empty, whichever tab is selected; otherwise the
        /// header text chooses the alarms or customers sort page.
        /// </summary>
        private void ShowSortOptionsPage()
        {
            if (SelectedTabViewItem != null)
            {
                ClearNavigationParameters();
                string tabSelected = SelectedTabViewItem.Header.Text;
                if (Alarms != null && Alarms.Count() > 0)
                {
                    if (tabSelected == AppResources.txtAlarms)
                    {
                        NavigateTo("AlarmsSortOptionsPage");
                    }
                    else
                    {
                        NavigateTo("CustomersSortOptionsPage");
                    }
                }
            }
        }

        /// <summary>
        /// Populates the alarms.
        /// </summary>
        private async Task PopulateAlarms()
        {
            if (await App.IsDataConnected())
            {
                IList<AlarmCollection> alarms = null;
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    alarms = App.WebApi.GetActiveAlarmsAndFacilities().Result;
                    mAlarmsViewModel.ResetAndAddNewAlarms(alarms);
                    mDefaultAlarms = mAlarmsViewModel.GetAlarms();
                    AlarmsFavoritesToggled();
                    return true;
                }, ex =>
                {
                    // On failure the exception is only logged, so the previous alarm list stays on
                    // screen.
                    AlarmsServiceClientHelper.LogExceptions(ex, "Exception while fetching active alarms and facilities on reload");
                }, new ServiceDiagnostics { ServiceName = "GetActiveAlarmsAndFacilities", ServiceDetails = new Dictionary<string, string> { { "NUM_DAYS_OF_ACTIVE_ALARMS", AppSettingsManager.Settings["NUM_DAYS_OF_ACTIVE_ALARMS"] } } });
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }
        }

        /// <summary>
        /// Populates the facilities.
        /// </summary>
        private async Task PopulateFacilities()
        {
            if (await App.IsDataConnected() && App.WebApi.IsAuthenticated)
            {
                try
                {
                    await App.Instance.PopulateFacilitiesList(mUserProfileViewModel, mFacilityViewModel);
                    if (mFacilityViewModel != null)
                    {

                        if (App.WebUser != null)
                        {
                            if (App.WebUser.UserType == CybeDor.Azure.Core.Library.Base.Core.Community.UserType.FieldOps ||
                            App.WebUser.UserType == CybeDor.Azure.Core.Library.Base.Core.Community.UserType.NAMOps)
                            {
                                // Reruns the current search for FieldOps and NAMOps users; it is
                                // an async void call that is not awaited, so the lines below run
                                // while it may still be fetching.
                                SearchCustomer();
                            }
                        }
                        mDefaultFacilities = mFacilityViewModel.GetFacilities();
                        CustomersFavoritesToggled();
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged with the generic failure text and not rethrown, so the
                    // refresh command still completes.
                    IsRefreshingAlarms = false;
                    AlarmsServiceClientHelper.LogExceptions(ex, AppResources.txtFailureMessage);
                }
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }
        }

        /// <summary>
        /// Called when alarm is selected.
        /// </summary>
        /// <param name="context">Context.</param>
        private void OnAlarmSelected(ItemTapCommandContext context)
        {
            // Ignores taps on anything that is not an Alarm, including a null context.
            var item = context?.Item;
            if (item != null && item is Alarm)
            {
                Alarm alarm = item as Alarm;
                // The alarm details page reads these keys, so the parameter set is cleared and
                // rebuilt in full for each tap.
                ClearNavigationParameters();
                SetNavigationParameter("AlarmId", alarm.AlarmID);
                SetNavigationParameter("FacilityId", alarm.FacilityID);
                SetNavigationParameter("FacilityDisplayText", alarm.CustomerName);
                SetNavigationParameter("ControllerNameSerialNumber", alarm.ControllerNameSerialNumber);
                SetNavigationParameter("ControllerTechId", alarm.ConTechID);
                SetNavigationParameter("ControllerSerialNumber", alarm.ControllerSerialNumber);
                SetNavigationParameter("ControllerId", alarm.ControllerId);
                SetNavigationParameter("IsSacController", alarm.IsSacController);
                SetNavigationParameter("IsNextGenController", alarm.IsControllerNextGen);
                SetNavigationParameter("ControllerTimeZoneName", alarm.ControllerTimeZoneName);
                SetNavigationParameter("ControllerPlatform", alarm.ControllerPlatform);
                // Clears the app-wide data parameter before opening the details page.
                App.ParameterIdForData = null;
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Facility", alarm.FacilityID);
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Alarm", alarm.AlarmID);
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Controller", alarm.ControllerId);
                NavigateTo("AlarmDetailsPage");
            }
        }

        /// <summary>
        /// Called when customer is selected.
        /// </summary>
        /// <param name="context">Context.</param>
        private void OnCustomerSelected(ItemTapCommandContext context)
        {
            var item = context?.Item;
            // Ignores taps on anything that is not a Facility.
            if (item != null && item is Facility)
            {
                Facility facility = item as Facility;
                ClearNavigationParameters();
                SetNavigationParameter("FacilityId", facility.Id);
                SetNavigationParameter("FacilityDisplayText", facility.DisplayText);
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Facility", facility.Id);
                // A selected customer always opens the technologies list, whatever its technology
                // count.
                NavigateTo("TechnologiesListPage");
            }
        }

        /// <summary>
        /// Setup alarm favorites is toggled.
        /// </summary>
        private void AlarmsFavoritesToggled()
        {
            // With no cached alarms the visible list is cleared, and HasActiveAlarms is raised by
            // hand because Clear does not go through the Alarms setter.
            if (mDefaultAlarms != null)
            {
                AlarmsByToggleFilterSort();
            }
            else
            {
                Alarms?.Clear();
                RaisePropertyChanged("HasActiveAlarms");
            }
        }

        /// <summary>
        /// Setup customer favorites is toggled.
        /// </summary>
        private void CustomersFavoritesToggled()
        {
            if (mDefaultFacilities != null)
            {
                // Ensures exactly one descriptor exists before the cast below, so FirstOrDefault
                // there is never null.
                if (FilterDescriptors.Count == 0)
                {
                    FilterDescriptors.Add(new DelegateFilterDescriptor
                    {
                        Filter = item =>
                        {
                            return ((Facility)item).IsAFavoriteFacility;
                        }
                    });
                }
                // Uses the same case-insensitive DisplayText or SoldTo match as SearchCustomer.
                if (!string.IsNullOrWhiteSpace(SearchCustomerText.Trim()))
                {
                    Facilities = new ObservableCollection<Facility>(mDefaultFacilities.Where(x =>
                    (!string.IsNullOrEmpty(x.DisplayText) && x.DisplayText.ToLowerInvariant().Contains(SearchCustomerText.ToLowerInvariant())) ||
                    (!string.IsNullOrEmpty(x.SoldTo) && x.SoldTo.ToLowerInvariant().Contains(SearchCustomerText.ToLowerInvariant()))));
                }
                else
                {
                    Facilities = new ObservableCollection<Facility>(mDefaultFacilities);
                }

                if (IsCustomersFavoritesToggled)
                {
                    ((DelegateFilterDescriptor)FilterDescriptors.FirstOrDefault()).Filter = item =>
                    {
                        return ((Facility)item).IsAFavoriteFacility;
                    };
                }
                else
                {
                    // Turning favorites off drops the descriptor; the next call adds it again.
                    FilterDescriptors.Clear();
                    if (App.WebUser != null)
                    {
                        if (App.WebUser.UserType == CybeDor.Azure.Core.Library.Base.Core.Community.UserType.FieldOps ||
                                 App.WebUser.UserType == CybeDor.Azure.Core.Library.Base.Core.Community.UserType.NAMOps)
                        {
                            if (string.IsNullOrWhiteSpace(SearchCustomerText.Trim()))
                            {
                                // For example a FieldOps user with favorites off and no search
                                // sees an empty list until they search.
                                Facilities.Clear();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the favorite status.
        /// </summary>
        private async void UpdateFavoriteStatus(Facility favoriteItem)
        {
            if (await App.IsDataConnected())
            {
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    ReportAppDynamicActionMetric("Favorite action");
                    // Sends the opposite of the current state: a favorite facility is sent as NO
                    // and any other as YES; the level type comes from a resource string converted
                    // to an int.
                    bool? isFavarataUpdated = App.WebApi.UpdateFavoriteStatusByFacilityIdUserId((int)App.WebUser.UserId
                         , Convert.ToInt32(AppResources.CustomerFavoriteLevelTypeValue), favoriteItem.Id
                         , favoriteItem.IsAFavoriteFacility ? (byte)Favorite.NO : (byte)Favorite.YES
                         , DateTime.Now).Result;
                    // A null or false reply leaves the local state unchanged and shows no toast.
                    if (isFavarataUpdated != null && isFavarataUpdated.Value)
                    {
                        if (!favoriteItem.IsAFavoriteFacility)
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                favoriteItem.IsAFavoriteFacility = true;
                                favoriteItem.FavoriteImageSource = Application.Current.Resources["imgFavoriteGray"].ToString();
                                // The local copy is updated too, because CustomersFavoritesToggled
                                // rebuilds from it and would otherwise bring back the old state.
                                mDefaultFacilities.FirstOrDefault(a => a.Id == favoriteItem.Id).IsAFavoriteFacility = true;
                                CustomersFavoritesToggled();
                                ShowToastMessage(AppResources.txtAddedFavorites);
                            });
                        }
                        else
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                favoriteItem.IsAFavoriteFacility = false;
                                favoriteItem.FavoriteImageSource = Application.Current.Resources["imgFavoriteWhite"].ToString();
                                mDefaultFacilities.FirstOrDefault(a => a.Id == favoriteItem.Id).IsAFavoriteFacility = false;
                                CustomersFavoritesToggled();
                                ShowToastMessage(AppResources.txtRemoveFavorites);
                            });
                        }
                    }
                    return true;
                }, ex =>
                {
                    IsLoading = false;
                    ShowToastMessage(AppResources.txtFailureMessage);
                }, new ServiceDiagnostics { ServiceName = "UpdateFavoriteStatusByFacilityIdUserId", ServiceDetails = new Dictionary<string, string> { { "userId", App.WebUser.UserId.ToString() }, { "levelType", Convert.ToInt32(AppResources.CustomerFavoriteLevelTypeValue).ToString() } } });
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }
        }

        /// <summary>
        /// Alarms by toggle filter sort.
        /// </summary>
        private void AlarmsByToggleFilterSort()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (mDefaultAlarms != null && mDefaultAlarms.Count > 0)
                {
                    // Loading is set on for the rebuild so HasActiveAlarms stays true; setting it
                    // off again raises HasActiveAlarms with the final count.
                    IsLoadingAlarms = true;
                    mAlarmsFilter = new List<Alarm>();
                    if (App.Instance.ShowSuperCriticalAlarms)
                    {
                        // Alarms are added group by group (super-critical, critical,
                        // non-critical), so with sort id 0 the list stays grouped by criticality
                        // in that order.
                        mAlarmsFilter.AddRange(mDefaultAlarms.Where(x => x.Criticality == AlarmCriticality.SuperCritical));
                    }
                    if (App.Instance.ShowCriticalAlarms)
                    {
                        mAlarmsFilter.AddRange(mDefaultAlarms.Where(x => x.Criticality == AlarmCriticality.Critical));
                    }
                    if (App.Instance.ShowNonCriticalAlarms)
                    {
                        mAlarmsFilter.AddRange(mDefaultAlarms.Where(x => x.Criticality == AlarmCriticality.NonCritical));
                    }
                    Alarms = new ObservableCollection<Alarm>(mAlarmsFilter);
                    if (Alarms != null)
                    {
                        // With the toggle on the comparison keeps only alarms whose IsFavorite is
                        // true.
                        if (IsAlarmsFavoritesToggled)
                        {
                            Alarms = new ObservableCollection<Alarm>(Alarms.Where(a => a.IsFavorite == IsAlarmsFavoritesToggled));
                        }
                        else
                        {
                            Alarms = new ObservableCollection<Alarm>(Alarms);
                        }
                    }
                    // Sort id 1 is newest first, 2 oldest first, 3 customer name A to Z, 4 Z to A,
                    // and 0 keeps the filter order; any other id also keeps that order.
                    if (App.Instance.SelectedAlarmsSortId == 1)
                    {
                        Alarms = new ObservableCollection<Alarm>(Alarms.OrderByDescending(x => x.AlarmDateTime).ToList());
                    }
                    else if (App.Instance.SelectedAlarmsSortId == 2)
                    {
                        Alarms = new ObservableCollection<Alarm>(Alarms.OrderBy(x => x.AlarmDateTime).ToList());
                    }
                    else if (App.Instance.SelectedAlarmsSortId == 3)
                    {
                        Alarms = new ObservableCollection<Alarm>(Alarms.OrderBy(x => x.CustomerName).ToList());
                    }
                    else if (App.Instance.SelectedAlarmsSortId == 4)
                    {
                        Alarms = new ObservableCollection<Alarm>(Alarms.OrderByDescending(x => x.CustomerName).ToList());
                    }
                    else if (App.Instance.SelectedAlarmsSortId == 0)
                    {
                        Alarms = new ObservableCollection<Alarm>(Alarms);
                    }
                    IsLoadingAlarms = false;
                    // The default filter icon shows only when all three criticality levels are
                    // enabled; hiding any one switches it to the gray image.
                    if (App.Instance.ShowSuperCriticalAlarms && App.Instance.ShowCriticalAlarms && App.Instance.ShowNonCriticalAlarms)
                    {
                        FilterIcon = Application.Current.Resources["imgFilter"].ToString();
                    }
                    else
                    {
                        FilterIcon = Application.Current.Resources["imgGraySelect"].ToString();
                    }
                    // The default sort icon shows only for sort id 0; every other id shows the
                    // gray image.
                    if (App.Instance.SelectedAlarmsSortId == 0)
                    {
                        SortingIcon = Application.Current.Resources["imgSort"].ToString();
                    }
                    else
                    {
                        SortingIcon = Application.Current.Resources["imgGraySelect"].ToString();
                    }
                }
                else
                {
                    // An empty or null copy clears the list, and HasActiveAlarms is raised by hand
                    // since Clear does not go through the Alarms setter.
                    Alarms?.Clear();
                    RaisePropertyChanged("HasActiveAlarms");
                }
            });
        }
        #endregion
    }
}
