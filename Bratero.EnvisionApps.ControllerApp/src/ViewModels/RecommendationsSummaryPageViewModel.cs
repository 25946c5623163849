/*
 * Shows the open recommendations for one facility, chosen by the facility id and display text
 * passed in navigation parameters. On arrival the facility is read from the shared facilities view
 * model. When it is not cached there, it is fetched from the web API by id, and then the refresh
 * command loads the Recommend-status items from a fixed start date through the end of today. The
 * fetched set is stored in the shared recommendations view model and read back to fill the bound
 * list and the HasRecommendations flag. Tapping an item or running the add command passes the
 * facility id and title on to RecommendationPage after setting App flags, while the legend command
 * sets a flag so that returning from the legend skips the reload.
 */
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.Library.AppCore;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Bratero.EnvisionPlatform.Library.Base.Oip;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Bratero.EnvisionPlatform.Library.Model.OipModels;
using Plugin.Connectivity;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.DataControls.ListView.Commands;
using Xamarin.Forms;


namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// View model class for summary page
    /// </summary>
    public class RecommendationsSummaryPageViewModel : ViewModelBase, INavigationAware
    {
        #region Member declaration

        /// <summary>
        /// Facility id read from navigation in OnNavigatedTo; it keys the facility lookup, the
        /// recommendation cache and the parameters passed on to RecommendationPage.
        /// </summary>
        private int mSelectedFacilityId;
        private string mFavoriteImage;
        /// <summary>
        /// Facility whose SoldTo and ShipTo identify it to the recommendations API; null until it
        /// is found in mFacilitiesViewModel or fetched by GetFacilityByFacilityId.
        /// </summary>
        private Models.Facility mSelectedFacility;
        private readonly IControllersViewModel mControllerViewModel;
        private readonly IAlarmsViewModel mAlarmsViewModel;
        private readonly IFacilitiesViewModel mFacilitiesViewModel;
        private readonly IRecommendationsViewModel mRecommendationsViewModel;
        private ObservableCollection<Recommendation> mRecommendationsSummaryList;
        /// <summary>
        /// Parsed with Convert.ToDateTime, which uses the current culture, as the lower bound of
        /// every recommendation query.
        /// </summary>
        private const string DEFAULT_START_DATE = "2018/01/01";
        /// <summary>
        /// Set true only when the summary read back for the facility has at least one item.
        /// </summary>
        private bool mHasRecommendations;
        #endregion

        #region Public members

        public string FavoriteImage
        {
            get
            {
                return mFavoriteImage;
            }
            set
            {
                if (SetProperty(ref mFavoriteImage, value))
                {
                    RaisePropertyChanged(nameof(FavoriteImage));
                }
            }
        }
        /// <summary>
        /// List of Recommendations Suumary
        /// </summary>
        public ObservableCollection<Recommendation> RecommendationsSummaryList
        {
            get
            {
                return mRecommendationsSummaryList;
            }
            set
            {
                // The setter has no equality check, so assigning a collection always raises the
                // change notification and rebinds the list.
                mRecommendationsSummaryList = value;
                RaisePropertyChanged(nameof(RecommendationsSummaryList));
            }
        }
        /// <summary>
        /// Set or Get the value signifying Recommendations
        /// </summary>
        public bool HasRecommendations
        {
            get
            {
                return mHasRecommendations;
            }
            set
            {
                mHasRecommendations = value;
                RaisePropertyChanged(nameof(HasRecommendations));
            }
        }

        #endregion

        #region Public Commands

        public DelegateCommand<object> RefreshRecommendationSummaryCommand { get; }
        public DelegateCommand AddRecommendationSelectedCommand { get; }
        public DelegateCommand<ItemTapCommandContext> OnSelectedRecommendationCommand { get; }
        public DelegateCommand ShowLegendScreenCommand { get; }
        #endregion

        #region Constructor

        /// <summary>
        /// RecommendationsSummaryPageViewModel class constructor
        /// </summary>
        /// <param name="navigationService"></param>
        /// <param name="controllerViewModel"></param>
        /// <param name="alarmsViewModel"></param>
        /// <param name="facilitiesViewModel"></param>
        /// <param name="recommendationsViewModel"></param>
        /// <param name="customNavigationHelper"></param>
        public RecommendationsSummaryPageViewModel(INavigationService navigationService,
            IControllersViewModel controllerViewModel,
            IAlarmsViewModel alarmsViewModel,
            IFacilitiesViewModel facilitiesViewModel,
            IRecommendationsViewModel recommendationsViewModel,
            ICustomNavigationHelper customNavigationHelper) : base(navigationService, customNavigationHelper, $"Recommendations Summary Screen")
        {
            mControllerViewModel = controllerViewModel;
            mAlarmsViewModel = alarmsViewModel;
            mFacilitiesViewModel = facilitiesViewModel;
            mRecommendationsViewModel = recommendationsViewModel;
            Title = "Recommendations Summary";
            //initialize commands
            RefreshRecommendationSummaryCommand = new DelegateCommand<object>(async (list) => await RefreshRecommendationSummary(list).ConfigureAwait(false));
            AddRecommendationSelectedCommand = new DelegateCommand(AddRecommendationSelected);
            OnSelectedRecommendationCommand = new DelegateCommand<ItemTapCommandContext>(OnSelectedRecommendation);
            ShowLegendScreenCommand = new DelegateCommand(ShowLegendScreen);
        }

        /// <summary>
        /// Sets App.IsLegendPage before navigating, so when the legend page returns here
        /// OnNavigatedTo sees the flag, skips the reload and clears the flag.
        /// </summary>
        private void ShowLegendScreen()
        {
            App.IsLegendPage = true;
            NavigateTo(PageNames.LegendPage);
        }

        /// <summary>
        /// Method invokes on recommendation selection
        /// </summary>
        /// <param name="itemTapCommandContext"></param>
        private void OnSelectedRecommendation(ItemTapCommandContext itemTapCommandContext)
        {
            // The null-conditional gives null for a null context, so a tap without an item does
            // nothing.
            object selectedRecommendation = itemTapCommandContext?.Item;

            if (selectedRecommendation != null && selectedRecommendation is Recommendation)
            {
                Recommendation recommendation = selectedRecommendation as Recommendation;
                if (recommendation != null)
                {
                    // Parameters are set before NavigateTo so that they travel with this
                    // navigation; the facility title is passed on from the navigation bar.
                    SetNavigationParameter(NavigationParameteres.FacilityId, mSelectedFacilityId);
                    SetNavigationParameter(NavigationParameteres.FacilityDisplayText, NavigationBarTitle);
                    SetNavigationParameter(NavigationParameteres.RecommendationId, recommendation.RecommendationId);
                    // These static App flags are set only to true here and before NavigateTo, so
                    // they are already in place when RecommendationPage is shown.
                    App.IsEditRecommendationEnable = true;
                    App.IsEditRecommendationFromSummary = true;
                    // Reports the facility id under the same action name that
                    // AddRecommendationSelected uses.
                    AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Facility", mSelectedFacilityId);
                    NavigateTo("RecommendationPage");
                }
            }
        }

        /// <summary>
        /// Opens RecommendationPage for a new entry: unlike OnSelectedRecommendation it passes no
        /// recommendation id, and it sets the add and asset-dropdown flags instead of the edit
        /// flags.
        /// </summary>
        private void AddRecommendationSelected()
        {
            //To navigate from Summary to Add
            SetNavigationParameter(NavigationParameteres.FacilityId, mSelectedFacilityId);
            SetNavigationParameter(NavigationParameteres.FacilityDisplayText, NavigationBarTitle);
            App.IsAddRecommendationFromSummary = true;
            App.IsAssetDropdownEnable = true;
            AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Facility", mSelectedFacilityId);
            NavigateTo("RecommendationPage");
        }

        /// <summary>
        /// Method will called when pulled down data from summary page
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private async Task RefreshRecommendationSummary(object obj)
        {
            // IsLoading brackets the fetch; the failure callback in PopulateRecommendationSummary
            // also clears it.
            IsLoading = true;
            await PopulateRecommendationSummary().ConfigureAwait(false);
            IsLoading = false;
            // When the command runs as a pull-to-refresh, the argument is the RadListView whose
            // refresh indicator must be ended; OnNavigatedTo passes null, so nothing is ended
            // then.
            if (obj != null)
            {
                RadListView list = obj as RadListView;
                list?.EndRefresh();
            }
        }

        //Method will check the facility data is null or not, if null then make an api call with specific facilityId
        private async Task GetFacilityByFacilityId()
        {
            // When offline, no request is made, an alert is shown and mSelectedFacility stays
            // null.
            if (await App.IsDataConnected())
            {
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    // Blocks on the task's Result inside the delegate; the one-element id list
                    // asks for just this facility.
                    IList<ControllerFacility> controllerFacility = App.WebApi.GetFacilitiesByIds(new List<int?>() { mSelectedFacilityId }).Result;

                    // Only a non-empty result replaces the shared facilities list, and the
                    // facility is then looked up again from that list; a null or empty result
                    // leaves mSelectedFacility unchanged.
                    if (controllerFacility != null && controllerFacility.Count > 0)
                    {
                        mFacilitiesViewModel.ResetAndAddNewFacilities(controllerFacility);
                        mSelectedFacility = mFacilitiesViewModel.GetFacility(mSelectedFacilityId);
                    }

                    return true;
                }, (ex) =>
                {
                    //show network error message
                    IsLoading = false;
                    // The error callback, which receives the exception, clears the loading state
                    // and shows a generic failure toast; mSelectedFacility keeps its previous
                    // value.
                    ShowToastMessage(AppResources.txtFailureMessage);
                },
                new ServiceDiagnostics()
                {
                    ServiceName = Apis.GetFacilitiesByIds,
                    ServiceDetails = new Dictionary<string, string>()
                    {
                        { "NUM_DAYS_OF_FACILITY",AppSettingsManager.Settings["NUM_DAYS_OF_FACILITY"].ToString()},
                        { "facilityIds", mSelectedFacilityId.ToString() }
                    }
                }).ConfigureAwait(false);
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
            }
        }

        private async Task PopulateRecommendationSummary()
        {
            if (await App.IsDataConnected())
            {
                // The window runs from the fixed start date to midnight at the start of tomorrow.
                // For example, a call at any hour today ends at today's date plus one day at
                // 00:00, so items stamped at any time today fall inside it.
                DateTime recommendationsStartDateTime = Convert.ToDateTime(DEFAULT_START_DATE);
                DateTime recommendationsEndDateTime = DateTime.Today.Date.AddDays(1);
                // The third argument carries diagnostics naming the API and its request values;
                // they read the facility with ?., so building them does not require the facility
                // to be set.
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                 {
                     // Requests only Recommend-status items for the facility's SoldTo and ShipTo,
                     // and blocks on Result inside the delegate.
                     RecommendationSet recommendationSet = App.WebApi.GetRecommendations(mSelectedFacility.SoldTo, mSelectedFacility.ShipTo, recommendationsStartDateTime, recommendationsEndDateTime, ActionStatusType.Recommend).Result;
                     // The fetched set is stored in the shared recommendations view model under
                     // the facility id and then read back. The list therefore shows what that view
                     // model returns for the id, not the raw response.
                     mRecommendationsViewModel.AddRecommendationsSummarybyFacilityId(mSelectedFacilityId, recommendationSet.Recommendations);
                     ObservableCollection<Recommendation> recommendations = new ObservableCollection<Recommendation>(mRecommendationsViewModel.GetRecommendationsSummarybyFacilityId(mSelectedFacilityId));
                     // When nothing comes back, only HasRecommendations becomes false;
                     // RecommendationsSummaryList keeps whatever it held before.
                     if (recommendations != null && recommendations.Any())
                     {
                         HasRecommendations = true;
                         // A new collection is assigned so that the property setter raises the
                         // change for the whole list.
                         RecommendationsSummaryList = new ObservableCollection<Recommendation>(recommendations);
                     }
                     else
                     {
                         HasRecommendations = false;
                     }
                     return true;
                 }, (ex) =>
                 {
                     //show network error message
                     IsLoading = false;
                     ShowToastMessage(AppResources.txtFailureMessage);
                 },
                 new ServiceDiagnostics()
                 {
                     ServiceName = Apis.GetRecommendations,
                     ServiceDetails = new Dictionary<string, string>()
                     {
                         { "soldTo", mSelectedFacility?.SoldTo},
                         { "shipTo", mSelectedFacility?.ShipTo },
                         { "startDate", recommendationsStartDateTime.ToString() },
                         { "endDate", recommendationsEndDateTime.ToString() },
                         { "actionStatusType", ActionStatusType.Recommend.ToString() }
                     }
                 }
                  ).ConfigureAwait(false);
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
            }
        }
        #endregion

        #region NavigationAware

        /// <summary>
        /// Method that will be execute when navigate from page
        /// </summary>
        /// <param name="parameters">Navigation Parameters</param>
        public new void OnNavigatedFrom(INavigationParameters parameters)
        {
            // Declared with new, these methods hide the base ones. Because the class lists
            // INavigationAware itself, calls made through that interface reach these versions, and
            // each of them runs the base logic first.
            base.OnNavigatedFrom(parameters);
        }

        /// <summary>
        /// Method that will be executed when navigate to page
        /// </summary>
        /// <param name="parameters">Navigation Parameters</param>
        public new async void OnNavigatedTo(INavigationParameters parameters)
        {
            // The base navigation handling runs before any parameters are read through
            // GetNavigationParameter.
            base.OnNavigatedTo(parameters);
            //get the parameter value
            mSelectedFacilityId = (int)GetNavigationParameter(NavigationParameteres.FacilityId);
            // FacilityId must be present as a boxed int and FacilityDisplayText must be non-null;
            // otherwise the cast or the ToString call throws.
            NavigationBarTitle = GetNavigationParameter(NavigationParameteres.FacilityDisplayText).ToString();
            // Chooses one of two image resources from the application resources, depending on
            // whether the facility is a favorite.
            FavoriteImage = mFacilitiesViewModel.IsFacilityAFavorite(mSelectedFacilityId) ? (string)App.Current.Resources["imgFavoriteWhite"] : (string)App.Current.Resources["imgAddFavorite"];
            // This is null when the facility is not held in the shared facilities view model; that
            // case is handled below.
            mSelectedFacility = mFacilitiesViewModel.GetFacility(mSelectedFacilityId);

            //if the navigation source is legend page then donot refresh the recommendation summary
            if (!App.IsLegendPage)
            {
                // A missing facility is fetched and awaited first, so the refresh below runs after
                // the lookup; the query needs the facility's SoldTo and ShipTo.
                if (mSelectedFacility == null)
                {
                    await GetFacilityByFacilityId();
                }
                // Executed with null, so no RadListView refresh is ended. The command's async
                // lambda starts the load without OnNavigatedTo waiting for it.
                RefreshRecommendationSummaryCommand.Execute(null);
            }
            else
            {
                // Returning from the legend keeps the current list and clears the flag, so the
                // next arrival reloads.
                App.IsLegendPage = false;
            }
        }

        public new void OnNavigatingTo(INavigationParameters parameters)
        {
            // Only delegates to the base method; it is hidden with new like the other navigation
            // methods.
            base.OnNavigatingTo(parameters);            
        }
        #endregion
    }
}
