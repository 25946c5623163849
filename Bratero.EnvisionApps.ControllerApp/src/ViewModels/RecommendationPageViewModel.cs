using Acr.UserDialogs;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.ControllerApp.Views;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Bratero.EnvisionPlatform.Library.Base.Oip;
using Bratero.EnvisionPlatform.Library.Model.OipModels;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using ActionTaken = Bratero.EnvisionApps.ControllerApp.Models.ActionTaken;
using OipUser = Bratero.EnvisionApps.ControllerApp.Models.OipUser;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// Holds the form as bound properties, most of which raise change notifications and some of
    /// which re-run save validation. Because the mode lives in App flags rather than in this class,
    /// a change to those flags elsewhere changes how this page validates, saves and cancels from
    /// that point on. The class lists INavigationAware itself, so the public `new` navigation
    /// methods below are the ones the interface calls reach.
    /// </summary>
    public class RecommendationPageViewModel : ViewModelBase, INavigationAware
    {
        #region Declarations

        /// <summary>
        /// Taken from the "FacilityId" navigation parameter in OnNavigatedTo; it keys every
        /// mRecommendationsViewModel lookup and is passed on when navigating to ActionTakenPage.
        /// </summary>
        int mSelectedFacilityId;
        /// <summary>
        /// Read from navigation only when the page is not opened from the summary;
        /// GetAssetsParameterData then looks assets up by this serial number instead of by
        /// facility.
        /// </summary>
        string mSelectedControllerSerialNumber;
        /// <summary>
        /// Set from the "RecommendationId" navigation parameter in
        /// ShowEditRecommendationfromSummary and used by PopulateEditRecommendation to pick one
        /// recommendation out of the facility summary list.
        /// </summary>
        long mSelectedRecommendationId;
        /// <summary>
        /// The date is kept as a short date string, so null and empty differ:
        /// ValidateSaveEnableCondition only rejects null, while the cancel checks treat empty as
        /// untouched.
        /// </summary>
        string mCurrentDate;
        string mFavoriteImage;
        bool mIsPopUpOpen;
        bool mIsSaveButtonEnable;
        string mActionStatusSource;
        string mRecommendedAction;
        string mImpactSource;
        IList<string> mActionStatusOptions;
        IList<string> mImpactOptions;
        DateTime mSelectedDate;
        string mRemainingProblemCharacters;
        string mActionStatus;
        /// <summary>
        /// Loaded in OnNavigatedTo from the facility id; its SoldTo and ShipTo values go to both
        /// the owner search and the save call.
        /// </summary>
        Facility mSelectedFacility;
        bool mIsImpactVisible;
        string mImpact;
        /// <summary>
        /// Holds the typed search text and, after an owner is picked, that owner's name; save is
        /// possible only while this equals OwnerName.
        /// </summary>
        string mResponsiblePersontNameOrEmail;
        string mRemainingRecommendedActionChar;
        string mAssetParameterName;
        string mAssetStatusSource;
        /// <summary>
        /// The four view models below are injected and kept for the page's lifetime; only the
        /// facilities and recommendations ones are used in this class.
        /// </summary>
        IControllersViewModel mControllerViewModel;
        IAlarmsViewModel mAlarmsViewModel;
        IFacilitiesViewModel mFacilitiesViewModel;
        IRecommendationsViewModel mRecommendationsViewModel;
        ObservableCollection<ContextPointParameter> mAssetParameters;
        ObservableCollection<OipUser> mOwnerList;
        ContextPointParameter mSelectedAssetParameters;
        ObservableCollection<ActionTaken> mActionTakens;
        /// <summary>
        /// Minimum search length for the owner lookup: typing "Ann" (3 characters) searches, "An"
        /// (2) does nothing.
        /// </summary>
        const int CHAR_LENGTH = 3;
        /// <summary>
        /// Pixel height for the owner list popup, computed from the number of results times a
        /// per-platform row height.
        /// </summary>
        int mOwnerListHeight;
        string mProblem;
        /// <summary>
        /// First entry of ImpactOptions and the placeholder meaning no impact chosen; save and
        /// cancel logic treat Impact equal to this as empty.
        /// </summary>
        const string SELECT_IMPACT = "Select";
        /// <summary>
        /// Placeholder shown when several assets exist and the user must choose one; the add-mode
        /// save rule rejects it.
        /// </summary>
        const string SELECT_ASSET = "Select asset";
        bool mIsEditGridVisible;
        /// <summary>
        /// Name of the asset with the lowest ContextPointId, the default in the controller flow;
        /// the cancel and exit checks treat this name as unchanged.
        /// </summary>
        string mAssetNameByContextPointId;
        /// <summary>
        /// An asset list with more than this many entries needs a choice; with exactly one, that
        /// asset is used without asking.
        /// </summary>
        const int ASSET_ONE_COUNT = 1;
        /// <summary>
        /// Zero, used as the empty-count threshold for lists and as the lowest valid picker index,
        /// and as the reset value for App.ActionTakenCount.
        /// </summary>
        const int ACTION_TAKEN_COUNT = 0;

        #endregion

        #region  Properties

        /// <summary>
        /// Plain property without change notification or validation; it holds the confirmed owner's
        /// name and is compared with ResponsiblePersontNameOrEmail to decide whether an owner was
        /// really picked.
        /// </summary>
        public string OwnerName { get; set; }

        public ObservableCollection<ContextPointParameter> AssetParameters
        {
            get { return mAssetParameters; }
            set
            {
                mAssetParameters = value;
                RaisePropertyChanged("AssetParameters");
            }
        }

        /// <summary>
        /// Assigning a new collection re-runs validation only in edit mode, where a changed action
        /// list can by itself make the recommendation savable; the add-mode rule ignores action
        /// takens.
        /// </summary>
        public ObservableCollection<ActionTaken> ActionTakens
        {
            get
            {
                return mActionTakens;
            }
            set
            {
                mActionTakens = value;
                RaisePropertyChanged("ActionTakens");
                if (App.IsEditRecommendationEnable)
                {
                    ValidateSaveButtonEnable();
                }
            }
        }

        public ObservableCollection<OipUser> OwnerList
        {
            get { return mOwnerList; }
            set
            {
                mOwnerList = value;
                RaisePropertyChanged("OwnerList");
            }
        }

        public ContextPointParameter SelectedAssetParameters
        {
            get { return mSelectedAssetParameters; }
            set
            {
                mSelectedAssetParameters = value;
                RaisePropertyChanged("SelectedAssetParameters");
            }
        }

        /// <summary>
        /// Re-validates only in edit mode, because the add-mode save rule does not depend on status
        /// while the edit rule compares it with the stored value.
        /// </summary>
        public string ActionStatus
        {
            get
            {
                return mActionStatus;
            }
            set
            {
                if (SetProperty(ref mActionStatus, value))
                {
                    RaisePropertyChanged("ActionStatus");
                    if (App.IsEditRecommendationEnable)
                    {
                        ValidateSaveButtonEnable();
                    }
                }
            }
        }

        public string ActionStatusSource
        {
            get
            {
                return mActionStatusSource;
            }
            set
            {
                if (SetProperty(ref mActionStatusSource, value))
                {
                    RaisePropertyChanged("ActionStatusSource");
                }
            }
        }

        public string ImpactSource
        {
            get
            {
                return mImpactSource;
            }
            set
            {
                if (SetProperty(ref mImpactSource, value))
                {
                    RaisePropertyChanged("ImpactSource");
                }
            }
        }

        /// <summary>
        /// Re-validates in both modes; in add mode SELECT_ASSET here keeps save disabled.
        /// </summary>
        public string AssetParameterName
        {
            get
            {
                return mAssetParameterName;
            }
            set
            {
                if (SetProperty(ref mAssetParameterName, value))
                {
                    RaisePropertyChanged("AssetParameterName");
                    ValidateSaveButtonEnable();
                }
            }
        }

        public bool IsImpactVisible
        {
            get
            {
                return mIsImpactVisible;
            }
            set
            {
                if (SetProperty(ref mIsImpactVisible, value))
                {
                    RaisePropertyChanged("IsImpactVisible");
                }
            }
        }

        public bool IsEditGridVisible
        {
            get
            {
                return mIsEditGridVisible;
            }
            set
            {
                if (SetProperty(ref mIsEditGridVisible, value))
                {
                    RaisePropertyChanged("IsEditGridVisible");
                }
            }
        }

        public bool IsSaveButtonEnable
        {
            get
            {
                return mIsSaveButtonEnable;
            }
            set
            {
                if (SetProperty(ref mIsSaveButtonEnable, value))
                {
                    RaisePropertyChanged("IsSaveButtonEnable");
                }
            }
        }

        /// <summary>
        /// Starts as an empty Recommendation from the constructor; in edit mode it holds the stored
        /// values every change check compares against, and the pickers and owner selection write
        /// type ids and the responsible person into it for the save.
        /// </summary>
        public Models.Recommendation RecommendationData { get; set; }

        /// <summary>
        /// Re-validates in both modes because both save rules reject the SELECT_IMPACT placeholder.
        /// </summary>
        public string Impact
        {
            get
            {
                return mImpact;
            }
            set
            {
                if (SetProperty(ref mImpact, value))
                {
                    RaisePropertyChanged("Impact");
                    ValidateSaveButtonEnable();
                }
            }
        }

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
                    RaisePropertyChanged("FavoriteImage");
                }
            }
        }

        /// <summary>
        /// Typing here changes the value away from OwnerName, which disables save until an owner is
        /// picked again from the search results.
        /// </summary>
        public string ResponsiblePersontNameOrEmail
        {
            get
            {
                return mResponsiblePersontNameOrEmail;
            }
            set
            {
                if (SetProperty(ref mResponsiblePersontNameOrEmail, value))
                {
                    RaisePropertyChanged("ResponsiblePersontNameOrEmail");
                    ValidateSaveButtonEnable();
                }
            }
        }

        public DateTime SelectedDate
        {
            get { return mSelectedDate; }
            set
            {
                if (SetProperty(ref mSelectedDate, value))
                {
                    RaisePropertyChanged("SelectedDate");
                }
            }
        }

        /// <summary>
        /// Re-validates in both modes; add mode needs a non-null date before save is enabled.
        /// </summary>
        public string CurrentDate
        {
            get { return mCurrentDate; }
            set
            {
                if (SetProperty(ref mCurrentDate, value))
                {
                    RaisePropertyChanged("CurrentDate");
                    ValidateSaveButtonEnable();
                }
            }
        }

        public IList<string> ActionStatusOptions
        {
            get
            {
                return mActionStatusOptions;
            }
            set
            {
                if (SetProperty(ref mActionStatusOptions, value))
                {
                    RaisePropertyChanged("ActionStatusOptions");
                }
            }
        }

        public IList<string> ImpactOptions
        {
            get
            {
                return mImpactOptions;
            }
            set
            {
                if (SetProperty(ref mImpactOptions, value))
                {
                    RaisePropertyChanged("ImpactOptions");
                }
            }
        }

        /// <summary>
        /// Controls the owner search results popup; set true only when a search returns users.
        /// </summary>
        public bool IsPopUpOpen
        {
            get
            {
                return mIsPopUpOpen;
            }
            set
            {
                if (SetProperty(ref mIsPopUpOpen, value))
                {
                    RaisePropertyChanged("IsPopUpOpen");
                }
            }
        }

        public int OwnerListHeight
        {
            get
            {
                return mOwnerListHeight;
            }
            set
            {
                if (SetProperty(ref mOwnerListHeight, value))
                {
                    RaisePropertyChanged("OwnerListHeight");
                }
            }
        }

        /// <summary>
        /// Both save rules require a non-empty problem, so every change re-validates.
        /// </summary>
        public string Problem
        {
            get
            {
                return mProblem;
            }
            set
            {
                if (SetProperty(ref mProblem, value))
                {
                    RaisePropertyChanged("Problem");
                    ValidateSaveButtonEnable();
                }
            }
        }

        /// <summary>
        /// Re-validates only in edit mode; the add-mode rule does not need a recommended action.
        /// </summary>
        public string RecommendedAction
        {
            get
            {
                return mRecommendedAction;
            }
            set
            {
                if (SetProperty(ref mRecommendedAction, value))
                {
                    RaisePropertyChanged("RecommendedAction");
                    if (App.IsEditRecommendationEnable)
                    {
                        ValidateSaveButtonEnable();
                    }
                }
            }
        }

        public string AssetStatusSource
        {
            get
            {
                return mAssetStatusSource;
            }
            set
            {
                if (SetProperty(ref mAssetStatusSource, value))
                {
                    RaisePropertyChanged("AssetStatusSource");
                }
            }
        }

        /// <summary>
        /// The picker commands take the Picker control itself as the command parameter, focus it
        /// and subscribe a selection handler.
        /// </summary>
        public DelegateCommand<object> ShowActionStatusPickerCommand { get; }

        public DelegateCommand<object> ShowAssetPickerCommand { get; }

        public DelegateCommand<object> ShowImpactPickerCommand { get; }

        public DelegateCommand ShowActionsTakenCommand { get; }

        /// <summary>
        /// A Xamarin.Forms Command taking the tapped OipUser from the owner list.
        /// </summary>
        public System.Windows.Input.ICommand OnOwnerSelectedCommand { get; set; }

        public DelegateCommand CancelButtonCommand { get; }

        public DelegateCommand ShowPopUpCommand { get; }

        public DelegateCommand ShowOwnersListCommand { get; }

        public DelegateCommand GetAssetsParameterCommand { get; }

        public DelegateCommand<object> ShowDatePickerCommand { get; }

        public DelegateCommand ShowActionTakenListCommand { get; }

        public DelegateCommand GoBackCommand { get; }

        public DelegateCommand DialogPopUpYesCommand { get; }

        public DelegateCommand DialogPopUpNoCommand { get; }

        public DelegateCommand DialogPopUpCancelCommand { get; }

        public DelegateCommand SaveButtonCommand { get; }

        public DelegateCommand ShowEditRecommendationCommand { get; }

        public System.Windows.Input.ICommand OnActionTakenSelectedCommand { get; }

        public DelegateCommand ShowNewActionTakenListCommand { get; }

        public DelegateCommand ShowEditNewActionTakenCommand { get; }

        public DelegateCommand OipUserDetailsCommand { get; }

        public string RemainingProblemCharacters
        {
            get
            {
                return mRemainingProblemCharacters;
            }
            set
            {
                if (SetProperty(ref mRemainingProblemCharacters, value))
                {
                    RaisePropertyChanged("RemainingProblemCharacters");
                }
            }
        }

        public string RemainingRecommendedActionChar
        {
            get => mRemainingRecommendedActionChar;
            set
            {
                if (SetProperty(ref mRemainingRecommendedActionChar, value))
                {
                    RaisePropertyChanged("RemainingRecommendedActionChar");
                }
            }
        }

        /// <summary>
        /// Reset to null at the start of each SaveRecommendation and then given the server's
        /// response, so callers read a non-null value as a successful save.
        /// </summary>
        public RecommendationInstance RecommendationResult { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Wiring order matters: SetPickersValue must fill the option lists before add mode reads
        /// their first entries as defaults (Open status, "Select" impact).
        /// </summary>
        public RecommendationPageViewModel(INavigationService navigationService,
                                           IControllersViewModel controllerViewModel,
                                           IAlarmsViewModel alarmsViewModel,
                                           IFacilitiesViewModel facilitiesViewModel,
                                           IRecommendationsViewModel recommendationsViewModel,
                                           ICustomNavigationHelper customNavigationHelper) : base(navigationService, customNavigationHelper, "Recommendation Screen")
        {
            mControllerViewModel = controllerViewModel;
            mAlarmsViewModel = alarmsViewModel;
            mFacilitiesViewModel = facilitiesViewModel;
            mRecommendationsViewModel = recommendationsViewModel;

            Title = "RecommendationPage";
            SelectedDate = DateTime.Today.Date;
            IsSaveButtonEnable = false;
            IsDialogPopUpOpenVisiblity = false;

            RecommendationData = new Models.Recommendation();
            // Starts the app-wide action taken list empty for this page instance.
            App.Instance.mActionTakens = new List<ActionTaken>();

            ShowActionStatusPickerCommand = new DelegateCommand<object>(ShowActionStatusPicker);
            ShowImpactPickerCommand = new DelegateCommand<object>(ShowImpactPicker);
            ShowActionsTakenCommand = new DelegateCommand(ShowActionsTaken);
            CancelButtonCommand = new DelegateCommand(CancelButton);
            GetAssetsParameterCommand = new DelegateCommand(GetAssetsParameterData);
            ShowAssetPickerCommand = new DelegateCommand<object>(ShowAssetPicker);
            // The async lambda is awaited inside the command so ShowOwnersList can hide the
            // loading indicator after the search finishes.
            ShowOwnersListCommand = new DelegateCommand(async () => await ShowOwnersList());
            ShowPopUpCommand = new DelegateCommand(ClosePopUp);
            OnOwnerSelectedCommand = new Command<OipUser>((ItemTapped) => OnOwnerSelected(ItemTapped));
            ShowDatePickerCommand = new DelegateCommand<object>(ShowDatePicker);
            ShowActionTakenListCommand = new DelegateCommand(ShowActionTakenList);
            GoBackCommand = new DelegateCommand(GoBackArrow);
            DialogPopUpYesCommand = new DelegateCommand(DialogPopUpYesButton);
            DialogPopUpNoCommand = new DelegateCommand(DialogPopUpNoButton);
            DialogPopUpCancelCommand = new DelegateCommand(DialogPopUpCancelButton);
            SaveButtonCommand = new DelegateCommand(SaveButton);
            OnActionTakenSelectedCommand = new Command<ActionTaken>((ItemTapped) => OnActionTakenSelected(ItemTapped));
            ShowNewActionTakenListCommand = new DelegateCommand(ShowNewActionTakenList);
            OipUserDetailsCommand = new DelegateCommand(async() => await OipUserDetails());

            SetPickersValue();
            if (!App.IsEditRecommendationEnable)
            {
                // Add mode starts with Open status and its icon, the impact placeholder with its
                // icon hidden, and the edit grid shown.
                ActionStatus = ActionStatusOptions.FirstOrDefault();
                ActionStatusSource = (string)Application.Current.Resources["imgStatusOpenEcoRed"];
                Impact = ImpactOptions.FirstOrDefault();
                IsImpactVisible = false;
                IsEditGridVisible = true;
            }
            else
            {
                IsEditGridVisible = false;
                // The edit command exists only when the page is built in edit mode;
                // ShowEditRecommendationfromSummary runs it on the edit path.
                ShowEditRecommendationCommand = new DelegateCommand(ShowEditRecommendation);
            }
            // Resets the shared action taken counter for this page visit.
            App.ActionTakenCount = ACTION_TAKEN_COUNT;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Wraps the user lookup with the loading indicator; OnNavigatedTo runs it only while
        /// App.OipUserByEmailAddress is still null.
        /// </summary>
        private async Task OipUserDetails()
        {
            IsLoading = true;
            await PopulateOipUserDetails();
            IsLoading = false;
        }

        /// <summary>
        /// Fetches the signed-in user into App.OipUserByEmailAddress, which supplies CreatedBy and
        /// ModifiedBy on save; without it those ids are left unset.
        /// </summary>
        private async Task PopulateOipUserDetails()
        {
            if (await App.IsDataConnected())
            {
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    App.OipUserByEmailAddress = App.WebApi.GetUserByEmailAddress().Result;
                    return true;
                }, (ex) =>
                {
                    // The delegate taking the exception clears the loading flag and shows the
                    // failure toast on the main thread.
                    IsLoading = false;
                    Device.BeginInvokeOnMainThread(() => ShowToastMessage(AppResources.txtFailureMessage));

                }, new ServiceDiagnostics { ServiceName = "GetUserByEmailAddress" });
            }
            else
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
        }

        /// <summary>
        /// Runs after returning from adding an action taken to a recommendation already shown in
        /// edit mode. With an existing list it appends a copy of the newest stored entry, so a list
        /// of 2 becomes 3 when the store's last item is the new one; with an empty list it takes
        /// the whole stored list.
        /// </summary>
        private async void ShowNewActionTakenList()
        {
            if (await App.IsDataConnected())
            {
                ObservableCollection<ActionTaken> recommendationNewActionsTaken = new ObservableCollection<ActionTaken>(mRecommendationsViewModel.GetActionTakensbyFacilityId(mSelectedFacilityId));
                if (recommendationNewActionsTaken != null && recommendationNewActionsTaken.Any())
                {
                    if (ActionTakens != null && ActionTakens.Count > 0)
                    {
                        ActionTakens.Add(new ActionTaken
                        {
                            ActionDescription = recommendationNewActionsTaken.LastOrDefault().ActionDescription,
                            ActionId = recommendationNewActionsTaken.LastOrDefault().ActionId,
                            ActionTakenBy = recommendationNewActionsTaken.LastOrDefault().ActionTakenBy,
                            ActionTakenById = recommendationNewActionsTaken.LastOrDefault().ActionTakenById,
                            ActionTakenId = recommendationNewActionsTaken.LastOrDefault().ActionTakenId,
                            ActionTakenOn = recommendationNewActionsTaken.LastOrDefault().ActionTakenOn,
                            ModifiedBy = recommendationNewActionsTaken.LastOrDefault().ModifiedBy,
                            SourceApplicationTypeId = recommendationNewActionsTaken.LastOrDefault().SourceApplicationTypeId
                        });
                        // Writes the grown list back to the facility store so later reads via
                        // GetActionTakensbyFacilityId include the appended entry.
                        mRecommendationsViewModel.AddActionTakensbyFacilityId(mSelectedFacilityId, ActionTakens);
                        // Assigning a fresh collection goes through the setter, raising the
                        // ActionTakens notification and, in edit mode, re-validating save.
                        ActionTakens = new ObservableCollection<ActionTaken>(ActionTakens);
                    }
                    else
                    {
                        ActionTakens = new ObservableCollection<ActionTaken>(recommendationNewActionsTaken);
                    }
                }
            }
            else
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
        }
        /// <summary>
        /// Opens ActionTakenPage for one tapped entry. In add mode the entry is identified by
        /// ActionId; in edit mode an ActionId of 0 means it is identified by ActionTakenId and
        /// RecommendationId, otherwise by ActionId with IsEditNewActionTaken set.
        /// </summary>
        private void OnActionTakenSelected(ActionTaken itemTapped)
        {
            if (itemTapped == null)
            {
                return;
            }

            AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Facility", mSelectedFacilityId);
            SetNavigationParameter("FacilityId", mSelectedFacilityId);
            SetNavigationParameter("FacilityDisplayText", NavigationBarTitle);
            if (App.IsEditRecommendationEnable == false)
            {
                App.IsEditActionTakenEnable = true;
                SetNavigationParameter("ActionId", itemTapped.ActionId);
            }
            else
            {
                if (itemTapped.ActionId == 0)
                {
                    SetNavigationParameter("ActionTakenId", itemTapped.ActionTakenId);
                    SetNavigationParameter("RecommendationId", itemTapped.RecommendationId);
                }
                else
                {
                    App.IsEditNewActionTaken = true;
                    SetNavigationParameter("ActionId", itemTapped.ActionId);
                }
            }
            NavigateTo("ActionTakenPage");
        }

        /// <summary>
        /// Synchronous, so the loading flag is set and cleared within the same call around
        /// PopulateEditRecommendation.
        /// </summary>
        private void ShowEditRecommendation()
        {
            IsLoading = true;
            PopulateEditRecommendation();
            IsLoading = false;
        }

        /// <summary>
        /// Picks the recommendation by mSelectedRecommendationId from the facility summary list and
        /// copies its fields into the bound properties. RecommendationData is assigned first
        /// because each setter's validation compares against it.
        /// </summary>
        private void PopulateEditRecommendation()
        {
            var recommendation = new ObservableCollection<Models.Recommendation>(mRecommendationsViewModel.GetRecommendationsSummarybyFacilityId(mSelectedFacilityId));

            if (recommendation.Count > 0)
            {
                RecommendationData = recommendation?.Where(x => x.RecommendationId == mSelectedRecommendationId)?.FirstOrDefault();
                Problem = RecommendationData.Problem;
                RecommendedAction = RecommendationData.RecommendedAction;
                CurrentDate = RecommendationData.RecommendedOn;
                ResponsiblePersontNameOrEmail = RecommendationData.FirstAndLastName;
                OwnerName = RecommendationData.FirstAndLastName;
                ActionStatus = RecommendationData.ActionStatusTypeName;
                ActionStatusSource = RecommendationData.RecommendationStatusSource;
                Impact = RecommendationData.ActionImpactTypeName;
                ImpactSource = RecommendationData.ImpactSource;
                IsImpactVisible = true;
                AssetParameterName = RecommendationData.ContextPointName;
                AssetStatusSource = RecommendationData.ContextPointStatus;
                // Stores the actions taken by facility so PopulateActionTakens can read them back
                // after a visit to ActionTakenPage.
                if (RecommendationData.ActionsTaken != null && RecommendationData.ActionsTaken.Count > ACTION_TAKEN_COUNT)
                {
                    mRecommendationsViewModel.AddActionTakensbyFacilityId(mSelectedFacilityId, RecommendationData.ActionsTaken);
                    ActionTakens = new ObservableCollection<ActionTaken>(RecommendationData.ActionsTaken);
                }
            }

        }

        /// <summary>
        /// Save button path: saves in place and shows a success or failure toast without leaving
        /// the page.
        /// </summary>
        private async void SaveButton()
        {
            IsLoading = true;
            await SaveRecommendationBySoldToShipTo();
            IsLoading = false;
        }

        /// <summary>
        /// Closes the dialog and stays on the page with the form unchanged.
        /// </summary>
        private void DialogPopUpCancelButton()
        {
            IsDialogPopUpOpenVisiblity = false;
        }

        /// <summary>
        /// IsSaveButtonEnable tells which dialog is open: with the save dialog, No leaves without
        /// saving and resets shared state; with the cannot-save dialog, No only closes it.
        /// </summary>
        private async void DialogPopUpNoButton()
        {
            if (IsSaveButtonEnable)
            {
                IsDialogPopUpOpenVisiblity = false;
                DisableEditRecommendation();
                await NavigateBackAsync();
            }
            else
            {
                IsDialogPopUpOpenVisiblity = false;
            }
        }

        /// <summary>
        /// Save dialog Yes: saves in the current mode and leaves only when RecommendationResult
        /// came back non-null; a failed save keeps the page open. Cannot-save dialog Yes leaves
        /// without saving.
        /// </summary>
        private async void DialogPopUpYesButton()
        {
            if (IsSaveButtonEnable)
            {
                // The save runs inside Task.Run, and alerts and toasts from it are posted with
                // Device.BeginInvokeOnMainThread.
                await Task.Run(async () =>
                {

                    IsDialogPopUpOpenVisiblity = false;
                    try
                    {
                        IsLoading = true;
                        if (await App.IsDataConnected())
                        {
                            if (App.IsEditRecommendationEnable == false)
                            {
                                await SaveAddRecommendationData();
                            }
                            else
                            {
                                await SaveEditRecommendationData();
                            }
                        }
                        else
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        IsLoading = false;
                        Device.BeginInvokeOnMainThread(() => AlarmsServiceClientHelper.LogExceptions(ex, AppResources.txtAddRecommendation_ToastMessageSaveFailed));
                    }
                    IsLoading = false;
                });

                if (RecommendationResult != null)
                {
                    Device.BeginInvokeOnMainThread(() => ShowToastMessage(AppResources.txtAddRecommendation_ToastMessage_Saved));
                    await NavigateBackAsync();
                }
            }
            else
            {
                IsDialogPopUpOpenVisiblity = false;
                await NavigateBackAsync();
            }
            // Runs only when the page is left, so a failed save keeps the shared add/edit flags
            // and action lists while the page stays open.
            if (!IsSaveButtonEnable || RecommendationResult != null)
            {
                DisableEditRecommendation();
            }
        }

        /// <summary>
        /// The back arrow does not leave directly; the dialog logic decides whether to save, warn
        /// or exit.
        /// </summary>
        private void GoBackArrow()
        {
            DisplayDialogPopUp();
        }

        private void ShowActionTakenList()
        {
            IsLoading = true;
            PopulateActionTakens();
            IsLoading = false;
        }

        /// <summary>
        /// Focusing the DatePicker passed in opens it; an empty date is set to today first, so
        /// merely opening the picker counts as choosing a date and re-validates save.
        /// </summary>
        private void ShowDatePicker(object obj)
        {
            if (obj != null)
            {
                var datePicker = (DatePicker)obj;
                datePicker.Focus();

                if (string.IsNullOrEmpty(CurrentDate))
                {
                    CurrentDate = DateTime.Today.Date.ToShortDateString();
                }

                datePicker.DateSelected += DatePicker_DateSelected;
            }
        }

        /// <summary>
        /// Stores the picked date as a short date string in the current culture; the save methods
        /// parse it back with Convert.ToDateTime.
        /// </summary>
        private void DatePicker_DateSelected(object sender, DateChangedEventArgs e)
        {
            CurrentDate = e.NewDate.ToShortDateString();
        }

        /// <summary>
        /// Copies the tapped user into the platform OipUser type that the save sends as
        /// ResponsiblePerson. OwnerName is set before ResponsiblePersontNameOrEmail so that
        /// setter's validation already sees the two as equal.
        /// </summary>
        private void OnOwnerSelected(OipUser itemTapped)
        {
            if (itemTapped != null)
            {
                RecommendationData.ResponsiblePerson =
                    new Bratero.EnvisionPlatform.Library.Model.OipModels.OipUser()
                    {
                        Culture = itemTapped.Culture,
                        CurrencyCode = itemTapped.CurrencyCode,
                        EmailAddress = itemTapped.EmailAddress,
                        FederationIdentifier = itemTapped.FederationIdentifier,
                        FirstName = itemTapped.FirstName,
                        IsInternalUser = itemTapped.IsInternalUser,
                        LastName = itemTapped.LastName,
                        MiddleName = itemTapped.MiddleName,
                        UserId = itemTapped.UserId,
                        UserStatusType = itemTapped.UserStatusType,
                        UserType = itemTapped.UserType
                    };

                OwnerName = itemTapped.FirstAndLastName;
                ResponsiblePersontNameOrEmail = OwnerName;
                IsPopUpOpen = false;
            }
        }

        private void ClosePopUp()
        {
            IsPopUpOpen = false;
        }

        /// <summary>
        /// Hides the keyboard and searches only with at least CHAR_LENGTH characters; shorter input
        /// does nothing and shows no message.
        /// </summary>
        private async Task ShowOwnersList()
        {
            DependencyService.Get<IKeyboardInteractions>().HideKeyboard();
            if (!string.IsNullOrEmpty(ResponsiblePersontNameOrEmail) && ResponsiblePersontNameOrEmail.Length >= CHAR_LENGTH)
            {
                UserDialogs.Instance.ShowLoading(AppResources.txtLoading);
                await populateOwnersList();
                UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Save button path: checks connectivity, saves by mode, then reports success or failure
        /// from RecommendationResult.
        /// </summary>
        private async Task SaveRecommendationBySoldToShipTo()
        {
            if (await App.IsDataConnected())
            {
                if (App.IsEditRecommendationEnable == false)
                {
                    await SaveAddRecommendationData();
                }
                else
                {
                    await SaveEditRecommendationData();
                }

                if (RecommendationResult != null)
                {
                    Device.BeginInvokeOnMainThread(() => ShowToastMessage(AppResources.txtAddRecommendation_ToastMessage_Saved));
                }
                else
                {
                    Device.BeginInvokeOnMainThread(() => ShowToastMessage(AppResources.txtAddRecommendation_ToastMessageSaveFailed));
                }
            }
            else
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
        }

        /// <summary>
        /// Builds the new recommendation from the form. With more than one asset and a picked one,
        /// the picked asset is sent; otherwise the lowest-id asset is, so assets with ids 7, 3 and
        /// 9 and no pick send id 3.
        /// </summary>
        private async Task SaveAddRecommendationData()
        {
            var recommendationViewModel = new RecommendationInstance();
            // The asset with the lowest ContextPointId is the fallback when no asset was picked.
            // With a null or empty AssetParameters list this is null and no asset is sent.
            var assetName = AssetParameters?.OrderBy(c => c.ContextPointId).FirstOrDefault();

            if (AssetParameters != null && AssetParameters.Count > ASSET_ONE_COUNT && SelectedAssetParameters != null)
            {
                recommendationViewModel.ContextPointId = SelectedAssetParameters.ContextPointId;
                recommendationViewModel.ContextPointName = SelectedAssetParameters.ContextPointName;
                recommendationViewModel.ContextPointTypeId = SelectedAssetParameters.ContextPointTypeId;
                recommendationViewModel.ContextPointStatus = SelectedAssetParameters.AssetPerformanceColor;
            }
            else if (assetName != null)
            {
                recommendationViewModel.ContextPointId = assetName.ContextPointId;
                recommendationViewModel.ContextPointName = assetName.ContextPointName;
                recommendationViewModel.ContextPointTypeId = assetName.ContextPointTypeId;
                recommendationViewModel.ContextPointStatus = assetName.AssetPerformanceColor;
            }
            if (RecommendationData != null)
            {
                recommendationViewModel.ActionImpactTypeId = RecommendationData.ActionImpactTypeId;
                // The Open display name maps straight to ActionStatusType.Open; any other status
                // uses the type id the status picker wrote into RecommendationData.
                if (ActionStatus == ActionStatusOptionType.Open.GetDisplayName())
                {
                    recommendationViewModel.ActionStatusTypeId = ActionStatusType.Open;
                }
                else
                {
                    recommendationViewModel.ActionStatusTypeId = RecommendationData.ActionStatusTypeId;
                }
                recommendationViewModel.ResponsiblePerson = RecommendationData.ResponsiblePerson;
                // The responsible person comes from OnOwnerSelected; save is only enabled once an
                // owner was picked, which is when this object is set.
                recommendationViewModel.ResponsiblePersonId = RecommendationData.ResponsiblePerson.UserId;
                if (App.OipUserByEmailAddress != null)
                {
                    recommendationViewModel.ModifiedBy = App.OipUserByEmailAddress.UserId;
                }
            }
            recommendationViewModel.Problem = Problem;
            recommendationViewModel.Recommendation = RecommendedAction;
            // Convert.ToDateTime parses with the current culture and returns DateTime.MinValue for
            // a null string.
            recommendationViewModel.RecommendedOn = Convert.ToDateTime(CurrentDate);
            if (App.OipUserByEmailAddress != null)
            {
                recommendationViewModel.CreatedBy = App.OipUserByEmailAddress.UserId;
            }
            recommendationViewModel.SourceApplicationTypeId = SourceApplicationType.MobileApp;
            // Each action taken is copied into the platform model; unlike the edit save, no
            // ActionTakenId or RecommendationId is sent for a new recommendation.
            if (ActionTakens != null && ActionTakens.Count > ACTION_TAKEN_COUNT)
            {
                recommendationViewModel.ActionsTaken =
                    ActionTakens.Select((item) =>
                    {
                        var actionTaken = new Bratero.EnvisionPlatform.Library.Model.OipModels.ActionTaken();
                        actionTaken.ActionDescription = item.ActionDescription;
                        actionTaken.ActionTakenById = item.ActionTakenById;
                        actionTaken.ActionTakenOn = Convert.ToDateTime(item.ActionTakenOn);
                        actionTaken.ActionTakenBy = new Bratero.EnvisionPlatform.Library.Model.OipModels.OipUser()
                        {
                            Culture = item.ActionTakenBy.Culture,
                            CurrencyCode = item.ActionTakenBy.CurrencyCode,
                            EmailAddress = item.ActionTakenBy.EmailAddress,
                            FederationIdentifier = item.ActionTakenBy.FederationIdentifier,
                            FirstName = item.ActionTakenBy.FirstName,
                            IsInternalUser = item.ActionTakenBy.IsInternalUser,
                            LastName = item.ActionTakenBy.LastName,
                            MiddleName = item.ActionTakenBy.MiddleName,
                            UserId = item.ActionTakenBy.UserId,
                            UserStatusType = item.ActionTakenBy.UserStatusType,
                            UserType = item.ActionTakenBy.UserType
                        };
                        actionTaken.ModifiedBy = item.ModifiedBy;
                        actionTaken.SourceApplicationTypeId = item.SourceApplicationTypeId;
                        return actionTaken;
                    }).ToList();
            }
            await SaveRecommendation(recommendationViewModel);
            // After a successful add, the page switches itself into edit mode, and
            // UpdateRecommendations reloads the fields from the server result so later changes are
            // compared with the saved values.
            if (RecommendationResult != null)
            {
                IsEditGridVisible = false;
                App.IsEditRecommendationEnable = true;
                App.IsAddRecommendationFromSummary = true;
                UpdateRecommendations(RecommendationResult);
            }
        }

        /// <summary>
        /// Builds the update from RecommendationData for identity and asset fields, ignoring the
        /// asset picker, and from the form for text, date and status. ModifiedOn is stamped with
        /// the local time.
        /// </summary>
        private async Task SaveEditRecommendationData()
        {
            var recommendationViewModel = new RecommendationInstance();
            if (RecommendationData != null)
            {
                recommendationViewModel.RecommendationId = RecommendationData.RecommendationId;
                recommendationViewModel.ContextPointId = RecommendationData.ContextPointId;
                recommendationViewModel.ContextPointName = RecommendationData.ContextPointName;
                recommendationViewModel.ContextPointStatus = RecommendationData.ContextPointStatus;
                recommendationViewModel.ContextPointTypeId = RecommendationData.ContextPointTypeId;
                recommendationViewModel.ModifiedOn = DateTime.Now;
                recommendationViewModel.ActionImpactTypeId = RecommendationData.ActionImpactTypeId;
                if (ActionStatus == ActionStatusOptionType.Open.GetDisplayName())
                {
                    recommendationViewModel.ActionStatusTypeId = ActionStatusType.Open;
                }
                else
                {
                    recommendationViewModel.ActionStatusTypeId = RecommendationData.ActionStatusTypeId;
                }
                recommendationViewModel.ResponsiblePerson = RecommendationData.ResponsiblePerson;
                recommendationViewModel.ResponsiblePersonId = RecommendationData.ResponsiblePerson.UserId;
                if (App.OipUserByEmailAddress != null)
                {
                    recommendationViewModel.ModifiedBy = App.OipUserByEmailAddress.UserId;
                }
            }
            recommendationViewModel.Problem = Problem;
            recommendationViewModel.Recommendation = RecommendedAction;
            recommendationViewModel.RecommendedOn = Convert.ToDateTime(CurrentDate);
            if (App.OipUserByEmailAddress != null)
            {
                recommendationViewModel.CreatedBy = App.OipUserByEmailAddress.UserId;
            }
            recommendationViewModel.SourceApplicationTypeId = SourceApplicationType.MobileApp;
            if (ActionTakens != null && ActionTakens.Count > ACTION_TAKEN_COUNT)
            {
                recommendationViewModel.ActionsTaken =
                    ActionTakens.Select((item) =>
                    {
                        var actionTaken = new Bratero.EnvisionPlatform.Library.Model.OipModels.ActionTaken();
                        actionTaken.ActionDescription = item.ActionDescription;
                        actionTaken.ActionTakenById = item.ActionTakenById;
                        actionTaken.ActionTakenOn = Convert.ToDateTime(item.ActionTakenOn);
                        actionTaken.ActionTakenBy = new Bratero.EnvisionPlatform.Library.Model.OipModels.OipUser()
                        {
                            Culture = item.ActionTakenBy.Culture,
                            CurrencyCode = item.ActionTakenBy.CurrencyCode,
                            EmailAddress = item.ActionTakenBy.EmailAddress,
                            FederationIdentifier = item.ActionTakenBy.FederationIdentifier,
                            FirstName = item.ActionTakenBy.FirstName,
                            IsInternalUser = item.ActionTakenBy.IsInternalUser,
                            LastName = item.ActionTakenBy.LastName,
                            MiddleName = item.ActionTakenBy.MiddleName,
                            UserId = item.ActionTakenBy.UserId,
                            UserStatusType = item.ActionTakenBy.UserStatusType,
                            UserType = item.ActionTakenBy.UserType
                        };
                        // Edit saves keep each action taken's RecommendationId and ActionTakenId
                        // so existing entries are matched by id; ModifiedOn is stamped now.
                        actionTaken.ModifiedBy = item.ModifiedBy;
                        actionTaken.RecommendationId = item.RecommendationId;
                        actionTaken.ActionTakenId = item.ActionTakenId;
                        actionTaken.ModifiedOn = DateTime.Now;
                        actionTaken.SourceApplicationTypeId = item.SourceApplicationTypeId;
                        return actionTaken;
                    }).ToList();
            }
            await SaveRecommendation(recommendationViewModel);
            // Called even after a failed save; UpdateRecommendations does nothing when the result
            // is null.
            UpdateRecommendations(RecommendationResult);
        }

        /// <summary>
        /// Converts the server's RecommendationInstance into the app model, building
        /// FirstAndLastName as FirstName, a space and LastName, RecommendedOn and ActionTakenOn as
        /// short date strings, and the status and impact icons through App.Instance. It then
        /// refreshes the bound fields from it.
        /// </summary>
        private void UpdateRecommendations(RecommendationInstance recommendationResult)
        {
            if (recommendationResult != null)
            {
                Models.Recommendation recommendationViewModel = new Models.Recommendation()
                {
                    ActionImpactTypeId = recommendationResult.ActionImpactTypeId,
                    ActionImpactTypeName = recommendationResult.ActionImpactTypeName,
                    ActionStatusTypeId = recommendationResult.ActionStatusTypeId,
                    ActionStatusTypeName = recommendationResult.ActionStatusTypeName,
                    ContextPointId = recommendationResult.ContextPointId,
                    ContextPointName = recommendationResult.ContextPointName,
                    ContextPointStatus = recommendationResult.ContextPointStatus,
                    ContextPointTypeId = recommendationResult.ContextPointTypeId,
                    EmailSentDate = recommendationResult.EmailSentDate,
                    FirstAndLastName = recommendationResult.ResponsiblePerson.FirstName + " " + recommendationResult.ResponsiblePerson.LastName,
                    ModifiedBy = recommendationResult.ModifiedBy,
                    ModifiedOn = recommendationResult.ModifiedOn,
                    Problem = recommendationResult.Problem,
                    RecommendationId = recommendationResult.RecommendationId,
                    RecommendedAction = recommendationResult.Recommendation,
                    RecommendedOn = recommendationResult.RecommendedOn.ToShortDateString(),
                    ResponsiblePerson = recommendationResult.ResponsiblePerson,
                    SiteId = recommendationResult.SiteId,
                    SiteName = recommendationResult.SiteName,
                    RecommendationStatusSource = App.Instance.RecommendationStatus(recommendationResult),
                    ImpactSource = App.Instance.ImpactStatus(recommendationResult),
                    CreatedBy = recommendationResult.CreatedBy,
                    SourceApplicationTypeId = recommendationResult.SourceApplicationTypeId,
                    ActionsTaken = recommendationResult.ActionsTaken?.Select(item => new Models.ActionTaken()
                    {
                        ActionDescription = item.ActionDescription,
                        ActionTakenOn = item.ActionTakenOn.ToShortDateString(),
                        ActionTakenId = item.ActionTakenId,
                        RecommendationId = item.RecommendationId,
                        ActionTakenBy = new Bratero.EnvisionApps.ControllerApp.Models.OipUser()
                        {
                            Culture = item.ActionTakenBy.Culture,
                            CurrencyCode = item.ActionTakenBy.CurrencyCode,
                            EmailAddress = item.ActionTakenBy.EmailAddress,
                            FederationIdentifier = item.ActionTakenBy.FederationIdentifier,
                            FirstName = item.ActionTakenBy.FirstName,
                            IsInternalUser = item.ActionTakenBy.IsInternalUser,
                            LastName = item.ActionTakenBy.LastName,
                            MiddleName = item.ActionTakenBy.MiddleName,
                            UserId = item.ActionTakenBy.UserId,
                            UserStatusType = item.ActionTakenBy.UserStatusType,
                            UserType = item.ActionTakenBy.UserType,
                            FirstAndLastName = item.ActionTakenBy.FirstName + " " + item.ActionTakenBy.LastName,
                            UserStatusTypeId = (int)item.ActionTakenBy.UserStatusType,
                            UserTypeId = (int)item.ActionTakenBy.UserType
                        },
                        ActionTakenById = item.ActionTakenById,
                        ModifiedBy = item.ModifiedBy,
                        ModifiedOn = item.ModifiedOn,
                        SourceApplicationTypeId = item.SourceApplicationTypeId
                    }).ToList()
                };
                // Replacing RecommendationData before the setters below means their validation
                // compares against the saved values, so the form reads as unchanged.
                RecommendationData = recommendationViewModel;
                if (RecommendationData != null)
                {
                    Problem = RecommendationData.Problem;
                    RecommendedAction = RecommendationData.RecommendedAction;
                    CurrentDate = RecommendationData.RecommendedOn;
                    ResponsiblePersontNameOrEmail = RecommendationData.FirstAndLastName;
                    OwnerName = RecommendationData.FirstAndLastName;
                    ActionStatus = RecommendationData.ActionStatusTypeName;
                    ActionStatusSource = RecommendationData.RecommendationStatusSource;
                    Impact = RecommendationData.ActionImpactTypeName;
                    ImpactSource = RecommendationData.ImpactSource;
                    IsImpactVisible = true;
                    AssetParameterName = RecommendationData.ContextPointName;
                    AssetStatusSource = RecommendationData.ContextPointStatus;
                    // Cleared after the field setters above have re-validated, so the page opens
                    // its edit state with save disabled until something changes.
                    IsSaveButtonEnable = false;
                    if (RecommendationData.ActionsTaken != null && RecommendationData.ActionsTaken.Count > ACTION_TAKEN_COUNT)
                    {
                        mRecommendationsViewModel.AddActionTakensbyFacilityId(mSelectedFacilityId, RecommendationData.ActionsTaken);
                        ActionTakens = new ObservableCollection<ActionTaken>(RecommendationData.ActionsTaken);
                    }
                    // Resets the shared action taken counter after a save.
                    if (App.ActionTakenCount != ACTION_TAKEN_COUNT)
                    {
                        App.ActionTakenCount = ACTION_TAKEN_COUNT;
                    }
                }
            }
        }

        /// <summary>
        /// Searches users by the facility's SoldTo and ShipTo and the typed text, sorts them by
        /// full name and opens the popup. The list is emptied first so earlier results do not
        /// remain when nothing is found.
        /// </summary>
        private async Task populateOwnersList()
        {
            if (await App.IsDataConnected())
            {
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    var users = App.WebApi.GetUserDetails(mSelectedFacility.SoldTo, mSelectedFacility.ShipTo, ResponsiblePersontNameOrEmail).Result;
                    OwnerList = new ObservableCollection<OipUser>();

                    if (users != null && users.Count > ACTION_TAKEN_COUNT)
                    {
                        var result = users.Select(userList => new OipUser
                        {
                            UserId = userList.UserId,
                            FederationIdentifier = userList.FederationIdentifier,
                            LastName = userList.LastName,
                            FirstName = userList.FirstName,
                            MiddleName = userList.MiddleName,
                            FirstAndLastName = userList.FirstName + " " + userList.LastName,
                            EmailAddress = userList.EmailAddress,
                            UserTypeId = (int)userList.UserType,
                            UserStatusTypeId = (int)userList.UserStatusType,
                            Culture = userList.Culture,
                            CurrencyCode = userList.CurrencyCode,

                        }).ToList();
                        OwnerList = new ObservableCollection<OipUser>(result.OrderBy(x => x.FirstAndLastName));
                        if (Device.RuntimePlatform == Device.iOS)
                        {
                            // Popup height is rows times 44 on iOS and times 50 elsewhere: 4 users
                            // give 176 on iOS and 200 on Android.
                            OwnerListHeight = OwnerList.Count * 44;
                        }
                        else
                        {
                            OwnerListHeight = OwnerList.Count * 50;
                        }

                        IsPopUpOpen = true;
                    }
                    else
                    {
                        Device.BeginInvokeOnMainThread(() => ShowToastMessage(AppResources.txtAddRecommendation_ToastMessage_NoUsersFound));
                    }

                    return true;
                }, (ex) =>
                {
                    IsLoading = false;
                    Device.BeginInvokeOnMainThread(() => ShowToastMessage(AppResources.txtFailureMessage));

                }, new ServiceDiagnostics { ServiceName = "GetUserDetails", ServiceDetails = new Dictionary<string, string>
                { {"soldTo", mSelectedFacility?.SoldTo},{"shipTo",  mSelectedFacility?.ShipTo },{"searchKeyWord" ,ResponsiblePersontNameOrEmail} } });
            }
            else
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
        }

        private void ShowAssetPicker(object obj)
        {
            if (obj != null)
            {
                var picker = (Picker)obj;
                picker.Focus();

                picker.SelectedIndexChanged += AssetPicker_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, so only a real choice updates
        /// SelectedAssetParameters and the asset name, whose setter re-validates.
        /// </summary>
        private void AssetPicker_SelectedIndexChanged(object sender, EventArgs e)
        {

            var picker = (Picker)sender;
            if (picker != null && picker.SelectedIndex >= ACTION_TAKEN_COUNT)
            {
                SelectedAssetParameters = (Models.ContextPointParameter)picker.SelectedItem;
                AssetParameterName = SelectedAssetParameters.ContextPointName;
            }

        }

        /// <summary>
        /// Loads assets by facility when opened from the summary, otherwise by controller serial
        /// number, and sorts them by name for display. With several assets the summary flow shows
        /// SELECT_ASSET to force a choice, while the controller flow preselects the lowest-id
        /// asset's name.
        /// </summary>
        private async void GetAssetsParameterData()
        {
            if (await App.IsDataConnected())
            {
                ObservableCollection<ContextPointParameter> assetParameters = null;

                ObservableCollection<ContextPointParameter> assetParameterResult = null;

                if (App.IsAddRecommendationFromSummary)
                {
                    assetParameterResult = new ObservableCollection<ContextPointParameter>(mRecommendationsViewModel.GetAssetParameterByFacilityId(mSelectedFacilityId));
                    if (assetParameterResult != null)
                    {
                        assetParameters = new ObservableCollection<ContextPointParameter>(assetParameterResult);
                    }
                }
                else
                {
                    assetParameterResult = mRecommendationsViewModel.GetAssetParameterByControllerSerialNumber(mSelectedControllerSerialNumber);
                    if (assetParameterResult != null)
                    {
                        assetParameters = new ObservableCollection<ContextPointParameter>(assetParameterResult);
                    }
                }

                if (assetParameters != null && assetParameters.Any())
                {
                    AssetParameters = new ObservableCollection<ContextPointParameter>(assetParameters.OrderBy(c => c.ContextPointName));
                    // Default Selects the first context point or specific context point in dropdown on load
                    if (AssetParameters.Any())
                    {
                        if (AssetParameters.Count > ASSET_ONE_COUNT)
                        {
                            if (App.IsAddRecommendationFromSummary)
                            {
                                AssetParameterName = SELECT_ASSET;
                            }
                            else
                            {
                                // Only the name is preselected here; SelectedAssetParameters stays
                                // unset, and SaveAddRecommendationData falls back to the same
                                // lowest-id asset. Assets Pump (id 5) and Boiler (id 2) show
                                // Boiler.
                                mAssetNameByContextPointId = AssetParameters.OrderBy(c => c.ContextPointId).FirstOrDefault().ContextPointName;
                                AssetParameterName = mAssetNameByContextPointId;
                            }
                        }
                        else
                        {
                            AssetParameterName = AssetParameters.FirstOrDefault().ContextPointName;
                        }
                    }
                }
            }
            else
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
        }

        private void ShowActionsTaken()
        {
            // Sets IsAddActionTakenEnable so OnNavigatedTo, on return, picks the refresh path for
            // a newly added action, then clears the flag.
            SetNavigationParameter("FacilityId", mSelectedFacilityId);
            SetNavigationParameter("FacilityDisplayText", NavigationBarTitle);
            App.IsAddActionTakenEnable = true;
            AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Facility", mSelectedFacilityId);
            NavigateTo("ActionTakenPage");
        }

        /// <summary>
        /// Cancels edit/add
        /// </summary>
        private void CancelButton()
        {
            // Add mode compares against an empty form; edit mode compares against the loaded
            // recommendation.
            if (App.IsEditRecommendationEnable == false)
            {
                CancelNewRecommendation();
            }
            else
            {
                CancelEditRecommendation();
            }
        }

        /// <summary>
        /// Returns true when the form differs from RecommendationData; empty owner, problem or
        /// action text and the impact placeholder count as unchanged here.
        /// </summary>
        private bool EditRecommendationCancelCondition()
        {
            if ((string.Equals(ResponsiblePersontNameOrEmail, RecommendationData?.FirstAndLastName)
                    || string.Equals(OwnerName, RecommendationData?.FirstAndLastName)
                    || string.IsNullOrEmpty(ResponsiblePersontNameOrEmail))
                    && (string.Equals(Problem, RecommendationData?.Problem) || string.IsNullOrEmpty(Problem))
                    && (string.Equals(RecommendedAction, RecommendationData?.RecommendedAction) || string.IsNullOrEmpty(RecommendedAction))
                    && ActionStatus == RecommendationData?.ActionStatusTypeName
                    && (Impact == RecommendationData?.ActionImpactTypeName || Impact == SELECT_IMPACT))
            {
                // When every field matches, only a differing action taken list counts as a change,
                // and a null list on either side counts as unchanged.
                return ActionTakens != null && RecommendationData.ActionsTaken != null && EditActionTakenCondition();
            }
            else
                return true;
        }

        /// <summary>
        /// Returns false only for an untouched add form: all texts and the date empty, impact
        /// placeholder, status Open, no actions taken, and the asset still at its flow's default
        /// (placeholder from summary, lowest-id name from a controller, or at most one asset).
        /// </summary>
        private bool RecommendationCancelCondition()
        {
            if (string.IsNullOrEmpty(Problem)
                    && string.IsNullOrEmpty(RecommendedAction)
                    && string.IsNullOrEmpty(CurrentDate)
                    && string.IsNullOrEmpty(ResponsiblePersontNameOrEmail)
                    && Impact == SELECT_IMPACT
                    && ActionStatus == ActionStatusOptionType.Open.GetDisplayName()
                    && (ActionTakens == null || ActionTakens.Count <= ACTION_TAKEN_COUNT)
                    && (AssetParameterName == SELECT_ASSET
                        || AssetParameters == null
                        || AssetParameters.Count <= ASSET_ONE_COUNT
                        || !App.IsAddRecommendationFromSummary)
                    && (App.IsAddRecommendationFromSummary
                        || AssetParameters == null
                        || AssetParameters.Count <= ASSET_ONE_COUNT
                        || AssetParameterName == mAssetNameByContextPointId))
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// An untouched form leaves at once; otherwise the confirm dialog decides, and after
        /// leaving the fields are reset to the constructor defaults.
        /// </summary>
        private async void CancelNewRecommendation()
        {
            if (RecommendationCancelCondition())
            {
                var isCancelPopup = await CancelPopUpAsync();

                // ConfirmAsync returns true for its OK button, which here carries the No text, so
                // false means the user chose Yes and wants to leave.
                if (!isCancelPopup)
                {
                    await NavigateBackAsync();
                    Problem = string.Empty;
                    RecommendedAction = string.Empty;
                    SelectedDate = DateTime.Today.Date;
                    CurrentDate = string.Empty;
                    ResponsiblePersontNameOrEmail = string.Empty;
                    ActionStatus = ActionStatusOptions.FirstOrDefault();
                    ActionStatusSource = (string)Application.Current.Resources["imgStatusOpenEcoRed"];
                    Impact = ImpactOptions.FirstOrDefault();
                    IsImpactVisible = false;
                    AssetParameterName = SELECT_ASSET;
                    DisableEditRecommendation();
                }

            }
            else
            {
                await NavigateBackAsync();
                DisableEditRecommendation();
            }
        }
        private async void CancelEditRecommendation()
        {
            // When the owner is not confirmed, both texts are empty, status is Open and impact is
            // the placeholder, this method does nothing and the page stays open.
            if (!string.IsNullOrEmpty(ResponsiblePersontNameOrEmail) && ResponsiblePersontNameOrEmail == OwnerName ||
               !string.IsNullOrEmpty(Problem) ||
               !string.IsNullOrEmpty(RecommendedAction) ||
               ActionStatus != ActionStatusOptionType.Open.GetDisplayName() ||
               Impact != SELECT_IMPACT)
            {
                if (EditRecommendationCancelCondition())
                {
                    var isCancelPopup = await CancelPopUpAsync();
                    if (!isCancelPopup)
                    {
                        await NavigateBackAsync();
                        DisableEditRecommendation();
                    }
                }
                else if (string.Equals(ResponsiblePersontNameOrEmail, string.Empty) ||
                        string.Equals(Problem, string.Empty) ||
                        !string.Equals(RecommendedAction, RecommendationData?.RecommendedAction) && string.IsNullOrEmpty(RecommendedAction))
                {
                    var isCancelPopup = await CancelPopUpAsync();
                    if (!isCancelPopup)
                    {
                        await NavigateBackAsync();
                        DisableEditRecommendation();
                    }
                }
                else
                {
                    await NavigateBackAsync();
                    DisableEditRecommendation();
                }
            }
        }

        /// <summary>
        /// Displays cancel popup
        /// </summary>
        private async Task<bool> CancelPopUpAsync()
        {
            // Passes No as the OK text and Yes as the cancel text, which flips the meaning of the
            // returned bool for callers.
            return await UserDialogs.Instance.ConfirmAsync(AppResources.txtAddRecommendation_CancelPopUpMessage, null,
                                                        AppResources.txtNo, AppResources.txtYes);
        }

        /// <summary>
        /// Validates save button enable
        /// </summary>
        private void ValidateSaveButtonEnable()
        {
            // Add mode checks required fields; edit mode also requires that something differs from
            // the loaded recommendation.
            if (App.IsEditRecommendationEnable == false)
            {
                ValidateSaveEnableCondition();
            }
            else
            {
                ValidateEditEnableCondition();
            }
        }

        private void ValidateSaveEnableCondition()
        {
            // Add-mode rule: date not null, owner picked (typed text equal to OwnerName), problem
            // not empty, asset and impact not placeholders. Typing an owner name without picking
            // from the results keeps save disabled.
            if (CurrentDate != null && !string.IsNullOrEmpty(ResponsiblePersontNameOrEmail)
                                            && ResponsiblePersontNameOrEmail == OwnerName
                                            && !string.IsNullOrEmpty(Problem)
                                            && AssetParameterName != SELECT_ASSET
                                            && Impact != SELECT_IMPACT)
                IsSaveButtonEnable = true;
            else
                IsSaveButtonEnable = false;
        }

        private void ValidateEditRecommendationCondition()
        {
            // Edit-mode required fields are owner, problem and impact. When the stored recommended
            // action is null and the field is empty, EditCondition already saw a difference
            // between null and empty, so EditRecommendationNullCondition checks whether anything
            // else really changed.
            if (!string.IsNullOrEmpty(ResponsiblePersontNameOrEmail)
             && ResponsiblePersontNameOrEmail == OwnerName
             && !string.IsNullOrEmpty(Problem)
             && Impact != SELECT_IMPACT)
            {
                if (RecommendationData?.RecommendedAction == null && string.IsNullOrEmpty(RecommendedAction))
                {
                    if (EditRecommendationNullCondition())
                    {
                        IsSaveButtonEnable = true;
                    }
                    else
                    {
                        IsSaveButtonEnable = false;
                    }
                }
                else
                {
                    IsSaveButtonEnable = true;
                }
            }
            else
                IsSaveButtonEnable = false;
        }

        private void ValidateEditEnableCondition()
        {
            // No difference from the stored recommendation leaves save disabled even when all
            // required fields are filled.
            if (EditCondition())
            {
                ValidateEditRecommendationCondition();
            }
            else
            {
                IsSaveButtonEnable = false;
            }
        }

        /// <summary>
        /// Shows impact picker
        /// </summary>
        private void ShowImpactPicker(object obj)
        {
            if (obj != null)
            {
                var picker = (Picker)obj;
                picker.Focus();

                picker.SelectedIndexChanged += ImpactPicker_SelectedIndexChanged;
            }
        }

        private void ImpactPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = (Picker)sender;
            // SelectedIndex is -1 when nothing is selected. A real impact sets its icon and writes
            // the matching ActionImpactType into RecommendationData; any name other than Safety,
            // High or Medium is treated as Low.
            if (picker != null && picker.SelectedIndex >= ACTION_TAKEN_COUNT)
            {
                if (!((picker.SelectedItem).ToString().Equals(SELECT_IMPACT)))
                {
                    Impact = picker.SelectedItem.ToString();
                    IsImpactVisible = true;
                    if (picker.SelectedItem.ToString() == ActionImpactOptionType.Safety.GetDisplayName())
                    {
                        ImpactSource = (string)Application.Current.Resources["imgImpactSafetyEcoRed"];
                        RecommendationData.ActionImpactTypeId = ActionImpactType.Safety;
                    }
                    else if (picker.SelectedItem.ToString() == ActionImpactOptionType.High.GetDisplayName())
                    {
                        ImpactSource = (string)Application.Current.Resources["imgImpacthighEcoRed"];
                        RecommendationData.ActionImpactTypeId = ActionImpactType.High;
                    }
                    else if (picker.SelectedItem.ToString() == ActionImpactOptionType.Medium.GetDisplayName())
                    {
                        ImpactSource = (string)Application.Current.Resources["imgImpactMediumEcoOrange"];
                        RecommendationData.ActionImpactTypeId = ActionImpactType.Medium;
                    }
                    else
                    {
                        ImpactSource = (string)Application.Current.Resources["imgImpactLowEcoGold"];
                        RecommendationData.ActionImpactTypeId = ActionImpactType.Low;
                    }
                }
                else {
                    // Picking the placeholder stores it in Impact, which disables save, and hides
                    // the impact icon.
                    Impact = picker.SelectedItem.ToString();
                    IsImpactVisible = false;
                }
            }
        }

        /// <summary>
        /// Shows action status picker
        /// </summary>
        private void ShowActionStatusPicker(object obj)
        {
            if (obj != null)
            {
                var picker = (Picker)obj;
                picker.Focus();

                picker.SelectedIndexChanged += ActionStatusPicker_SelectedIndexChanged;
            }
        }

        private void ActionStatusPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = (Picker)sender;
            // Sets the status text, its icon and the ActionStatusType in RecommendationData; the
            // Closed display name maps to Completed, and any name other than Open or Closed to
            // Deferred.
            if (picker != null && picker.SelectedIndex >= ACTION_TAKEN_COUNT)
            {
                ActionStatus = picker.SelectedItem.ToString();
                if (picker.SelectedItem.ToString() == ActionStatusOptionType.Open.GetDisplayName())
                {
                    ActionStatusSource = (string)Application.Current.Resources["imgStatusOpenEcoRed"];
                    RecommendationData.ActionStatusTypeId = ActionStatusType.Open;
                }
                else if (picker.SelectedItem.ToString() == ActionStatusOptionType.Closed.GetDisplayName())
                {
                    ActionStatusSource = (string)Application.Current.Resources["imgStatusClosedEcoGreen"];
                    RecommendationData.ActionStatusTypeId = ActionStatusType.Completed;
                }
                else
                {
                    ActionStatusSource = (string)Application.Current.Resources["imgStatusDeferredGray"];
                    RecommendationData.ActionStatusTypeId = ActionStatusType.Deferred;
                }
            }
        }

        private void SetPickersValue()
        {
            // initialize the item source of the picker

            // Action Status Options
            ActionStatusOptions = new List<string>();
            // Open is added first because the constructor and the add cancel take the first entry
            // as the default status.
            ActionStatusOptions.Add(ActionStatusOptionType.Open.GetDisplayName());
            ActionStatusOptions.Add(ActionStatusOptionType.Closed.GetDisplayName());
            ActionStatusOptions.Add(ActionStatusOptionType.Deferred.GetDisplayName());

            //Action Impacts Options
            ImpactOptions = new List<string>();
            // The placeholder must stay at index 0 so FirstOrDefault yields the "no impact chosen"
            // value.
            ImpactOptions.Add(SELECT_IMPACT);
            ImpactOptions.Add(ActionImpactOptionType.Safety.GetDisplayName());
            ImpactOptions.Add(ActionImpactOptionType.High.GetDisplayName());
            ImpactOptions.Add(ActionImpactOptionType.Medium.GetDisplayName());
            ImpactOptions.Add(ActionImpactOptionType.Low.GetDisplayName());
        }

        /// <summary>
        /// Re-reads the facility's actions taken from the store written by
        /// AddActionTakensbyFacilityId; an empty store leaves the current list as it is.
        /// </summary>
        private async void PopulateActionTakens()
        {
            if (await App.IsDataConnected())
            {
                ObservableCollection<ActionTaken> recommendationActionsTaken = new ObservableCollection<ActionTaken>(mRecommendationsViewModel.GetActionTakensbyFacilityId(mSelectedFacilityId));
                if (recommendationActionsTaken != null && recommendationActionsTaken.Any())
                {
                    ActionTakens = new ObservableCollection<ActionTaken>(recommendationActionsTaken);
                }
            }
            else
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
        }

        /// <summary>
        /// Back arrow in add mode: a complete form offers the save dialog, a partly filled form
        /// shows the cannot-save dialog, and an untouched form leaves directly. The first test
        /// repeats ValidateSaveEnableCondition, so the two agree on when saving is possible.
        /// </summary>
        private async void AddRecommendationDisplayDialogPopUp()
        {
            if (CurrentDate != null && !string.IsNullOrEmpty(ResponsiblePersontNameOrEmail)
                    && ResponsiblePersontNameOrEmail == OwnerName
                    && !string.IsNullOrEmpty(Problem)
                    && AssetParameterName != SELECT_ASSET
                    && Impact != SELECT_IMPACT)
            {
                SaveDialogOption();
            }
            else if (!string.IsNullOrEmpty(Problem) ||
                    !string.IsNullOrEmpty(RecommendedAction) ||
                    !string.IsNullOrEmpty(CurrentDate) ||
                    !string.IsNullOrEmpty(ResponsiblePersontNameOrEmail) ||
                    Impact != SELECT_IMPACT ||
                    ActionStatus != ActionStatusOptionType.Open.GetDisplayName() ||
                    (ActionTakens != null && ActionTakens.Count > 0 ||
                        (AssetParameterName != SELECT_ASSET && AssetParameters != null && AssetParameters.Count > ASSET_ONE_COUNT && App.IsAddRecommendationFromSummary ||
                            !App.IsAddRecommendationFromSummary && AssetParameters != null && AssetParameters.Count > ASSET_ONE_COUNT && AssetParameterName != mAssetNameByContextPointId)))
            {
                CannotSaveDialogOption();
            }
            else
            {
                await NavigateBackAsync();
                DisableEditRecommendation();
            }

        }

        /// <summary>
        /// Back arrow in edit mode: a changed and complete form offers save, a changed but
        /// incomplete one shows cannot-save, and an unchanged one leaves. The null recommended
        /// action case uses the same extra check as ValidateEditRecommendationCondition.
        /// </summary>
        private async void EditRecommendationDisplayDialogPopUp()
        {
            if (EditCondition())
            {
                if (!string.IsNullOrEmpty(ResponsiblePersontNameOrEmail) && ResponsiblePersontNameOrEmail == OwnerName
                                                                         && !string.IsNullOrEmpty(Problem)
                                                                         && Impact != SELECT_IMPACT)
                {
                    if (RecommendationData?.RecommendedAction == null && string.IsNullOrEmpty(RecommendedAction))
                    {
                        if (EditRecommendationNullCondition())
                        {
                            SaveDialogOption();
                        }
                        else
                        {
                            await NavigateBackAsync();
                            DisableEditRecommendation();
                        }

                    }
                    else
                    {
                        SaveDialogOption();
                    }
                }
                else
                {
                    CannotSaveDialogOption();
                }
            }
            else if (string.IsNullOrEmpty(ResponsiblePersontNameOrEmail) && ResponsiblePersontNameOrEmail == OwnerName ||
                    string.IsNullOrEmpty(Problem) || Impact == SELECT_IMPACT)
            {
                CannotSaveDialogOption();
            }
            else if (string.IsNullOrEmpty(ResponsiblePersontNameOrEmail))
            {
                CannotSaveDialogOption();
            }
            else
            {
                await NavigateBackAsync();
                DisableEditRecommendation();
            }
        }

        /// <summary>
        /// Returns true when anything differs from RecommendationData. Unlike the cancel check,
        /// RecommendedAction must match exactly, so an empty field against a stored null counts as
        /// a difference.
        /// </summary>
        private bool EditCondition()
        {
            if ((string.Equals(ResponsiblePersontNameOrEmail, RecommendationData?.FirstAndLastName)
                    || string.Equals(OwnerName, RecommendationData?.FirstAndLastName)
                    || string.IsNullOrEmpty(ResponsiblePersontNameOrEmail))
                    && (string.Equals(Problem, RecommendationData?.Problem)
                        || string.IsNullOrEmpty(Problem))
                    && string.Equals(RecommendedAction, RecommendationData?.RecommendedAction)
                    && ActionStatus == RecommendationData?.ActionStatusTypeName
                    && (Impact == RecommendationData?.ActionImpactTypeName
                        || Impact == SELECT_IMPACT))
            {
                return ActionTakens != null
                        && RecommendationData.ActionsTaken != null
                        && EditActionTakenCondition();
            }
            else
                return true;
        }

        /// <summary>
        /// Same as EditCondition but ignores RecommendedAction, for the case where the stored value
        /// is null and the field is empty.
        /// </summary>
        private bool EditRecommendationNullCondition()
        {
            if ((string.Equals(ResponsiblePersontNameOrEmail, RecommendationData?.FirstAndLastName)
                    || string.Equals(OwnerName, RecommendationData?.FirstAndLastName)
                    || string.IsNullOrEmpty(ResponsiblePersontNameOrEmail))
                    && (string.Equals(Problem, RecommendationData?.Problem)
                        || string.IsNullOrEmpty(Problem))
                    && ActionStatus == RecommendationData?.ActionStatusTypeName
                    && (Impact == RecommendationData?.ActionImpactTypeName
                        || Impact == SELECT_IMPACT))
            {
                return ActionTakens != null
                        && RecommendationData.ActionsTaken != null
                        && EditActionTakenCondition();
            }
            else
                return true;
        }
        /// <summary>
        /// Disable edit recommendation
        /// </summary>
        private void DisableEditRecommendation()
        {
            // Resets the app-wide add, edit and action-taken-updated flags and clears both action
            // lists so the next page visit starts in add mode with nothing carried over.
            if (App.IsEditRecommendationEnable)
            {
                App.IsEditRecommendationEnable = false;
            }
            if (App.IsAddRecommendationFromSummary)
            {
                App.IsAddRecommendationFromSummary = false;
            }
            if (App.IsActionTakenUpdated)
            {
                App.IsActionTakenUpdated = false;
            }
            ClearActionTaken();
        }

        /// <summary>
        /// Clears Action Taken
        /// </summary>
        private void ClearActionTaken()
        {
            // Clears the existing collections in place rather than replacing them, so the setter's
            // validation does not run and bound views see the reset through collection
            // notifications.
            if (ActionTakens != null && ActionTakens.Count > 0)
            {
                ActionTakens.Clear();
            }

            if (App.Instance.mActionTakens != null && App.Instance.mActionTakens.Count > 0)
            {
                App.Instance.mActionTakens.Clear();
            }
        }

        /// <summary>
        /// Recommendation causes cancel condition of edit
        /// </summary>
        private bool EditActionTakenCondition()
        {
            // True when some current entry has no stored entry with the same description, or none
            // with the same ActionTakenBy, or none with the same ActionTakenOn; each field is
            // matched against the stored list on its own.
            return ActionTakens != null && !ActionTakens.All(x => RecommendationData.ActionsTaken.Any(y => x.ActionDescription == y.ActionDescription))
                    || ActionTakens != null && !ActionTakens.All(item => RecommendationData.ActionsTaken.Any(y => item.ActionTakenBy == y.ActionTakenBy))
                    || ActionTakens != null && !ActionTakens.All(item => RecommendationData.ActionsTaken.Any(y => item.ActionTakenOn == y.ActionTakenOn));
        }

        /// <summary>
        /// Displays Save dialog option
        /// </summary>
        private void SaveDialogOption()
        {
            // Shows Yes, No and Cancel; the dialog commands then route to DialogPopUpYesButton,
            // DialogPopUpNoButton and DialogPopUpCancelButton.
            IsPopUpDialogOptionsVisible = true;
            DialogPopUpMessage = AppResources.txtAddRecommendation_DialogPopUpMessageSave;
            DialogPopUpYes = AppResources.txtCustomDialogPopUp_Yes;
            DialogPopUpNo = AppResources.txtCustomDialogPopUp_No;
            DialogPopUpCancel = AppResources.txtCustomDialogPopUp_Cancel;
            IsDialogPopUpOpenVisiblity = true;
        }

        /// <summary>
        /// Displays can not Save dialog option
        /// </summary>
        private void CannotSaveDialogOption()
        {
            // Hides the option row and sets only Yes and No texts; with save disabled, Yes leaves
            // without saving and No stays.
            IsPopUpDialogOptionsVisible = false;
            DialogPopUpMessage = AppResources.txtAddRecommendation_DialogPopUpMessageCannotSave;
            DialogPopUpYes = AppResources.txtCustomDialogPopUp_Yes;
            DialogPopUpNo = AppResources.txtCustomDialogPopUp_No;
            IsDialogPopUpOpenVisiblity = true;
        }

        private async Task SaveRecommendation(RecommendationInstance recommendation)
        {
            // Cleared first so a result from an earlier save cannot be read as success. The
            // exception delegate is empty, so a failure just leaves it null, and the diagnostics
            // record the request serialized as JSON.
            RecommendationResult = null;
            await AlarmsServiceClientHelper.PerformActionAsync(() =>
            {
                RecommendationResult = App.WebApi.SaveRecommendations(mSelectedFacility.SoldTo, mSelectedFacility.ShipTo, recommendation).Result;
                return true;
            }, (ex) =>
            {
            }, new ServiceDiagnostics
            {
                ServiceName = "SaveRecommendations",
                ServiceDetails = new Dictionary<string, string>
                        { {"soldTo", mSelectedFacility?.SoldTo},{"shipTo", mSelectedFacility?.ShipTo },{"recommendationInstance" ,
                        JsonConvert.SerializeObject(recommendation) } }
            });
        }
        private void ShowEditRecommendationfromSummary()
        {
            // Edit-mode return handling: from the summary it loads the chosen recommendation;
            // after editing or updating an action taken it reloads the list; after adding one it
            // appends the newest entry.
            if (!App.IsAddActionTakenEnable)
            {
                if (App.IsEditRecommendationFromSummary)
                {
                    // The navigation parameter must hold a boxed long, since unboxing with this
                    // cast needs that exact type.
                    mSelectedRecommendationId = (long)GetNavigationParameter("RecommendationId");
                    ShowEditRecommendationCommand.Execute();
                    App.IsEditRecommendationFromSummary = false;
                }
                else if (App.IsEditNewActionTaken || App.IsActionTakenUpdated)
                {
                    ShowActionTakenListCommand.Execute();
                    App.IsEditNewActionTaken = false;
                    return;
                }
            }
            else if (App.IsAddActionTakenEnable && App.IsActionTakenUpdated)
            {
                ShowNewActionTakenListCommand.Execute();
                App.IsActionTakenUpdated = false;
            }
        }
        #endregion

        #region Protected/Public Methods

        public new void OnNavigatedFrom(INavigationParameters parameters)
        {
            // Only forwards to the base class; it exists so interface calls land on this class's
            // member.
            base.OnNavigatedFrom(parameters);
        }

        public new void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Unboxing to int needs the parameter to hold an int; everything below depends on this
            // id, so it is read first.
            mSelectedFacilityId = (int)GetNavigationParameter("FacilityId");

            NavigationBarTitle = GetNavigationParameter("FacilityDisplayText")?.ToString();

            // Navigation bar icon
            FavoriteImage = mFacilitiesViewModel.IsFacilityAFavorite(mSelectedFacilityId) ? (string)Application.Current.Resources["imgFavoriteWhite"] : (string)Application.Current.Resources["imgAddFavorite"];


            //Responsible user search
            mSelectedFacility = mFacilitiesViewModel.GetFacility(mSelectedFacilityId);
            // The signed-in user is fetched once and kept in App for later visits.
            if (App.OipUserByEmailAddress == null)
            {
                OipUserDetailsCommand.Execute();
            }

            if (App.IsEditRecommendationEnable == false)
            {

                // The asset list loads only while App.IsAssetDropdownEnable is set, which this
                // clears, and not when returning after an action taken update, so returning from
                // ActionTakenPage keeps the asset choice.
                if (App.IsActionTakenUpdated == false && App.IsAssetDropdownEnable == true)
                {
                    if (!App.IsAddRecommendationFromSummary)
                    {
                        mSelectedControllerSerialNumber = GetNavigationParameter("ControllerSerialNumber")?.ToString();
                    }
                    GetAssetsParameterCommand.Execute();
                    App.IsAssetDropdownEnable = false;
                }

                if (App.IsActionTakenUpdated)
                {
                    ShowActionTakenListCommand.Execute();
                    App.IsActionTakenUpdated = false;
                }
            }
            else
            {
                ShowEditRecommendationfromSummary();
            }
            // The action-taken flags are cleared here, after ShowEditRecommendationfromSummary has
            // read them, so they only affect the return immediately after ActionTakenPage.
            if (App.IsAddActionTakenEnable)
            {
                App.IsAddActionTakenEnable = false;
            }

            if (App.IsEditActionTakenEnable)
            {
                App.IsEditActionTakenEnable = false;
            }

        }

        public new void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
        }

        /// <summary>
        /// Entry point for the back arrow and for external callers; picks the add or edit exit
        /// dialog logic from the mode flag.
        /// </summary>
        public void DisplayDialogPopUp()
        {
            if (App.IsEditRecommendationEnable == false)
            {
                AddRecommendationDisplayDialogPopUp();
            }
            else
            {
                EditRecommendationDisplayDialogPopUp();
            }
        }
        #endregion
    }
}
