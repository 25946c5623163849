/*
 * Backs a page for adding or editing one action taken at a facility: the user types notes,
 * searches for and picks a responsible person, sets a date, then saves or leaves. Static flags on
 * App (IsAddActionTakenEnable, IsEditActionTakenEnable, IsEditNewActionTaken,
 * IsEditRecommendationEnable) choose the mode. OnNavigatedTo reads the facility and ids from the
 * navigation parameters and, in an edit mode, loads the matching record into the fields. Each
 * setter of the notes, person text and date re-runs ValidateDoneButton, which enables Done for
 * complete input and, when editing, only when something differs from the loaded record. Done
 * writes into App.Instance.mActionTakens or the fetched facility list. Cancel and back paths that
 * leave without saving call DisableEditAction so the shared mode flags are cleared.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Bratero.EnvisionPlatform.Library.Base.Oip;
using Prism;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class ActionTakenPageViewModel : ViewModelBase, INavigationAware
    {
        #region Private variables
        private string mRemainingAddActionCharacters;
        /// <summary>
        /// Text in the person search box. It only counts as a valid owner when it equals OwnerName,
        /// which is set when a name is picked from the search results.
        /// </summary>
        private string mResponsiblePersontNameOrEmail;
        /// <summary>
        /// Date of the action, held as a short date string rather than a DateTime. It is compared
        /// by plain string equality with the loaded record's ActionTakenOn.
        /// </summary>
        private string mCurrentDate;
        private bool mIsPopUpOpen;
        private int mOwnerListHeight;
        private bool mIsDoneEnable;
        private DateTime mSelectedDate;
        private string mActionNotes;
        private int mSelectedFacilityId;
        private string mFavoriteImage;
        /// <summary>
        /// UserId of the owner picked in this visit. It stays 0 until OnOwnerSelected runs, and the
        /// edit methods read 0 as "keep the record's existing owner id".
        /// </summary>
        private long mOipUserId;
        private Facility mSelectedFacility;
        private IControllersViewModel mControllerViewModel;
        private IAlarmsViewModel mAlarmsViewModel;
        private IFacilitiesViewModel mFacilitiesViewModel;
        private IRecommendationsViewModel mRecommendationsViewModel;
        private ObservableCollection<OipUser> mOwnerList;
        /// <summary>
        /// Minimum number of typed characters before a user search runs: "ab" does nothing, "abc"
        /// triggers the lookup.
        /// </summary>
        private const int CHAR_LENGTH = 3;
        /// <summary>
        /// ActionId of the record being edited, read from the "ActionId" navigation parameter in
        /// the edit modes that match by ActionId.
        /// </summary>
        private int mSelectedActionId;
        /// <summary>
        /// ActionTakenId of the record being edited, used only when editing from a recommendation
        /// without IsEditNewActionTaken set.
        /// </summary>
        private int mSelectedActionTakenId;
        /// <summary>
        /// Record loaded for editing; it stays null in add mode or when no item matches the id. The
        /// edit validators compare the fields against it through ?. so a null record compares as
        /// null.
        /// </summary>
        private ActionTaken actionTakenResult;
        private long mSelectedRecommendationId;
        /// <summary>
        /// Facility list fetched in PopulateEditActionTaken. Edits made by
        /// EditActionTakenByActionTakenId change the items of this list in place.
        /// </summary>
        private ObservableCollection<ActionTaken> actionTakensList;
        #endregion

        #region Commands
        public DelegateCommand CancelButtonCommand { get; }
        public DelegateCommand ShowOwnersListCommand { get; }
        public ICommand OnOwnerSelectedCommand { get; set; }
        public DelegateCommand ShowPopUpCommand { get; }
        public DelegateCommand<object> ShowDatePickerCommand { get; }
        public DelegateCommand DoneButtonCommand { get; }
        public DelegateCommand GoBackCommand { get; }
        public DelegateCommand DialogPopUpYesCommand { get; }
        public DelegateCommand DialogPopUpNoCommand { get; }
        public DelegateCommand DialogPopUpCancelCommand { get; }
        public DelegateCommand EditActionTakenCommand { get; }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public ActionTakenPageViewModel(INavigationService navigationService, IControllersViewModel controllerViewModel, IAlarmsViewModel alarmsViewModel, IFacilitiesViewModel facilitiesViewModel, IRecommendationsViewModel recommendationsViewModel, ICustomNavigationHelper customNavigationHelper)
            : base(navigationService, customNavigationHelper, "Actions Taken Screen")
        {
            mControllerViewModel = controllerViewModel;
            mAlarmsViewModel = alarmsViewModel;
            mFacilitiesViewModel = facilitiesViewModel;
            mRecommendationsViewModel = recommendationsViewModel;
            // SelectedDate starts at today's date. CurrentDate, the string the save and validation
            // logic use, stays null until a date is picked or an edit record is loaded.
            SelectedDate = DateTime.Today.Date;
            Title = "Actions Taken Page";
            // Done starts disabled; only ValidateDoneButton, run from the field setters, turns it
            // on.
            IsDoneEnable = false;

            //Commands
            CancelButtonCommand = new DelegateCommand(CancelButton);
            // The async lambda is needed because ShowOwnersList returns a Task while
            // DelegateCommand takes a synchronous Action.
            ShowOwnersListCommand = new DelegateCommand(async () =>
            {
                await ShowOwnersList();
            });
            // Despite its name, this command only closes the owner-list popup.
            ShowPopUpCommand = new DelegateCommand(ClosePopUp);
            ShowDatePickerCommand = new DelegateCommand<object>(ShowDatePicker);
            // Command<OipUser> passes the tapped list item from the view straight to
            // OnOwnerSelected.
            OnOwnerSelectedCommand = new Command<OipUser>((ItemTapped) => OnOwnerSelected(ItemTapped));
            DoneButtonCommand = new DelegateCommand(DoneButton);
            GoBackCommand = new DelegateCommand(GoBackArrow);
            DialogPopUpYesCommand = new DelegateCommand(DialogPopUpYesButton);
            DialogPopUpNoCommand = new DelegateCommand(DialogPopUpNoButton);
            DialogPopUpCancelCommand = new DelegateCommand(DialogPopUpCancelButton);
            EditActionTakenCommand = new DelegateCommand(EditActionTaken);

            // The edit grid is visible in any add or edit mode. The flags are read once here, so
            // they must be set before the page's view model is built.
            if (App.IsAddActionTakenEnable || App.IsEditActionTakenEnable || App.IsEditNewActionTaken)
            {
                IsEditGridVisible = true;
            }
            else
            {
                IsEditGridVisible = false;
            }
        }
        #endregion

        /// <summary>
        /// PopulateEditActionTaken is async void, so it returns at its first await. IsLoading
        /// therefore goes back to false before the record is fetched and the fields are filled.
        /// </summary>
        private void EditActionTaken()
        {
            IsLoading = true;
            PopulateEditActionTaken();
            IsLoading = false;
        }

        /// <summary>
        /// The mode flags choose how the record is found. A direct edit of an action taken, or a
        /// new action taken opened from a recommendation, matches by ActionId. Any other edit from
        /// a recommendation matches by ActionTakenId. Both lookups search the same facility list.
        /// The owner name is written to both ResponsiblePersontNameOrEmail and OwnerName, so the
        /// loaded record passes the rule that the typed text must equal the picked owner.
        /// </summary>
        private async void PopulateEditActionTaken()
        {

            if (await App.IsDataConnected())
            {
                if (App.IsEditActionTakenEnable)
                {
                    PopulateEditActionTakenByActionId();
                }
                else if (!App.IsEditNewActionTaken)
                {
                    PopulateEditActionTakenByActionTakenId();
                }
                else
                {
                    PopulateEditActionTakenByActionId();
                }
                // The fields are loaded only when the list has items and one of them matches the
                // id.
                if (actionTakensList != null && actionTakensList.Any() && actionTakenResult != null)
                {
                    ActionNotes = actionTakenResult.ActionDescription;
                    ResponsiblePersontNameOrEmail = actionTakenResult.ActionTakenBy.FirstAndLastName;
                    CurrentDate = actionTakenResult.ActionTakenOn;
                    OwnerName = actionTakenResult.ActionTakenBy.FirstAndLastName;
                }
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
            }

        }

        /// <summary>
        /// Populate ActionTaken Data by ActionId
        /// </summary>
        private void PopulateEditActionTakenByActionId()
        {
            // The list is rebuilt from the recommendations view model on each call, and
            // FirstOrDefault leaves actionTakenResult null when no ActionId matches.
            actionTakensList = new ObservableCollection<ActionTaken>(mRecommendationsViewModel.GetActionTakensbyFacilityId(mSelectedFacilityId));

            if (actionTakensList != null && actionTakensList.Any())
            {
                actionTakenResult = actionTakensList.Where(x => x.ActionId == mSelectedActionId).FirstOrDefault();
            }
        }

        /// <summary>
        /// Populate ActionTaken data by ActionTakenId
        /// </summary>
        private void PopulateEditActionTakenByActionTakenId()
        {
            // Same fetch as the ActionId variant; only the match key differs.
            actionTakensList = new ObservableCollection<ActionTaken>(mRecommendationsViewModel.GetActionTakensbyFacilityId(mSelectedFacilityId));

            if (actionTakensList != null && actionTakensList.Any())
            {
                actionTakenResult = actionTakensList.Where(x => x.ActionTakenId == mSelectedActionTakenId).FirstOrDefault();
            }
        }

        private void DialogPopUpCancelButton()
        {
            IsDialogPopUpOpenVisiblity = false;
        }

        /// <summary>
        /// IsDoneEnable gives "No" two meanings. When Done is enabled, the keep dialog is being
        /// answered, so "No" discards the changes, clears the mode flags and goes back. Otherwise
        /// "No" only closes the dialog.
        /// </summary>
        private async void DialogPopUpNoButton()
        {
            if (IsDoneEnable)
            {
                IsDialogPopUpOpenVisiblity = false;
                DisableEditAction();
                await NavigateBackAsync();
            }
            else
            {
                IsDialogPopUpOpenVisiblity = false;
            }
        }

        /// <summary>
        /// When Done is enabled, "Yes" saves by running the Done command, which navigates back on
        /// success. When Done is disabled, the not-complete dialog is being answered, so "Yes"
        /// discards the input, clears the mode flags and goes back.
        /// </summary>
        private async void DialogPopUpYesButton()
        {
            if (IsDoneEnable)
            {
                DoneButtonCommand.Execute();
                IsDialogPopUpOpenVisiblity = false;
            }
            else
            {
                IsDialogPopUpOpenVisiblity = false;
                DisableEditAction();
                await NavigateBackAsync();
            }
        }

        private void GoBackArrow()
        {
            DisplayDialogPopUp();
        }

        /// <summary>
        /// Requires a data connection. In add mode the new entry is appended and the app's whole
        /// list is stored for the facility; in edit mode EditActionTakenDoneButton applies the
        /// changes. App.IsActionTakenUpdated is then set for the previous page before going back.
        /// Any exception clears IsLoading, shows its message and is logged, and the page stays
        /// open.
        /// </summary>
        private async void DoneButton()
        {


            if (await App.IsDataConnected())
            {
                try
                {
                    if (App.IsAddActionTakenEnable)
                    {
                        ActionTakenDoneButton();
                        // In add mode the list is stored whenever it holds items, even if
                        // ActionTakenDoneButton appended nothing because a check failed.
                        if (App.Instance.mActionTakens != null && App.Instance.mActionTakens.Any())
                        {
                            mRecommendationsViewModel.AddActionTakensbyFacilityId(mSelectedFacilityId, App.Instance.mActionTakens);
                        }
                    }
                    else
                    {
                        EditActionTakenDoneButton();
                    }
                    App.IsActionTakenUpdated = true;
                    await NavigateBackAsync();
                }
                catch (Exception ex)
                {
                    IsLoading = false;
                    App.Instance.DisplayAlert(ex.Message, AppResources.txtOk, null);
                    AlarmsServiceClientHelper.LogExceptions(ex, AppResources.txtFailureMessage);
                }
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
            }


        }

        /// <summary>
        /// Every check must pass or nothing is appended. App.ActionTakenCount is incremented before
        /// use, so if the count is 2 the new entry gets 3 and successive entries get increasing
        /// numbers. The creator id comes from App.OipUserByEmailAddress and the source is
        /// ControllerApp.
        /// </summary>
        private void ActionTakenDoneButton()
        {
            if (IsDoneEnable && !string.IsNullOrEmpty(ActionNotes) && !string.IsNullOrEmpty(ResponsiblePersontNameOrEmail) && !string.IsNullOrEmpty(CurrentDate) && ActionsTakenBy != null && App.OipUserByEmailAddress != null)
            {
                App.ActionTakenCount++;
                App.Instance.mActionTakens.Add(new ActionTaken(ActionNotes, mOipUserId, CurrentDate, ActionsTakenBy, App.ActionTakenCount, 0, 0, App.OipUserByEmailAddress.UserId, DateTime.Now, SourceApplicationType.ControllerApp));
            }
        }

        private void EditActionTakenDoneButton()
        {
            // Because && binds tighter than ||, this block runs either when all of the first four
            // checks hold or when ActionsTakenBy alone is non-null.
            if (IsDoneEnable && !string.IsNullOrEmpty(ActionNotes) && !string.IsNullOrEmpty(ResponsiblePersontNameOrEmail) && !string.IsNullOrEmpty(CurrentDate) || ActionsTakenBy != null)
            {
                // The three branches mirror the lookup in PopulateEditActionTaken. A direct edit
                // changes the app's in-memory list by ActionId and stores it for the facility. A
                // recommendation edit changes the fetched list by ActionTakenId. A new action
                // taken opened from a recommendation changes a List made from the fetched list by
                // ActionId.
                if (App.IsEditActionTakenEnable)
                {
                    EditActiontakenByActionId(App.Instance.mActionTakens, mSelectedActionId);
                    if (App.Instance.mActionTakens != null && App.Instance.mActionTakens.Any())
                    {
                        mRecommendationsViewModel.AddActionTakensbyFacilityId(mSelectedFacilityId, App.Instance.mActionTakens);
                    }
                }
                else if (!App.IsEditNewActionTaken)
                {
                    EditActionTakenByActionTakenId(actionTakensList, mSelectedActionTakenId);
                }
                else
                {
                    // ToList turns the ObservableCollection into the List type the method takes.
                    EditActiontakenByActionId(actionTakensList.ToList(), mSelectedActionId);
                }
            }
        }


        // Edit ActionTaken By ActionId
        private void EditActiontakenByActionId(List<ActionTaken> actionTakens, int actionId)
        {
            if (actionTakens != null && actionTakens.Count > 0)
            {
                // Select is lazy, so the trailing ToList is what makes the assignments run;
                // without it no item would be changed. Every item with the ActionId is updated,
                // not just the first.
                actionTakens.Where(x => x.ActionId == actionId).Select(item =>
                  {
                      item.ActionDescription = ActionNotes;
                      item.ActionTakenOn = CurrentDate;
                      // With no owner picked in this visit (mOipUserId still 0, ActionsTakenBy
                      // null), the owner id and owner object come from actionTakenResult, so that
                      // record must have been loaded.
                      if (mOipUserId == 0)
                      {
                          item.ActionTakenById = actionTakenResult.ActionTakenById;
                      }
                      else
                      {
                          item.ActionTakenById = mOipUserId;
                      }
                      if (ActionsTakenBy == null)
                      {
                          item.ActionTakenBy = actionTakenResult.ActionTakenBy;
                      }
                      else
                      {
                          item.ActionTakenBy = ActionsTakenBy;
                      }
                      return item;
                  }).ToList();

            }
        }

        //Edit ActionTaken by ActionTakenId
        private void EditActionTakenByActionTakenId(ObservableCollection<ActionTaken> actionTakens, int actionTakenId)
        {
            if (actionTakens != null)
            {
                // This works the same way as the ActionId variant, with ToList forcing the lazy
                // Select. In addition it stamps the source application and, when the signed-in
                // user is known, sets ModifiedBy to that user's id.
                actionTakens.Where(x => x.ActionTakenId == actionTakenId).Select(item =>
                {
                    item.ActionDescription = ActionNotes;
                    item.ActionTakenOn = CurrentDate;
                    item.SourceApplicationTypeId = SourceApplicationType.ControllerApp;
                    if (mOipUserId == 0)
                    {
                        item.ActionTakenById = actionTakenResult.ActionTakenById;
                    }
                    else
                    {
                        item.ActionTakenById = mOipUserId;
                    }
                    if (ActionsTakenBy == null)
                    {
                        item.ActionTakenBy = actionTakenResult.ActionTakenBy;
                    }
                    else
                    {
                        item.ActionTakenBy = ActionsTakenBy;
                    }
                    if (App.OipUserByEmailAddress != null)
                    {
                        item.ModifiedBy = App.OipUserByEmailAddress.UserId;
                    }
                    return item;
                }).ToList();
            }
        }



        /// <summary>
        /// Datepicker Iteam Selected event
        /// </summary>
        /// <param name="obj"></param>
        private void ShowDatePicker(object obj)
        {
            // The command parameter must be the view's DatePicker; any other non-null object makes
            // the cast throw. Focus opens the picker.
            if (obj != null)
            {
                DatePicker datePicker = (DatePicker)obj;
                datePicker.Focus();
                // Filling CurrentDate with today's date makes an untouched picker count as a
                // chosen date. That matters because DateSelected only reports a change of date.
                if (string.IsNullOrEmpty(CurrentDate))
                {
                    CurrentDate = DateTime.Today.Date.ToShortDateString();
                }
                datePicker.DateSelected += DatePicker_DateSelected;
            }
        }

        /// <summary>
        /// Stores the picked date in the same short-date string form that the seeding above uses.
        /// </summary>
        private void DatePicker_DateSelected(object sender, DateChangedEventArgs e)
        {
            CurrentDate = e.NewDate.ToShortDateString();
        }

        /// <summary>
        /// Owner Selected method
        /// </summary>
        /// <param name="itemTapped"></param>
        private void OnOwnerSelected(OipUser itemTapped)
        {
            // OwnerName is assigned before ResponsiblePersontNameOrEmail because that setter
            // re-runs validation, which requires the two strings to be equal. With the reverse
            // order the check would see the old OwnerName.
            if (itemTapped != null)
            {
                ActionsTakenBy = new OipUser();
                ActionsTakenBy = itemTapped; // this object used for save user details
                OwnerName = itemTapped.FirstAndLastName; // this variable is used to display name in the text box

                mOipUserId = itemTapped.UserId; // To keep track of the Controller UserId
                ResponsiblePersontNameOrEmail = OwnerName;
                IsPopUpOpen = false;
            }
        }

        /// <summary>
        /// Plain auto-property with no change notification. Setting it alone does not re-run
        /// validation, so its value only counts at the next setter of the notes, person text or
        /// date.
        /// </summary>
        public string OwnerName { get; set; }

        /// <summary>
        /// Owner picked from the search list. When it is null, edits keep the loaded record's
        /// owner, and add mode appends nothing.
        /// </summary>
        public OipUser ActionsTakenBy { get; set; }

        public string FavoriteImage
        {
            get
            {
                return mFavoriteImage;
            }
            set
            {
                // SetProperty returns true only when the value actually changed, so this and the
                // other setters raise their extra notification only on a real change.
                if (SetProperty(ref mFavoriteImage, value))
                {
                    RaisePropertyChanged("FavoriteImage");
                }
            }
        }

        /// <summary>
        /// Hides the keyboard first so the results popup is not covered by it, then searches only
        /// when at least CHAR_LENGTH characters are typed. The loading overlay is hidden after the
        /// search returns.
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

        private void ClosePopUp()
        {
            IsPopUpOpen = false;
        }


        private bool mIsEditGridVisible;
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

        public string ActionNotes
        {
            get
            {
                return mActionNotes;
            }
            set
            {
                if (SetProperty(ref mActionNotes, value))
                {
                    RaisePropertyChanged("ActionNotes");
                    // Each edit of the notes re-evaluates whether Done can be enabled.
                    ValidateDoneButton();
                }
            }
        }

        /// <summary>
        /// Unlike the other properties, this raises the notification on every assignment, even if
        /// the same collection is assigned again.
        /// </summary>
        public ObservableCollection<OipUser> OwnerList { get { return mOwnerList; } set { mOwnerList = value; RaisePropertyChanged("OwnerList"); } }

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
        /// Is the name list popup open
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

        public string RemainingAddActionCharacters
        {
            get { return mRemainingAddActionCharacters; }
            set {
                if (SetProperty(ref mRemainingAddActionCharacters, value))
                {
                    RaisePropertyChanged("mRemainingAddActionCharacters");
                }
            }
        }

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
                    // The search text and the picked owner are compared during validation. Typing
                    // after picking a name breaks the equality with OwnerName and disables Done
                    // until a name is picked again.
                    ValidateDoneButton();
                }
            }
        }

        public DateTime SelectedDate
        {
            get
            {
                return mSelectedDate;
            }
            set
            {
                if (SetProperty(ref mSelectedDate, value))
                {
                    RaisePropertyChanged("SelectedDate");
                }
            }
        }

        public bool IsDoneEnable
        {
            get
            {
                return mIsDoneEnable;
            }
            set
            {
                if (SetProperty(ref mIsDoneEnable, value))
                {
                    RaisePropertyChanged("IsDoneEnable");
                }
            }
        }

        public string CurrentDate
        {
            get
            {
                return mCurrentDate;
            }
            set
            {
                if (SetProperty(ref mCurrentDate, value))
                {
                    RaisePropertyChanged("CurrentDate");
                    ValidateDoneButton();
                }
            }
        }

        #region Add Action Taken
        /// <summary>
        /// Validate done button
        /// </summary>
        private void ValidateDoneButton()
        {
            if (App.IsAddActionTakenEnable)
            {
                ValidateActionTaken();
            }
            else
            {
                ValidateEditActionTaken();
            }
        }

        /// <summary>
        /// In add mode, Done needs all of these. Picking "A B" sets both the search text and
        /// OwnerName to "A B", so with notes and a date, Done is enabled. Typing one more letter
        /// makes the search text differ from OwnerName and disables Done.
        /// </summary>
        private void ValidateActionTaken()
        {
            if (CurrentDate != null
            && !string.IsNullOrEmpty(ResponsiblePersontNameOrEmail)
            && ResponsiblePersontNameOrEmail == OwnerName
            && !string.IsNullOrEmpty(ActionNotes))
            {
                IsDoneEnable = true;
            }
            else
            {
                IsDoneEnable = false;
            }
        }
        #endregion


        #region Edit ActionTaken

        /// <summary>
        /// Done is considered only when something differs from the loaded record. That means a new
        /// owner name not matching the record in either the text or OwnerName, a different date, or
        /// changed non-empty notes. Example: the record's notes are changed and the owner is
        /// unchanged, with the text still equal to OwnerName, so Done is enabled. If the notes are
        /// cleared and nothing else changed, every clause is false and Done is disabled. Right
        /// after loading, all fields match the record, so Done starts disabled.
        /// </summary>
        private void ValidateEditActionTaken()
        {
            if ((!string.Equals(ResponsiblePersontNameOrEmail, actionTakenResult?.ActionTakenBy.FirstAndLastName)
            && !string.Equals(OwnerName, actionTakenResult?.ActionTakenBy.FirstAndLastName)
            && !string.IsNullOrEmpty(ResponsiblePersontNameOrEmail))
            || (!string.Equals(CurrentDate, actionTakenResult?.ActionTakenOn))
            || (!string.Equals(ActionNotes, actionTakenResult?.ActionDescription)
            && !string.IsNullOrEmpty(ActionNotes)))
            {
                if (!string.IsNullOrEmpty(ResponsiblePersontNameOrEmail)
                && ResponsiblePersontNameOrEmail == OwnerName
                && !string.IsNullOrEmpty(ActionNotes))
                {
                    IsDoneEnable = true;
                }
                else
                {
                    // This point is reached only when the search text is empty, differs from
                    // OwnerName, or the notes are empty. Those are the same checks
                    // EditActionTakenCondition repeats before enabling Done.
                    EditActionTakenCondition();
                }
            }
            else
            {
                IsDoneEnable = false;
            }
        }

        private void EditActionTakenCondition()
        {
            // The checks first ask whether the notes changed, or the date and owner both changed.
            // They then ask again that the search text is non-empty and equals OwnerName and that
            // the notes are non-empty. Done is enabled only if both hold.
            if ((!string.Equals(ActionNotes, actionTakenResult?.ActionDescription)
            && !string.IsNullOrEmpty(ActionNotes))
            || (!string.Equals(CurrentDate, actionTakenResult?.ActionTakenOn)
            && (!string.Equals(ResponsiblePersontNameOrEmail, actionTakenResult?.ActionTakenBy.FirstAndLastName))
            && (!string.Equals(OwnerName, actionTakenResult?.ActionTakenBy.FirstAndLastName)
            && !string.IsNullOrEmpty(ResponsiblePersontNameOrEmail))))
            {
                if (!string.IsNullOrEmpty(ResponsiblePersontNameOrEmail)
                && ResponsiblePersontNameOrEmail == OwnerName
                && !string.IsNullOrEmpty(ActionNotes))
                {
                    IsDoneEnable = true;
                }
                else
                {
                    IsDoneEnable = false;
                }
            }
            else
            {
                IsDoneEnable = false;
            }
        }

        #endregion

        /// <summary>
        /// Populate the owners list
        /// </summary>
        private async Task populateOwnersList()
        {
            // mSelectedFacility, set in OnNavigatedTo, supplies the sold-to and ship-to values for
            // the user search, so this must not run before navigation.
            if (await App.IsDataConnected())
            {
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    // The web call is waited on with .Result inside the delegate given to
                    // PerformActionAsync. That helper's error callback below handles failures with
                    // a toast.
                    IList<Bratero.EnvisionPlatform.Library.Model.OipModels.OipUser> users = App.WebApi.GetUserDetails(mSelectedFacility.SoldTo, mSelectedFacility.ShipTo, ResponsiblePersontNameOrEmail).Result;
                    OwnerList = new ObservableCollection<OipUser>();

                    if (users != null && users.Count > 0)
                    {
                        // Platform users are mapped to the app's OipUser. The display name is the
                        // first and last name joined by a space, and the list is sorted by that
                        // display name.
                        OwnerList = new ObservableCollection<OipUser>((from userList in users
                                                                        select new OipUser()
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
                                                                            CurrencyCode = userList.CurrencyCode
                                                                        }).ToList().OrderBy(x => x.FirstAndLastName));

                        // The popup height is a fixed row height times the number of users. Three
                        // users give 132 on iOS and 150 on other platforms.
                        if (Device.RuntimePlatform == "iOS")
                        {
                            OwnerListHeight = OwnerList.Count * 44;
                        }
                        else
                        {
                            OwnerListHeight = OwnerList.Count * 50; //for Android
                        }
                        IsPopUpOpen = true;
                    }
                    else
                    {
                        // An empty result shows a "no users found" toast on the main thread, and
                        // the popup stays closed.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            ShowToastMessage(AppResources.txtAddActionsTaken_ToastMessage_NoUsersFound);
                        });
                    }
                    return true;
                },
                 (ex) =>
                 {
                     IsLoading = false;
                     ShowToastMessage(AppResources.txtFailureMessage);
                 },
                 new ServiceDiagnostics()
                 {
                     ServiceName = "GetUserDetails",
                     ServiceDetails = new Dictionary<string, string>()
                        {
                              { "soldTo", mSelectedFacility.SoldTo },
                              { "shipTo", mSelectedFacility.ShipTo },
                              { "searchKeyWord", ResponsiblePersontNameOrEmail }
                        }
                 }
                 );
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
            }
        }

        /// <summary>
        /// The Cancel button clicked     
        /// </summary>
        private void CancelButton()
        {

            // The mode flag picks which cancel rules apply.
            if (App.IsAddActionTakenEnable)
            {
                ActionTakenCancel();
            }
            else
            {
                EditActionTakenCancel();
            }
        }

        /// <summary>
        /// Add ActionTaken Cancel button clicked         
        /// </summary>
        private async void ActionTakenCancel()
        {
            // Any non-empty field asks for confirmation before the input is thrown away; an empty
            // form leaves at once. On leaving, the fields are reset after navigation.
            if (!string.IsNullOrEmpty(ActionNotes) || !string.IsNullOrEmpty(ResponsiblePersontNameOrEmail) || !string.IsNullOrEmpty(CurrentDate))
            {
                // CancelPopUpAsync puts "No" on the confirm button and "Yes" on the cancel button,
                // so a false result means the user tapped "Yes" and the page should be left.
                if (!await CancelPopUpAsync())
                {
                    await NavigateBackAsync();
                    DisableEditAction();
                    ActionNotes = string.Empty;
                    ResponsiblePersontNameOrEmail = string.Empty;
                    SelectedDate = DateTime.Today.Date;
                    CurrentDate = string.Empty;
                }
            }
            else
            {
                DisableEditAction();
                await NavigateBackAsync();
            }
        }

        // Edit ActionTaken cancel
        private async void EditActionTakenCancel()
        {
            // Confirmation is asked when the owner, date or notes differ from the loaded record.
            // It is also asked when the person text or notes are empty. Only an unchanged,
            // complete form leaves without asking.
            if ((!string.Equals(ResponsiblePersontNameOrEmail, actionTakenResult?.ActionTakenBy.FirstAndLastName)
            && !string.Equals(OwnerName, actionTakenResult?.ActionTakenBy.FirstAndLastName)
            && !string.IsNullOrEmpty(ResponsiblePersontNameOrEmail))
            || (!string.Equals(CurrentDate, actionTakenResult?.ActionTakenOn)
            && !string.IsNullOrEmpty(CurrentDate)
            || (!string.Equals(ActionNotes, actionTakenResult?.ActionDescription)
            && !string.IsNullOrEmpty(ActionNotes))))
            {
                if (!await CancelPopUpAsync())
                {
                    DisableEditAction();
                    await NavigateBackAsync();
                }
            }
            else if (string.IsNullOrEmpty(ResponsiblePersontNameOrEmail) || string.IsNullOrEmpty(ActionNotes))
            {
                if (!await CancelPopUpAsync())
                {
                    DisableEditAction();
                    await NavigateBackAsync();
                }
            }
            else
            {
                DisableEditAction();
                await NavigateBackAsync();
            }
        }

        /// <summary>
        /// Disable AddActionTaken and EditActionTaken
        /// </summary>
        private void DisableEditAction()
        {
            // The mode flags are static state on App, read by the constructor, OnNavigatedTo and
            // validation. Clearing them here keeps the next visit from starting in a leftover
            // mode.
            if (App.IsEditActionTakenEnable)
            {
                App.IsEditActionTakenEnable = false;
            }
            if (App.IsEditNewActionTaken)
            {
                App.IsEditNewActionTaken = false;
            }

            if (App.IsAddActionTakenEnable)
            {
                App.IsAddActionTakenEnable = false;
            }
        }

        /// <summary>
        /// Display the "are you sure?" alert
        /// </summary>
        private async Task<bool> CancelPopUpAsync()
        {
            // ConfirmAsync takes the message, a null title, then the OK and cancel labels. The
            // result is true only when the "No" button is tapped.
            return await UserDialogs.Instance.ConfirmAsync(AppResources.txtAddRecommendation_CancelPopUpMessage, null, AppResources.txtNo, AppResources.txtYes);
        }

        /// <summary>
        /// Displays the "Do you want to keep the action taken?" dialog displays
        /// if either the ActionNotes, ResponsiblePersontNameOrEmail or CurrentDate are set
        /// Add ActionTaken DialogPopup
        /// </summary>
        private async void DisplayActionTakenDialogPopUp()
        {
            // All three fields filled leads to the keep dialog, some filled leads to the
            // not-complete dialog, and none filled leaves at once.
            if (!string.IsNullOrEmpty(ActionNotes) && !string.IsNullOrEmpty(ResponsiblePersontNameOrEmail) && !string.IsNullOrEmpty(CurrentDate))
            {
                KeepActionTakenDialog();
            }
            else if (!string.IsNullOrEmpty(ActionNotes) || !string.IsNullOrEmpty(ResponsiblePersontNameOrEmail) || !string.IsNullOrEmpty(CurrentDate))
            {
                ActionTakenNotCompleteDialog();
            }
            else
            {
                DisableEditAction();
                await NavigateBackAsync();
            }
        }

        // Edit ActionTaken DialogPopup (fields which came empty when open on add Actiontaken)
        private async void DisplayEditActionTakenDialogPopUp()
        {
            // The change test matches ValidateEditActionTaken, except that changed notes count
            // only while Done is enabled. A changed record goes to the not-complete dialog or the
            // keep dialog. An unchanged record goes to the not-complete dialog if it is
            // incomplete, otherwise the page is left.
            if ((!string.Equals(ResponsiblePersontNameOrEmail, actionTakenResult?.ActionTakenBy.FirstAndLastName)
            && !string.Equals(OwnerName, actionTakenResult?.ActionTakenBy.FirstAndLastName)
            && !string.IsNullOrEmpty(ResponsiblePersontNameOrEmail))
            || (!string.Equals(CurrentDate, actionTakenResult?.ActionTakenOn))
            || (!string.Equals(ActionNotes, actionTakenResult?.ActionDescription)
            && !string.IsNullOrEmpty(ActionNotes)
            && IsDoneEnable))
            {
                bool isActionTakenIncomplete = IsActionTakenIncomplete();
                if (isActionTakenIncomplete)
                {
                    ActionTakenNotCompleteDialog();
                }
                else
                {
                    KeepActionTakenDialog();
                }
            }
            else
            {
                bool isActionTakenIncomplete = IsActionTakenIncomplete();
                if (isActionTakenIncomplete)
                {
                    ActionTakenNotCompleteDialog();
                }
                else
                {
                    DisableEditAction();
                    await NavigateBackAsync();
                }
            }
        }

        /// <summary>
        /// The record is incomplete when the notes or the person text are empty, or when the typed
        /// text no longer equals the picked OwnerName.
        /// </summary>
        private bool IsActionTakenIncomplete()
        {
            return (string.IsNullOrEmpty(ActionNotes)
            || string.IsNullOrEmpty(ResponsiblePersontNameOrEmail)
            || !string.Equals(ResponsiblePersontNameOrEmail, OwnerName));
        }

        /// <summary>
        /// The keep dialog shows the Yes, No and Cancel options. DialogPopUpYes and DialogPopUpNo
        /// then read IsDoneEnable to decide what each answer does.
        /// </summary>
        private void KeepActionTakenDialog()
        {
            IsPopUpDialogOptionsVisible = true;
            DialogPopUpMessage = AppResources.txtAddActionsTaken_KeepThisAction;
            DialogPopUpYes = AppResources.txtCustomDialogPopUp_Yes;
            DialogPopUpNo = AppResources.txtCustomDialogPopUp_No;
            DialogPopUpCancel = AppResources.txtCustomDialogPopUp_Cancel;
            IsDialogPopUpOpenVisiblity = true;
        }

        /// <summary>
        /// The not-complete dialog hides the options row that includes Cancel and only sets the Yes
        /// and No labels.
        /// </summary>
        private void ActionTakenNotCompleteDialog()
        {
            IsPopUpDialogOptionsVisible = false;
            DialogPopUpMessage = AppResources.txtAddActionsTaken_ActionIsNotComplete;
            DialogPopUpYes = AppResources.txtCustomDialogPopUp_Yes;
            DialogPopUpNo = AppResources.txtCustomDialogPopUp_No;
            IsDialogPopUpOpenVisiblity = true;
        }

        /// <summary>
        /// The class lists INavigationAware again, so Prism's interface calls reach these "new"
        /// methods. A call made through a ViewModelBase reference reaches the base method instead.
        /// </summary>
        public new void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        public new void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // The "FacilityId" parameter must be a boxed int, or the cast throws. The facility id
            // must be set before the favourite image and facility lookups that use it.
            mSelectedFacilityId = (int)GetNavigationParameter("FacilityId");
            NavigationBarTitle = GetNavigationParameter("FacilityDisplayText")?.ToString();
            FavoriteImage = mFacilitiesViewModel.IsFacilityAFavorite(mSelectedFacilityId) ? (string)Prism.PrismApplicationBase.Current.Resources["imgFavoriteWhite"] : (string)Prism.PrismApplicationBase.Current.Resources["imgAddFavorite"];
            mSelectedFacility = mFacilitiesViewModel.GetFacility(mSelectedFacilityId);

            // A direct edit of an action taken reads its ActionId and loads the record right away.
            if (App.IsEditActionTakenEnable)
            {
                mSelectedActionId = (int)GetNavigationParameter("ActionId");
                EditActionTakenCommand.Execute();
            }

            // An edit opened from a recommendation, with no direct edit or add active, reads
            // either the ActionTakenId and RecommendationId or, for a new action taken, the
            // ActionId. It then loads the record. The two blocks cannot both run because this one
            // requires IsEditActionTakenEnable to be false.
            if (App.IsEditRecommendationEnable && !App.IsEditActionTakenEnable && !App.IsAddActionTakenEnable)
            {
                if (!App.IsEditNewActionTaken)
                {
                    // Convert.ToInt32 accepts any convertible value here, whereas the (int) and
                    // (long) casts need a boxed value of exactly that type.
                    mSelectedActionTakenId = Convert.ToInt32(GetNavigationParameter("ActionTakenId"));
                    mSelectedRecommendationId = (long)GetNavigationParameter("RecommendationId");
                }
                else
                {
                    mSelectedActionId = (int)GetNavigationParameter("ActionId");
                }
                EditActionTakenCommand.Execute();
            }
        }

        public new void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
        }


        /// <summary>
        /// The back arrow comes here. Add mode decides from which fields are filled, and edit mode
        /// decides from what differs from the loaded record.
        /// </summary>
        public void DisplayDialogPopUp()
        {
            if (App.IsAddActionTakenEnable)
            {
                DisplayActionTakenDialogPopUp();
            }
            else
            {
                DisplayEditActionTakenDialogPopUp();
            }
        }
    }
}
