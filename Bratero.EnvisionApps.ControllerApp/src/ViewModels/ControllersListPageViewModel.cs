/*
 * Backs the page that lists one facility's controllers for one controller technology, with search,
 * a favorites filter and per-controller asset status. OnNavigatedTo reads the facility, technology
 * id and titles from the navigation parameters, then runs RefreshControllersCommand, which awaits
 * PopulateControllers. PopulateControllers fills the injected controller view model, builds the
 * displayed list and, when recommendations are enabled, loads asset data through the
 * recommendations view model. mDefaultControllers keeps the full sorted list, and Controllers is
 * rebuilt from it by search and by asset updates. Row commands pass the tapped controller through
 * SetupPreNavigation before navigating, and favorite changes are sent to the web API and then
 * mirrored into the cached lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Bratero.EnvisionApps.ControllerApp.Models;
using Prism;
using Prism.Commands;
using Prism.Navigation;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;
using AppResources = Bratero.EnvisionApps.ControllerApp.Resources.AppResources;
using System.Collections.Concurrent;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionPlatform.Library.Model.Foundation;
using Bratero.CybeDor.Azure.Core.Library.Entity.Core.Community;
using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;
using Bratero.EnvisionPlatform.Library.Model.OipModels;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Bratero.CybeDor.Azure.Core.Library.Model.Telemetry;
using Microsoft.AppCenter.Analytics;
using ControllerType = Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControllerType;
using ControllerTechnologyType = Bratero.CybeDor.Azure.Core.Library.Base.Telemetry.ControllerTechnologyType;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// Controllers list page view model
    /// </summary>
    public class ControllersListPageViewModel : ViewModelBase, INavigationAware, INavigatedAware
    {
        #region Members

        /// <summary>
        /// Selected Facility id
        /// </summary>
        private int mSelectedFacilityId;

        /// <summary>
        /// Used as keys, together with the facility id, for RefreshPageCondition and
        /// UpdatePageRefreshTime, so the facility-wide asset lookup and the per-serial-number asset
        /// lookup each keep their own refresh timestamp per facility.
        /// </summary>
        private readonly string POPULATE_ASSETS_PARAMETER = "PopulateAssetsParameter";
        private readonly string POPULATE_ASSETS_BY_CONTROLLER_SERIALNUMBER = "PopulateAssestsByControllerSerialNumber";
        private string mFavoriteImage;
        private string mSearchControllerText;
        /// <summary>
        /// Set when a favorite update succeeds; OnNavigatedFrom reads it, resets it and raises
        /// App.RefreshAlarmsAndCustomers so the change is reported once per visit.
        /// </summary>
        private bool isControllerSwipped = false;
        private bool isConfiguratorVisible = false;
        /// <summary>
        /// Records which configurator type OnConfiguratorSelected chose before it navigates.
        /// </summary>
        private ControllerType mControllerType;
        bool mIsAddRecommendationOptionVisible = false;
        bool mIsMeasurementsOptionVisible = false;
        private Facility mSelectedFacility;
        private IList<string> mStatusOptions;
        private bool mIsControllersFavoritesToggled = false;
        bool mIsRecommendationBarVisible = false;
        /// <summary>
        /// Static, so the value behind IsPasswordGeneratorVisible is shared by every instance of
        /// this view model and is reachable without one.
        /// </summary>
        public static bool mIsPasswordGeneratorVisible = false;
        private ObservableCollection<FilterDescriptorBase> mfilterDescriptors;
        private IControllersViewModel mControllerViewModel;
        private IAlarmsViewModel mAlarmsViewModel;
        private IFacilitiesViewModel mFacilitiesViewModel;
        private IUserProfileViewModel mUserProfileViewModel;
        private IRecommendationsViewModel mRecommendationsViewModel;
        /// <summary>
        /// The collection the page shows; search, refresh and asset updates replace it with a new
        /// collection instead of editing it in place.
        /// </summary>
        public ObservableCollection<Controller> mControllers;
        /// <summary>
        /// Full list of the facility's controllers for the current technology, sorted by name; it
        /// is the source for search results, favorite sync and asset colours.
        /// </summary>
        public ObservableCollection<Controller> mDefaultControllers;
        private ObservableCollection<UserEnabledFeatures> mUserEnabledFeatures;
        /// <summary>
        /// Taken from the ControllerTechId navigation parameter; it selects which technology's
        /// cached controller list is used and is cast to int for the configurator checks.
        /// </summary>
        private ControllerTechnologyType mControllerTechId;
        private bool mIsAssetStatusVisible;
        private string mAssetStatus;
        /// <summary>
        /// True for a pull-to-refresh or a picker change; PopulateControllers then keeps the
        /// controllers the view model already holds and refetches asset data even when it is
        /// cached, and it clears the flag once the load succeeds.
        /// </summary>
        private bool mIsPullToRefresh;
        #endregion

        #region Properties

        /// <summary>
        ///  Get/Set Favorites in Toolbar icon
        /// </summary>
        public string FavoriteImage
        {
            get
            {
                return mFavoriteImage;
            }
            set
            {
                // SetProperty returns true only when the value actually changed, so an unchanged
                // icon raises no extra notification.
                if (SetProperty(ref mFavoriteImage, value))
                    RaisePropertyChanged(() => FavoriteImage);
            }
        }

        /// <summary>
        ///  Get/Set asset status visibility
        /// </summary>
        
        public bool IsAssetStatusVisible
        {
            // Turned on by PopulateAssestsByControllerSerialNumber when asset data is found for a
            // controller, and turned off by PopulateControllers when recommendations are not
            // enabled.
            get { return mIsAssetStatusVisible; }
            set
            {
                mIsAssetStatusVisible = value;
                RaisePropertyChanged(() => IsAssetStatusVisible);
            }
        }   

        

        /// <summary>
        ///  Get/Set Plus icon
        /// </summary>
        public bool IsAddRecommendationOptionVisible
        {
            // Set per tapped row in EllipsisMenu from cached asset data, and from
            // App.IsAddRecommendationVisible when recommendations are off.
            get { return mIsAddRecommendationOptionVisible; }
            set
            {
                mIsAddRecommendationOptionVisible = value;
                RaisePropertyChanged(() => IsAddRecommendationOptionVisible);
            }
        }
		/// <summary>
        ///  Get/Set recommendation bar is visible or not
        /// </summary>
        public bool IsRecommendationBarVisible
		{
			get
			{
				return mIsRecommendationBarVisible;
			}
			set
			{
				// Only PopulateControllers sets this, once the facility has at least one asset
				// parameter.
				if (SetProperty(ref mIsRecommendationBarVisible, value))
				RaisePropertyChanged(() => IsRecommendationBarVisible);
			}
		}

        /// <summary>
        ///  Get/Set Measurements icon
        /// </summary>
        public bool IsMeasurementsOptionVisible
        {
            get { return mIsMeasurementsOptionVisible; }
            set
            {
                mIsMeasurementsOptionVisible = value;
                RaisePropertyChanged(() => IsMeasurementsOptionVisible);
            }
        }
        /// <summary>
        ///  Get/Set Password Generator icon
        /// </summary>
        public bool IsPasswordGeneratorVisible
        {
            // Reads and writes the static field, so changing it on one instance changes it for all
            // of them.
            get { return mIsPasswordGeneratorVisible; }
            set
            {
                mIsPasswordGeneratorVisible = value;
                RaisePropertyChanged(() => IsPasswordGeneratorVisible);
            }
        }

        /// <summary>
        /// Get/Set Controllers list
        /// </summary>
        public ObservableCollection<Controller> Controllers
        {
            get
            {
                return mControllers;
            }
            set
            {
                // Notifies on every assignment, so a bound list picks up the replacement
                // collection.
                mControllers = value;
                RaisePropertyChanged(() => Controllers);
            }
        }

        /// <summary>
        /// Get/Set Controllers Favorite List
        /// </summary>
       public bool IsControllersFavoritesToggled
        {
            get
            {
                return mIsControllersFavoritesToggled;
            }
            set
            {
                // Filtering runs only on a real change; this setter raises no property-changed
                // notification itself.
                if (mIsControllersFavoritesToggled != value)
                {
                    mIsControllersFavoritesToggled = value;
                    FilterControllersByFavorite();
                }
            }
        }

        /// <summary>
        /// Gets or sets the filter descriptors.
        /// </summary>
        /// <value>The filter descriptors.</value>
        public ObservableCollection<FilterDescriptorBase> FilterDescriptors
        {
            get
            {
                return mfilterDescriptors;
            }
            set
            {
                // Replaces the collection without notification; the constructor assigns the field
                // directly, so this is non-null unless null is later set here.
                if (mfilterDescriptors != value)
                {
                    mfilterDescriptors = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the  flag to show / hide configurator option
        /// </summary>
        public bool IsConfiguratorVisible
        {
            get
            {
                return isConfiguratorVisible;
            }
            set
            {
                isConfiguratorVisible = value;
                RaisePropertyChanged(() => IsConfiguratorVisible);
            }
        }
        

        /// <summary>
        /// Gets or sets the search controller page text.
        /// </summary>
        public string SearchControllerText
        {
            get
            {
                return mSearchControllerText;
            }
            set
            {
                mSearchControllerText = value;
                RaisePropertyChanged(() => SearchControllerText);                               
            }
        }

        /// <summary>
        /// The four duration labels built by SetPickersValue, in the order that matches the
        /// durations 1, 7, 30 and 60.
        /// </summary>
        public IList<string> StatusOptions
        {
            get
            {
                return mStatusOptions;
            }
            set
            {
                if (SetProperty(ref mStatusOptions, value))
                    RaisePropertyChanged(() => StatusOptions);
            }
        }

        /// <summary>
        /// Label of the chosen asset-status duration, set by the picker handler or at construction
        /// from App.Instance.AssetStatusDuration.
        /// </summary>
        public string AssetStatus
        {
            get { return mAssetStatus; }
            set
            {
                mAssetStatus = value;
                RaisePropertyChanged(() => AssetStatus);
            }
        }

        #endregion Properties

        #region Commands

        /// <summary>
        /// Gets or sets the refresh controllers command.
        /// </summary>
        public DelegateCommand<object> RefreshControllersCommand
        {
            // A null parameter means a programmatic load that shows IsLoading; a non-null
            // parameter is treated as the RadListView whose pull-to-refresh indicator is ended
            // afterwards.
            get;

        }

        /// <summary>
        /// Gets the search controller text changed command.
        /// </summary>
        public DelegateCommand SearchControllerTextChangedCommand
        {
            get;

        }

        /// <summary>
        /// Gets or sets the on controller selected command.
        /// </summary>
        public ICommand OnControllerSelectedCommand
        {
            // A Xamarin.Forms Command, unlike the Prism DelegateCommands here; both are exposed as
            // ICommand to the view.
            get;
            set;
        }

        public ICommand OnConfiguratorSelectedCommand
        {
            get;
            set;
        }

        public DelegateCommand<Controller> GeneratePasswordCommand
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the add recommendation selected command.
        /// </summary>
        public DelegateCommand<Controller> AddRecommendationSelectedCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the  measurements selected command
        /// </summary>
        public DelegateCommand<Controller> MeasurementsSelectedCommand
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or sets the favorites selected command.
        /// </summary>
        public DelegateCommand<string> ShowToastAddFavoriteCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Navigates for the whole facility rather than for a single controller.
        /// </summary>
        public DelegateCommand ShowRecommendationsCommand { get; }



        /// <summary>
        /// Gets or sets UpdateFavorite selected command.
        /// </summary>
        public DelegateCommand<Controller> UpdateFavoriteStatusCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the  Ellipsis menu tapped command
        /// </summary>
        public DelegateCommand<Controller> EllipsisMenuCommand
        {
            get;
            set;
        }

        /// <summary>
        /// The command parameter is expected to be the Picker control itself.
        /// </summary>
        public DelegateCommand<object> ShowStatusPickerCommand
        {
            get;
            set;
        }


        #endregion Commands

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ControllersListPageViewModel"/> class.
        /// </summary>
        /// <param name="navigationService">Navigation service.</param>
        /// <param name="controllerViewModel">Controller view model.</param>
        /// <param name="alarmsViewModel">Alarms view model.</param>
        /// <param name="facilitiesViewModel">Facilities view model.</param>
        /// <param name="userProfileViewModel">User profile view model.</param>
        /// <param name="recommendationsViewModel">Recommendations View Model</param>
        /// <param name="customNavigationHelper">Custom navigation helper.</param>
        public ControllersListPageViewModel(INavigationService navigationService,
            IControllersViewModel controllerViewModel,
            IAlarmsViewModel alarmsViewModel,
            IFacilitiesViewModel facilitiesViewModel,
            IUserProfileViewModel userProfileViewModel,
            IRecommendationsViewModel recommendationsViewModel,
            ICustomNavigationHelper customNavigationHelper)
            : base(navigationService, customNavigationHelper,"Controller List screen")
        {
            mControllerViewModel = controllerViewModel;
            mAlarmsViewModel = alarmsViewModel;
            mFacilitiesViewModel = facilitiesViewModel;
            mUserProfileViewModel = userProfileViewModel;
            mRecommendationsViewModel = recommendationsViewModel;

            // Builds StatusOptions and restores AssetStatus from the app-wide duration before the
            // page binds.
            SetPickersValue();
            Title = AppResources.txtControllerList;
            // The async lambda becomes an async void action, so Execute returns at the first
            // await, before PopulateControllers finishes.
            RefreshControllersCommand = new DelegateCommand<object>(async (list) => await RefreshControllersData(list));
            SearchControllerTextChangedCommand = new DelegateCommand(SearchControllerTextChanged);
            OnControllerSelectedCommand = new Command<Controller>(
                (Controller ItemTapped) => OnControllerSelected(ItemTapped));
            AddRecommendationSelectedCommand = new DelegateCommand<Controller>(
                (Controller ItemTapped) => AddRecommendationSelected(ItemTapped));
            MeasurementsSelectedCommand = new DelegateCommand<Controller>(
                (Controller itemTapped) => OnMeasurementsSelected(itemTapped));
            OnConfiguratorSelectedCommand = new DelegateCommand<Controller>((Controller ItemTapped) => OnConfiguratorSelected(ItemTapped));
            ShowToastAddFavoriteCommand = new DelegateCommand<string>(ShowToastMessage);
            UpdateFavoriteStatusCommand = new DelegateCommand<Controller>(
                (Controller favoriteItem) => UpdateFavoriteStatus(favoriteItem));
            EllipsisMenuCommand = new DelegateCommand<Controller>(EllipsisMenu);
            ShowStatusPickerCommand = new DelegateCommand<object>(ShowStatusPicker);
            ShowRecommendationsCommand = new DelegateCommand(ShowRecommendations);
            GeneratePasswordCommand = new DelegateCommand<Controller>(ShowPasswordGeneratorPage);
            // Assigns the field directly, so the favorites filter has a non-null collection before
            // the first toggle.
            mfilterDescriptors = new ObservableCollection<FilterDescriptorBase>();
        }


		/// <summary>
		/// Filters the controllers by favorite.
		/// </summary>
		private void FilterControllersByFavorite()
        {
            // Without a collection there is nothing to filter, so the toggle has no effect.
            if (FilterDescriptors == null)
                return;

            // Creating filter for filtering based on item being a favorite or not.
            if (FilterDescriptors.Count == 0)
            {
                FilterDescriptors.Add(
                    new DelegateFilterDescriptor
                    {
                        Filter = (item) => ((Controller)item).IsAFavorite == true
                    }
                );
            }

            // Toggling on sets the favorite predicate on the first descriptor; toggling off
            // empties the collection, so the next toggle on adds a new descriptor. Example: on
            // (add, then set), off (Count becomes 0), on again (add once more).
            if (IsControllersFavoritesToggled)
            {
                ((DelegateFilterDescriptor)FilterDescriptors.FirstOrDefault()).Filter = (item) => ((Controller)item).IsAFavorite == true;
            }
            else
            {
                FilterDescriptors.Clear();
            }
        }


		/// <summary>
		/// Refreshs the controllers data.
		/// </summary>
		/// <returns>The controllers data.</returns>
		async Task RefreshControllersData(object obj)
        {

            // Null comes from OnNavigatedTo and from the picker handler and shows the loading
            // state; any other argument comes from the list's pull gesture and switches
            // PopulateControllers to its pull-to-refresh path.
            if (obj == null)
            {
                IsLoading = true;
            }
            else
            {
                mIsPullToRefresh = true;
            }

            // Awaited so the loading flag or the refresh indicator stays up until the whole
            // populate step has run.
            await PopulateControllers();
            // Mirrors the opening branch: clears the loading flag, or asks the RadListView that
            // sent the pull gesture to end its refresh; an argument of another type is ignored by
            // the as-cast.
            if (obj == null)
            {
                IsLoading = false;
            }
			else {
				(obj as RadListView)?.EndRefresh(false);

			}

		}

        /// <summary>
        /// Populates the controllers.
        /// </summary>
        private async Task PopulateControllers()
        {

            // When offline, only an alert is shown and the current lists stay as they are.
            if (await App.IsDataConnected())
            {
                // When the controller view model already holds technologies for this facility, the
                // facility's controller list is fetched from the web API and stored again through
                // AddControllerTechnologiesByFacilityId.
                if (mControllerViewModel.GetControllerTechnologiesByFacilityId(mSelectedFacilityId) != null)
                {

                    //Get all ControllerTech id in an async call
                    await AlarmsServiceClientHelper.PerformActionAsync(
                    () =>
                    {

                        // The lambda returns bool, so the web call's task is waited on through
                        // Result inside the action.
                        IList<ControllerLite> controllerList = App.WebApi.GetControllersByFacilityId(mSelectedFacilityId).Result;
                        mControllerViewModel.AddControllerTechnologiesByFacilityId(mSelectedFacilityId, controllerList);
                        return true;
                    },
                    new Action<Exception>((ex) =>
                    {
                        AlarmsServiceClientHelper.LogExceptions(ex,
                          "Exception while fetching controllers.");
                        return;
                    }));
                }

                // Second step: builds the displayed list and the asset data; any exception clears
                // the loading flag and shows the failure toast.
                await AlarmsServiceClientHelper.PerformActionAsync(
                   async () =>
                   {
                       // Copies the app-wide flags that decide which row menu options appear.
                       IsMeasurementsOptionVisible = App.IsMeasurementsOptionVisible;
                       IsPasswordGeneratorVisible = App.IsPasswordGeneratorVisible;
                       if (mControllerViewModel != null)
                       {
                            // On a normal load the view model is re-seeded with the cached list
                            // for the current technology. Example: with technologies A and B
                            // cached and mControllerTechId equal to A, only A's ControllerList is
                            // passed on, and an empty list leaves the previous controllers in
                            // place.
                            if (!mIsPullToRefresh)
                            {
                                ObservableCollection<ControllerTechnology> controllerTechnologiesByFacilityId = mControllerViewModel.GetControllerTechnologiesByFacilityId(mSelectedFacilityId);
                                List<ControllerLite> controllers = controllerTechnologiesByFacilityId?.Where(x => x.TechnologyId == mControllerTechId).FirstOrDefault().ControllerList;
                                if (controllers != null && controllers.Any())
                                {
                                    mControllerViewModel.ResetAndAddNewControllers(controllers);
                                }
                            }
                           // Sorted by ControllerName; a null or empty result leaves both
                           // Controllers and mDefaultControllers holding their earlier contents.
                           ObservableCollection<Controller> controllersList = mControllerViewModel.GetControllers();
                           if (controllersList != null && controllersList.Any())
                           {
                               // mDefaultControllers copies the sorted list, so later searches can
                               // restore every controller.
                               Controllers = new ObservableCollection<Controller>(controllersList.OrderBy(c => c.ControllerName));
                               mDefaultControllers = new ObservableCollection<Controller>(Controllers);
                           }
                            
                           if (App.IsAddRecommendationVisible)
                           {
                                // That method is async void, so this call returns at its first
                                // await and is not waited for before the facility-wide asset
                                // lookup below.
                                PopulateAssestsByControllerSerialNumber();
                                // Facility-wide asset parameters, which drive the recommendation
                                // bar, are loaded only when App.IsCustomerHaveOneProgram is set.
                                if (App.IsCustomerHaveOneProgram) {
                                    var assetResult = mRecommendationsViewModel.GetAssetParameterByFacilityId(mSelectedFacilityId);
                                    // Refetches when nothing is cached, on pull-to-refresh, or
                                    // when RefreshPageCondition reports this key and facility as
                                    // due; the timestamp is updated before the fetch starts.
                                    if (assetResult == null || mIsPullToRefresh || RefreshPageCondition(POPULATE_ASSETS_PARAMETER, mSelectedFacilityId))
                                    {
                                        UpdatePageRefreshTime(POPULATE_ASSETS_PARAMETER, mSelectedFacilityId);
                                        Func<bool> perform = new Func<bool>(() =>
                                        {
                                            // Queries by the facility's SoldTo and ShipTo with the
                                            // duration chosen in the picker (1, 7, 30 or 60).
                                            var assetResults = App.WebApi.GetAssets(mSelectedFacility.SoldTo, mSelectedFacility.ShipTo, App.Instance.AssetStatusDuration).Result;
                                            mRecommendationsViewModel.AddAssetParameterByFacilityId(mSelectedFacilityId, assetResults);
                                            return true;
                                        });

                                        Action<Exception> exception = new Action<Exception>((ex) =>
                                        {

                                        });
                                        // Names the call and its inputs; it is passed to
                                        // PerformActionAsync together with the action and the
                                        // exception handler.
                                        var serviceDiagnostics = new ServiceDiagnostics
                                        {
                                            ServiceName = "GetAssets",
                                            ServiceDetails = new Dictionary<string, string> {
                                                {"soldTo", mSelectedFacility.SoldTo  },
                                                {"shipTo", mSelectedFacility.ShipTo },
                                                {"duration",App.Instance.AssetStatusDuration.ToString()}
                                            }
                                        };
                                        await AlarmsServiceClientHelper.PerformActionAsync(perform, exception, serviceDiagnostics);

                                        // Reads the cache again so the check below sees the data
                                        // that was just stored.
                                        assetResult = mRecommendationsViewModel.GetAssetParameterByFacilityId(mSelectedFacilityId);
                                    }


                                    if (assetResult != null && assetResult.Count > 0)
                                    {
                                        IsRecommendationBarVisible = true;
                                    }
                                }
                          }
                           else
                           {
                                // With recommendations off, the asset column is hidden and the
                                // add-recommendation option follows the app flag.
                                IsAssetStatusVisible = false;
                                IsAddRecommendationOptionVisible = App.IsAddRecommendationVisible;
                           }
                            
                       }

                       // Clearing the flag here means the next non-pull refresh re-seeds
                       // controllers from the cached technology list again.
                       if(mIsPullToRefresh)
                       {
                            mIsPullToRefresh = false;
                       }
                       return true;

                   },
                   new Action<Exception>((ex) =>
                   {
                       // Clears the loading flag so the spinner does not stay up after a failure.
                       IsLoading = false;
                       ShowToastMessage(AppResources.txtFailureMessage);
                   }));
            }
            else
            {
                // Shown instead of any loading when there is no data connection.
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }
        }

        /// <summary>
        /// Populate Asset status based on Controller Serial Number
        /// </summary>
        private async void PopulateAssestsByControllerSerialNumber()
        {

            // The method is async void, so its caller cannot observe exceptions; they are caught
            // here and reported to App Center.
            try
            {
                // Depends on mDefaultControllers having been filled by PopulateControllers first;
                // with no controllers nothing is looked up.
                if (mDefaultControllers != null && mDefaultControllers.Any())
                {
                    // Serial numbers are normalised by removing '#' and trimming, for example
                    // "#A100 " becomes "A100"; the same form is used as the asset lookup key
                    // throughout.
                    var controllerSerialNumbers = mDefaultControllers.Select(x => x.SerialNumber.Replace("#", "").Trim()).ToList();

                    // Reads any asset data already cached in the recommendations view model for
                    // these serial numbers.
                    var assetResultByController = mRecommendationsViewModel.GetAssetParameterByControllerSerialNumberList(controllerSerialNumbers);

                    IDictionary<string, System.Collections.Generic.IList<OipAsset>> assetResult = null;
                    // Same refresh rule as the facility-wide lookup: nothing cached,
                    // pull-to-refresh, or the refresh interval for this key and facility has
                    // passed.
                    if (assetResultByController.Count == 0 || mIsPullToRefresh || RefreshPageCondition(POPULATE_ASSETS_BY_CONTROLLER_SERIALNUMBER, mSelectedFacilityId))
                    {
                        UpdatePageRefreshTime(POPULATE_ASSETS_BY_CONTROLLER_SERIALNUMBER, mSelectedFacilityId);
                        Func<bool> perform = new Func<bool>(() =>
                        {

                            // A non-empty result makes the asset column visible and is stored in
                            // the recommendations view model for the lookup below.
                            assetResult = App.WebApi.GetAssetsByController(mSelectedFacility.SoldTo, mSelectedFacility.ShipTo, controllerSerialNumbers, App.Instance.AssetStatusDuration).Result;
                            if (assetResult != null && assetResult.Any())
                            {
                                IsAssetStatusVisible = true;
                                mRecommendationsViewModel.AddAssetParameterByControllerSerialNumber(assetResult);
                            }
                            return true;
                        });

                        Action<Exception> exception = new Action<Exception>((ex) =>
                        {

                        });
                        var serviceDiagnostics = new ServiceDiagnostics
                        {
                            ServiceName = "GetAssetsByController",
                            ServiceDetails = new Dictionary<string, string> {
                                        {"soldTo", mSelectedFacility.SoldTo  },
                                        {"shipTo", mSelectedFacility.ShipTo },
                                        {"serialNo", controllerSerialNumbers?.ToString() },
                                        {"duration",App.Instance.AssetStatusDuration.ToString()}
                                    }
                        };
                        await AlarmsServiceClientHelper.PerformActionAsync(perform, exception, serviceDiagnostics);

                    }
                  
                    // Each normalised serial number is processed in turn, whether or not the fetch
                    // above ran.
                    if (controllerSerialNumbers != null && controllerSerialNumbers.Count > 0)
                    {
                        foreach(var controllerSerialNumber in controllerSerialNumbers)
                        {
                            var result = new Dictionary<string, System.Collections.Generic.IList<OipAsset>>();

                            ObservableCollection<ContextPointParameter> assetParameter = mRecommendationsViewModel.GetAssetParameterByControllerSerialNumber(controllerSerialNumber);
                            if (assetParameter != null && assetParameter.Any())
                            {
                                IsAssetStatusVisible = true;
                                // Finds the controller by the same normalisation and uses the
                                // colour of the parameter with the lowest ContextPointId. Example:
                                // parameters with ids 5 and 2 give the colour of id 2. If two
                                // controllers share a normalised serial number, only the first one
                                // found is updated.
                                mDefaultControllers.Where(c => c.SerialNumber.Replace("#", "").Trim() == controllerSerialNumber).FirstOrDefault().AssetStatus = assetParameter.OrderBy(v => v.ContextPointId).FirstOrDefault().AssetPerformanceColor;
                            }
                            else
                            {
                                // With no asset data the controller gets the "White" status, and
                                // an empty asset list is stored for its serial number in the
                                // recommendations view model.
                                mDefaultControllers.Where(c => c.SerialNumber.Replace("#", "").Trim() == controllerSerialNumber).FirstOrDefault().AssetStatus = "White";
                                result.Add(controllerSerialNumber, new System.Collections.Generic.List<OipAsset>());
                                mRecommendationsViewModel.AddAssetParameterByControllerSerialNumber(result);
                            }

                        }
                    }
                   

                    // A new collection is assigned so the bound list shows the updated AssetStatus
                    // values; it holds every controller in mDefaultControllers, whatever the
                    // search text is.
                    Controllers = new ObservableCollection<Controller>(mDefaultControllers);
                }
            }
            catch(Exception ex)
            {
                App.ReportExceptionToAppCenter(ex, null, "Exception while populating Assets.");
            }
        }

        /// <summary>
        /// Opens the configurator for the selected controller.
        /// </summary>
        /// <param name="controller">Controller.</param>
        public void OnConfiguratorSelected(Controller controller)
        {
            if (controller != null)
            {
                // The type returned by GetControllerType for the technology id, next-gen flag and
                // platform decides which branch runs; a type with no branch gets the
                // under-implementation toast.
                var isLiteConfigurator = GetControllerType((int)mControllerTechId, controller.IsNextGenController,controller.ControllerPlatform);
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Controller", controller.ControllerID);
                // Each branch that navigates records the type, goes through SetupPreNavigation
                // (which also turns off App.IsPushNotificationEnabled) and opens
                // ControlLoopTypePage.
                if (isLiteConfigurator == ControllerType.pH)
                {
                    mControllerType = ControllerType.pH;
                    SetupPreNavigation(controller);
                    NavigateTo("ControlLoopTypePage");

                }
                else if (isLiteConfigurator == ControllerType.oxidizer)
                {

                    // Oxidizer and Ngc controllers also need the technology id to be in the
                    // matching App list; otherwise only the under-implementation toast appears.
                    // Example: an oxidizer type whose id is missing from App.NXC_ControllerTechIDs
                    // does not navigate.
                    if (App.NXC_ControllerTechIDs.Contains((int)mControllerTechId))
                    {
                        mControllerType = ControllerType.oxidizer;
                        SetupPreNavigation(controller);
                        App.IsPushNotificationEnabled = false;
                        NavigateTo("ControlLoopTypePage");
                    }
                    else
                        ShowToastMessage(AppResources.txtUnderImplementation);
                }
                else if (isLiteConfigurator == ControllerType.Ngc)
                {

                    if (App.NGC_ControllerTechIDs.Contains((int)mControllerTechId))
                    {
                        mControllerType = ControllerType.Ngc;
                        SetupPreNavigation(controller);
                        App.IsPushNotificationEnabled = false;
                        NavigateTo("ControlLoopTypePage");
                    }
                    else
                        ShowToastMessage(AppResources.txtUnderImplementation);
                }
                else if (isLiteConfigurator == ControllerType.ORP)
                {
                    mControllerType = ControllerType.ORP;
                    SetupPreNavigation(controller);
                    App.IsPushNotificationEnabled = false;
                    NavigateTo("ControlLoopTypePage");
                }
                else if (isLiteConfigurator == ControllerType.LiteSensor)
                {
                    mControllerType = ControllerType.LiteSensor;
                    SetupPreNavigation(controller);
                    App.IsPushNotificationEnabled = false;
                    NavigateTo("ControlLoopTypePage");
                }
                else
                {
                    ShowToastMessage(AppResources.txtUnderImplementation);
                }
            }
        }


        /// <summary>
        /// To setup navigation parameters
        /// </summary>
        /// <param name="controller"></param>
        private void SetupPreNavigation(Controller controller)
        {
            // Clearing first keeps parameters from an earlier selection from reaching the next
            // page; SelectedAlarm is passed as null.
            ClearNavigationParameters();
            SetNavigationParameter("FacilityDisplayText", NavigationBarTitle);
            SetNavigationParameter("ControllerId", controller.ControllerID);
            SetNavigationParameter("ControllerNameSerialNumber", controller.ControllerName + " " + controller.SerialNumber);
            // Normalised like the asset lookup keys, while ControllerNameSerialNumber keeps the
            // raw serial number.
            SetNavigationParameter("ControllerSerialNumber", controller.SerialNumber.Replace("#", "").Trim());
            SetNavigationParameter("IsNextGenController", controller.IsNextGenController);
            SetNavigationParameter("ControllerTechId", (int)mControllerTechId);
            SetNavigationParameter("SelectedAlarm", null);
            SetNavigationParameter("FacilityId", mSelectedFacilityId);
            SetNavigationParameter("IsSacController", controller.IsSACController);
            SetNavigationParameter("IsNextGenController", controller.IsNextGenController);
            SetNavigationParameter("ControllerTimeZoneName", controller.ControllerTimeZoneName);
            SetNavigationParameter("ControllerPlatform", controller.ControllerPlatform);
            App.IsPushNotificationEnabled = false;

        }

        /// <summary>
        /// On Controller Search text changed.
        /// </summary>
        private void SearchControllerTextChanged()
        {
            // Does nothing before the first load has filled mDefaultControllers.
            if (mDefaultControllers != null)
            {
                // Case-insensitive substring match on the controller name or the raw serial
                // number. Example: "ab" matches the name "Lab Unit" and the serial "#AB12".
                // Whitespace-only text restores the full list.
                if (!string.IsNullOrWhiteSpace(SearchControllerText.Trim()) && mDefaultControllers.Count > 0)
                {
                    Controllers = new ObservableCollection<Controller>(
                                from x in mDefaultControllers
                                where (!string.IsNullOrEmpty(x.ControllerName) && x.ControllerName.ToLowerInvariant().Contains(SearchControllerText.ToLowerInvariant())
                                || (!string.IsNullOrEmpty(x.SerialNumber) && x.SerialNumber.ToLowerInvariant().Contains(SearchControllerText.ToLowerInvariant())))
                                select x
                            );
                }
                else
                {
                    Controllers = new ObservableCollection<Controller>(mDefaultControllers);
                }
            }
        }

        /// <summary>
        /// Called when [controller selected].
        /// </summary>
        /// <param name="controller">Controller.</param>
        private void OnControllerSelected(Controller controller)
        {
            // Opens the alarm list for the tapped controller, with the parameters set by
            // SetupPreNavigation.
            if (controller != null)
            {
                SetupPreNavigation(controller);
                App.IsPushNotificationEnabled = false;
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Controller", controller.ControllerID);
                NavigateTo("AlarmsByControllerListPage");
            }
        }

        /// <summary>
        /// Add Recommendation selected
        /// </summary>
        /// <param name="controller"></param>
        private void AddRecommendationSelected(Controller controller)
        {
            // Also sets App.IsAssetDropdownEnable before opening RecommendationPage for the tapped
            // controller.
            if (controller != null)
            {
                SetupPreNavigation(controller);
                App.IsAssetDropdownEnable = true;
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Controller", controller.ControllerID);
                NavigateTo("RecommendationPage");
            }
        }

        /// <summary>
        /// Navigate Recommendation Summary Page
        /// </summary>
        private void ShowRecommendations()
        {
            // Passes only the facility id and its display text, because the summary covers the
            // whole facility.
            ClearNavigationParameters();
            SetNavigationParameter("FacilityId", mSelectedFacilityId);
            SetNavigationParameter("FacilityDisplayText", NavigationBarTitle);
            AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Facility", mSelectedFacilityId);
            NavigateTo("RecommendationsSummaryPage");
        }

        /// <summary>
        /// Measurements selected
        /// </summary>
        /// <param name="controller"></param>
        private void OnMeasurementsSelected(Controller controller)
        {
            // Opens AlarmDetailsPage with the controller's parameters; SelectedAlarm is null
            // there.
            if (controller != null)
            {
                SetupPreNavigation(controller);
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Controller", controller.ControllerID);
                NavigateTo("AlarmDetailsPage");
            }
        }

        /// <summary>
        /// Updates the selected controller as favourite or unfavourite.
        /// </summary>
        /// <param name="favoriteItem">Favorite item.</param>
        private async void UpdateFavoriteStatus(Controller favoriteItem)
        {
            // When offline, only an alert is shown and the favorite state stays unchanged.
            if (await App.IsDataConnected())
            {
                await AlarmsServiceClientHelper.PerformActionAsync(
                    () =>
                    {
                        // Sends 1 to add and 0 to remove, worked out from the current IsAFavorite:
                        // a favorite controller sends 0. The level type comes from a resource
                        // string converted to int.
                        bool? result = App.WebApi.UpdateFavoriteStatusByFacilityIdUserId(
                            (int)App.WebUser.UserId,
                            Convert.ToInt32(AppResources.ControllerFavoriteLevelTypeValue),
                            favoriteItem.ControllerID,
                            (Byte)(favoriteItem.IsAFavorite ? 0 : 1),
                            DateTime.Now).Result;
                        // Only a true result changes local state; a null or false result does
                        // nothing and shows no message.
                        if (result.HasValue && result.Value)
                        {
                            // Marks the change so OnNavigatedFrom asks the app to refresh alarms
                            // and customers.
                            isControllerSwipped = true;
                            if (!favoriteItem.IsAFavorite)
                            {
                                // The branch is chosen from IsAFavorite before the queued
                                // main-thread update flips it; the item, its icon, its
                                // mDefaultControllers entry and the cached technology list are all
                                // updated together.
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    favoriteItem.IsAFavorite = true;
                                    favoriteItem.FavoriteImageSource = (string)Application.Current.Resources["imgFavoriteGray"];
                                    // Keeping the mDefaultControllers entry in sync means a later
                                    // search or asset rebuild still shows the new state.
                                    mDefaultControllers.FirstOrDefault(a => a.ControllerID == favoriteItem.ControllerID).IsAFavorite = true;
                                    mControllerViewModel.UpdateControllerTechnologiesByFacilityId(this.mSelectedFacilityId, mControllerTechId,
                                favoriteItem.ControllerID, true);
                                    ShowToastMessage(AppResources.txtAddedFavorites);
                                });

                            }
                            else
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    favoriteItem.IsAFavorite = false;
                                    favoriteItem.FavoriteImageSource = (string)Application.Current.Resources["imgFavoriteWhite"];
                                    mDefaultControllers.FirstOrDefault(a => a.ControllerID == favoriteItem.ControllerID).IsAFavorite = false;
                                    mControllerViewModel.UpdateControllerTechnologiesByFacilityId(this.mSelectedFacilityId, mControllerTechId,
                                favoriteItem.ControllerID, false);
                                    ShowToastMessage(AppResources.txtRemoveFavorites);
                                });
                            }
                            mAlarmsViewModel.UpdateAlarmByControllerFavoriteStatus(favoriteItem);
                        }

                        return true;
                    },
                    new Action<Exception>((ex) =>
                    {
                        // Clears the loading flag and shows the failure toast when the update call
                        // throws.
                        IsLoading = false;
                        ShowToastMessage(AppResources.txtFailureMessage);
                    }), new ServiceDiagnostics {
                        ServiceName = "UpdateFavoriteStatusByFacilityIdUserId",
                        ServiceDetails = new Dictionary<string, string> {
                            {"userId", App.WebUser.UserId .ToString()  },
                            {"levelType", Convert.ToInt32(AppResources.ControllerFavoriteLevelTypeValue).ToString() }
                        }
                    });
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }
        }
        /// <summary>
        /// The parameter is expected to be the Picker; focusing it opens its list, and the
        /// subscribed handler reacts to the choice.
        /// </summary>
        void ShowStatusPicker(object obj)
        {
            if(obj!=null)
            {
                Xamarin.Forms.Picker assetStatusPicker = (Xamarin.Forms.Picker)obj;
                if (assetStatusPicker != null)
                {
                    assetStatusPicker.Focus();
                    assetStatusPicker.SelectedIndexChanged += AssetStatusPicker_SelectedIndexChanged;
                }
            }
            
        }
        private void AssetStatusPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = (Xamarin.Forms.Picker)sender;

            if (picker != null)
            {
                // SelectedIndex is -1 when nothing is selected, so no duration is set and no
                // refresh runs.
                if (picker.SelectedIndex >= 0)
                {
                    // Maps the chosen label to a duration: 1, 7 or 30 for the first three labels,
                    // and 60 for any other label.
                    AssetStatus = picker.SelectedItem.ToString();
                    if(picker.SelectedItem.ToString() == AppResources.txtStatus_LastDay_ControllerListPage)
                    {
                        App.Instance.AssetStatusDuration = 1;
                    }
                    else if (picker.SelectedItem.ToString() == AppResources.txtStatus_LastSevenDays_ControllerListPage)
                    {
                        App.Instance.AssetStatusDuration = 7;
                    }
                    else if (picker.SelectedItem.ToString() == AppResources.txtStatus_LastThirtyDays_ControllerListPage)
                    {
                        App.Instance.AssetStatusDuration = 30;
                    }
                    else
                    {
                        App.Instance.AssetStatusDuration = 60;
                    }
                    // Forces asset data to be fetched again for the new duration; the null
                    // argument still shows the loading state.
                    mIsPullToRefresh = true;
                    RefreshControllersCommand.Execute(null);

                }
            }
        }

        private void SetPickersValue()
        {
            // The order of the Add calls must match the indexes used in the switch below.
            StatusOptions = new List<string>();
            StatusOptions.Add(AppResources.txtStatus_LastDay_ControllerListPage);
            StatusOptions.Add(AppResources.txtStatus_LastSevenDays_ControllerListPage);
            StatusOptions.Add(AppResources.txtStatus_LastThirtyDays_ControllerListPage);
            StatusOptions.Add(AppResources.txtStatus_LastSixtyDays_ControllerListPage);
            // A duration of 0, or a value other than 1, 7, 30 or 60, leaves AssetStatus unset.
            // Example: 30 selects the third label.
            if (App.Instance.AssetStatusDuration != 0)
            {
                switch (App.Instance.AssetStatusDuration)
                {
                    case 1:
                        AssetStatus = StatusOptions.ElementAt(0);
                        break;
                    case 7:
                        AssetStatus = StatusOptions.ElementAt(1);
                        break;
                    case 30:
                        AssetStatus = StatusOptions.ElementAt(2);
                        break;
                    case 60:
                        AssetStatus = StatusOptions.ElementAt(3);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Shows and hides the Menu item to View  in the sidebar
        /// </summary>
        /// <param name="itemTapped">Item tapped.</param>
        private void EllipsisMenu(Controller itemTapped)
        {
            if (itemTapped != null)
            {
                // The add-recommendation option appears only when cached asset parameters exist
                // for the controller's normalised serial number.
                var serialNumber = itemTapped.SerialNumber.Replace("#", "").Trim();
                var assetParameter = mRecommendationsViewModel.GetAssetParameterByControllerSerialNumber(serialNumber);
                IsAddRecommendationOptionVisible = assetParameter != null && assetParameter.Any() ? true : false;
                // Customers never see the configurator; for other users LiteConfiguratorVisibility
                // decides from the technology id, next-gen flag, enabled features and platform.
                if (!App.WebUser.IsCustomer)
                {
                    IsConfiguratorVisible = LiteConfiguratorVisibility((int)mControllerTechId, itemTapped.IsNextGenController, mUserEnabledFeatures, itemTapped.ControllerPlatform);
                }
                else
                {
                    IsConfiguratorVisible = false;
                }
            }
        }

        private void ShowPasswordGeneratorPage(Controller controller)
        {
            // Opens PasswordGeneratorPage with the tapped controller's parameters.
            if (controller != null)
            {
                SetupPreNavigation(controller);
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Controller", controller.ControllerID);
                NavigateTo("PasswordGeneratorPage");
            }
        }
        #endregion Command Implementation

        #region INavigationAware implementation

        /// <summary>
        /// Calls when [navigated from].
        /// </summary>
        /// <param name="parameters">Parameters.</param>
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // Raises the refresh request only once per visit in which a favorite changed.
            if (isControllerSwipped)
            {
                isControllerSwipped = false;
                App.RefreshAlarmsAndCustomers = true;
            }
        }

        /// <summary>
        /// Calls when [navigated to].
        /// </summary>
        /// <param name="parameters">Parameters.</param>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Records this page's title as the current page on the app instance.
            App.Instance.CurrentPage = this.Title;
            // Without a FacilityId parameter the facility id from the previous visit is kept.
            if (HasNavigationParameter("FacilityId"))
            {
                mSelectedFacilityId = (int)GetNavigationParameter("FacilityId");
            }
            NavigationBarTitle = GetNavigationParameter("FacilityDisplayText")?.ToString();
            // Converts the numeric ControllerTechId parameter into the technology enum used for
            // cache lookups and configurator checks.
            mControllerTechId = (ControllerTechnologyType)Enum.ToObject(typeof(ControllerTechnologyType), GetNavigationParameter("ControllerTechId"));
            NavigationBarExtendedTitle = GetNavigationParameter("ControllerTechnologyName")?.ToString();
            // Loaded before the refresh because the asset queries read the facility's SoldTo and
            // ShipTo.
            mSelectedFacility = mFacilitiesViewModel.GetFacility(mSelectedFacilityId);
            // Uses the white favorite icon for a favorite facility and the add-favorite icon for
            // any other facility.
            FavoriteImage = mFacilitiesViewModel.IsFacilityAFavorite(mSelectedFacilityId) ? (string)Application.Current.Resources["imgFavoriteWhite"] : (string)Application.Current.Resources["imgAddFavorite"];
            // Runs the refresh with null, so the loading state shows while the list is built.
            RefreshControllersCommand.Execute(null);
        }

        /// <summary>
        /// Calls when [navigating to].
        /// </summary>
        /// <param name="parameters">Parameters.</param>
        public void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
        }

        #endregion INavigationAware implementation
    }
}
