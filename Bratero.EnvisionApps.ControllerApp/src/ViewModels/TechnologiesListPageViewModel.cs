/*
 * Drives a page that lists the controller technologies of one facility, chosen by the "FacilityId"
 * navigation parameter read in OnNavigatedTo. Arriving on the page resolves the facility and its
 * favorite icon, then runs RefreshTechnologiesCommand with a null argument. That command runs
 * PopulateTechnologies, which starts two thread-pool tasks in parallel and awaits both. One task
 * fills Technologies from the controller cache, or from the web API when a reload is needed; the
 * other, only when recommendations are enabled app-wide, loads asset parameters and can show the
 * recommendation bar. Tapping a technology or the recommendations entry forwards the facility id
 * and title to the next page.
 */
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.ControllerApp.Views;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Bratero.EnvisionPlatform.Library.Model.OipModels;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.DataControls.ListView.Commands;
using Xamarin.Forms;
using Bratero.CybeDor.Azure.Core.Library.Model.Telemetry;
using System.Collections;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class TechnologiesListPageViewModel : ViewModelBase, INavigationAware, INavigatedAware
    {
        #region Fields

        /// <summary>
        /// Set in OnNavigatedTo; keys the technology and asset caches and the refresh-time entries,
        /// and is forwarded to every page this one opens.
        /// </summary>
        private int mSelectedFacilityId;

        /// <summary>
        /// Looked up from the facilities view model; its SoldTo and ShipTo values are the inputs to
        /// the asset request.
        /// </summary>
        private Facility mSelectedFacility;

        private IControllersViewModel mControllerViewModel;

        private IFacilitiesViewModel mFacilitiesViewModel;

        private IRecommendationsViewModel mRecommendationsViewModel;

        /// <summary>
        /// Set to true only in the recommendation task, when at least one asset parameter exists;
        /// nothing in this class sets it back to false.
        /// </summary>
        private bool mIsRecommendationBarVisible = false;

        private const int ASSET_ZERO_COUNT = 0;

        /// <summary>
        /// Set by a pull-to-refresh; while true, both loads skip the cache check and go to the web
        /// API.
        /// </summary>
        private bool mIsPullToRefresh = false;

        private string mFavoriteImage;

        private ObservableCollection<ControllerTechnology> mTechnologies;
        #endregion

        #region Properties

        /// <summary>
        /// The whole collection is replaced rather than edited, so the change notification is what
        /// makes the bound list pick up new data; assignments also happen from the background task
        /// in PopulateTechnologies.
        /// </summary>
        public ObservableCollection<ControllerTechnology> Technologies
        {
            get { return mTechnologies; }
            set
            {
                mTechnologies = value;
                RaisePropertyChanged(nameof(Technologies));
            }
        }

        public ICommand OnTechnologySelectedCommand { get; set; }

        public string FavoriteImage
        {
            get { return mFavoriteImage; }
            set
            {
                if (SetProperty(ref mFavoriteImage, value))
                {
                    RaisePropertyChanged("FavoriteImage");
                }
            }
        }

        public bool IsRecommendationBarVisible
        {
            get
            {
                return mIsRecommendationBarVisible;
            }
            set
            {
                if (SetProperty(ref mIsRecommendationBarVisible, value))
                {
                    RaisePropertyChanged(nameof(IsRecommendationBarVisible));
                }
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// The parameter selects the mode: null for the initial load with the loading indicator, or
        /// the list view itself for a pull-to-refresh.
        /// </summary>
        public DelegateCommand<object> RefreshTechnologiesCommand { get; }

        public DelegateCommand ShowControllersListPageCommand { get; }

        public DelegateCommand ShowRecommendationsCommand { get; }

        #endregion

        /// <summary>
        /// Used with POPULATE_TECHNOLOGIES as keys for RefreshPageCondition and
        /// UpdatePageRefreshTime, so refresh times for assets and technologies are tracked
        /// separately for each facility.
        /// </summary>
        readonly string POPULATE_ASSETS_PARAMETER = "PopulateAssetsParameter";

        readonly string POPULATE_TECHNOLOGIES = "PopulateTechnologies";
        #region Constructors

        public TechnologiesListPageViewModel(INavigationService navigationService, IFacilitiesViewModel facilitiesViewModel, IControllersViewModel controllerViewModel, IRecommendationsViewModel recommendationsViewModel, ICustomNavigationHelper customNavigationHelper)

            : base(navigationService, customNavigationHelper, "Technologies List screen")

        {
            mControllerViewModel = controllerViewModel;
            mFacilitiesViewModel = facilitiesViewModel;
            mRecommendationsViewModel = recommendationsViewModel;           
            Title = "Technologies List";
            RefreshTechnologiesCommand = new DelegateCommand<object>(async (list) => await RefreshTechnologies(list));         
            OnTechnologySelectedCommand = new Command<ItemTapCommandContext>(OnTechnologySelected);
            ShowRecommendationsCommand = new DelegateCommand(ShowRecommendations);
        }
        #endregion

        #region Methods
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            App.Instance.CurrentPage = Title;
            // The explicit cast requires the parameter to hold a boxed int.
            mSelectedFacilityId = (int)GetNavigationParameter("FacilityId");
            NavigationBarTitle = GetNavigationParameter("FacilityDisplayText").ToString();
            mSelectedFacility = mFacilitiesViewModel.GetFacility(mSelectedFacilityId);
            NavigationBarExtendedTitle = " ";
            // Chooses between two image resources from the application resource dictionary,
            // depending on whether the facility is a favorite.
            FavoriteImage = (mFacilitiesViewModel.IsFacilityAFavorite(mSelectedFacilityId)) ? (string)Xamarin.Forms.Application.Current.Resources["imgFavoriteWhite"] : (string)Xamarin.Forms.Application.Current.Resources["imgAddFavorite"];
            // A null argument takes the initial-load branch of RefreshTechnologies, which shows
            // the loading indicator.
            RefreshTechnologiesCommand.Execute(null);
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
        }

        private void ShowRecommendations()
        {                 
            // Clearing first keeps parameters from earlier navigations out of the recommendations
            // page.
            ClearNavigationParameters();
            SetNavigationParameter("FacilityId", mSelectedFacilityId);
            SetNavigationParameter("FacilityDisplayText", NavigationBarTitle);
            AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Facility", mSelectedFacilityId);
            NavigateTo(nameof(RecommendationsSummaryPage));           
        }

        /// <summary>
        /// With a null argument, IsLoading covers the whole load. Otherwise the pull-to-refresh
        /// flag is set and the list view's refresh state is ended afterwards; an argument that is
        /// not a RadListView skips that last step.
        /// </summary>
        private async Task RefreshTechnologies(object obj)
        {
            if (obj == null)
            {
                IsLoading = true;
                await PopulateTechnologies();
                IsLoading = false;
            }
            else
            {
                mIsPullToRefresh = true;
                await PopulateTechnologies();
                (obj as RadListView)?.EndRefresh(false);
            }
        }

        /// <summary>
        /// A reload is skipped only when the cache already holds data, no pull-to-refresh was
        /// requested and RefreshPageCondition returns false. Blocking .Result calls run inside the
        /// thread-pool tasks. Failures inside PerformActionAsync go to the error callbacks.
        /// </summary>
        private async Task PopulateTechnologies()
        {
            try
            {
                Task TecnologiesTask = Task.Run(async () =>
                {
                    await AlarmsServiceClientHelper.PerformActionAsync(() =>
                    {
                        Technologies = mControllerViewModel.GetControllerTechnologiesByFacilityId(mSelectedFacilityId);
                        // Example: on a first visit, the cache returns null or an empty list, so
                        // the API is called whatever the refresh time says.
                        if (Technologies == null || Technologies.Count == 0 || mIsPullToRefresh || RefreshPageCondition(POPULATE_TECHNOLOGIES, mSelectedFacilityId))
                        {
                            // The refresh time is recorded before the request is made.
                            UpdatePageRefreshTime(POPULATE_TECHNOLOGIES, mSelectedFacilityId);
                            IList<ControllerLite> controllers = App.WebApi.GetControllersByFacilityId(mSelectedFacilityId).Result;
                            mControllerViewModel.AddControllerTechnologiesByFacilityId(mSelectedFacilityId, controllers);
                            // Reading back from the cache after adding means Technologies holds
                            // the cache's view of the controllers, not the raw API list.
                            Technologies = mControllerViewModel.GetControllerTechnologiesByFacilityId(mSelectedFacilityId);
                        }
                        return true;
                    }, (ex) =>
                    {
                        // The technology error path clears loading and shows the failure toast.
                        IsLoading = false;
                        ShowToastMessage(AppResources.txtFailureMessage);
                    },
                    new ServiceDiagnostics
                    {
                        ServiceName = "GetControllersByFacilityId",
                        ServiceDetails = new Dictionary<string, string>()
                        {
                            {"FacilityId", mSelectedFacilityId.ToString() },
                        }
                    });
                });

                // When App.IsAddRecommendationVisible is false, this task completes at once and
                // leaves the bar as it is.
                Task RecommendationTask = Task.Run(async () =>
                {
                    if (App.IsAddRecommendationVisible)
                    {
                        await AlarmsServiceClientHelper.PerformActionAsync(() =>
                        {
                            var AssetParameters = mRecommendationsViewModel.GetAssetParameterByFacilityId(mSelectedFacilityId);
                            // Unlike the technology check, an empty but non-null asset result does
                            // not by itself trigger a reload.
                            if (AssetParameters == null || mIsPullToRefresh || RefreshPageCondition(POPULATE_ASSETS_PARAMETER, mSelectedFacilityId))
                            {
                                UpdatePageRefreshTime(POPULATE_ASSETS_PARAMETER, mSelectedFacilityId);
                                IList<OipAsset> assets = App.WebApi.GetAssets(mSelectedFacility.SoldTo, mSelectedFacility.ShipTo, App.Instance.AssetStatusDuration).Result;
                                mRecommendationsViewModel.AddAssetParameterByFacilityId(mSelectedFacilityId, assets);
                                AssetParameters = mRecommendationsViewModel.GetAssetParameterByFacilityId(mSelectedFacilityId);
                            }

                            // Example: one returned asset parameter shows the bar; zero leaves it
                            // unchanged.
                            if (AssetParameters != null && AssetParameters.Count > 0)                         
                            {
                                IsRecommendationBarVisible = true;
                            }

                            return true;
                        }, (ex) =>
                        {
                            // The asset error path only clears loading; no toast is shown.
                            IsLoading = false;
                        },
                            new ServiceDiagnostics
                            {
                                ServiceName = "GetAssets",
                                ServiceDetails = new Dictionary<string, string>()
                                {
                                    {"soldTo", mSelectedFacility.SoldTo },
                                    {"shipTo", mSelectedFacility.ShipTo },
                                    {"duration", App.Instance.AssetStatusDuration.ToString() },
                                }
                            });
                    }
                });
                // Both loads run concurrently, and the page waits for both. Any exception that
                // reaches the catch only clears the loading flag.
                await Task.WhenAll(TecnologiesTask, RecommendationTask);
            }
            catch (Exception ex)
            {
                IsLoading = false;
            }
        }

        private void OnTechnologySelected(ItemTapCommandContext context)
        {
            object item = context?.Item;

            // Taps with no item, or with an item that is not a ControllerTechnology, are ignored.
            if (item is null || !(item is ControllerTechnology))
                return;
            else
            {
                ControllerTechnology controllerTechnology = (ControllerTechnology)item;
     
                // Clears old parameters, then passes the facility id and title plus the technology
                // id and name that the controllers list page reads.
                ClearNavigationParameters();
                SetNavigationParameter("FacilityId", mSelectedFacilityId);
                SetNavigationParameter("ControllerTechId", controllerTechnology.TechnologyId);
                SetNavigationParameter("FacilityDisplayText", NavigationBarTitle);
                SetNavigationParameter("ControllerTechnologyName", controllerTechnology.TechnologyName);
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Facility", mSelectedFacilityId);
                // The technology id is cast to int for the metric call.
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Technology", (int)controllerTechnology.TechnologyId);
                NavigateTo(nameof(ControllersListPage));
            }
        }
        #endregion
    }
}
