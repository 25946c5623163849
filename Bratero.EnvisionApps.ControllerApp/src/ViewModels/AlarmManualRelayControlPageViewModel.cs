/*
 * Drives a page that lists a controller's manual relays, lets the user choose On or Off and a
 * duration for each, and submits the chosen relay actions against the selected alarm. On
 * navigation it reads the alarm and controller identifiers, builds the picker options and runs the
 * refresh command, which fetches relay names from the web API, rebuilds AlarmManualRelays and
 * empties the pending action list. Each picker selection updates the matching relay row and
 * replaces that relay's entry in ControllerRelayControlActionList. Saving fills durations, user,
 * alarm and timestamps into those actions, validates them, sends them and navigates back on
 * success.
 */
using Acr.UserDialogs;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

using AppResources = Bratero.EnvisionApps.ControllerApp.Resources.AppResources;
using AlarmsServiceClientHelper = Bratero.EnvisionApps.ControllerApp.Helpers.AlarmsServiceClientHelper;
using AlarmManualRelay = Bratero.EnvisionApps.ControllerApp.Models.AlarmManualRelay;
using ControllerRelayControlActions = Bratero.EnvisionPlatform.Library.Model.Alarms.ControllerRelayControlActions;
using ServiceDiagnostics = Bratero.EnvisionApps.Library.AppCore.Helpers.ServiceDiagnostics;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class AlarmManualRelayControlPageViewModel : ViewModelBase, INavigationAware, INavigatedAware
    {
        #region Global variables
        /// <summary>
        /// Copied into every action's ContAlarmLogId when saving.
        /// </summary>
        private int mSelectedAlarmId;
        /// <summary>
        /// The controller fields are set in OnNavigatedTo before the first refresh, then passed to
        /// GetManualRelaysByControllerId and recorded in its diagnostics.
        /// </summary>
        private int mControllerId;
        private int mConTechId;
        bool mIsControllerNexGen = true;
        string mControllerSerialNumber = string.Empty;
        #endregion

        #region Private variables
        /// <summary>
        /// Set to true only when a fetch returns at least one relay.
        /// </summary>
        private bool mHasManualRelays;
        private string mNoManualRelaysText = string.Empty;
        private ObservableCollection<AlarmManualRelay> mAlarmManualRelays;
        /// <summary>
        /// Pending actions, holding an entry only for relays whose picker has a non-blank state; a
        /// refresh replaces it with an empty list.
        /// </summary>
        IList<ControllerRelayControlActions> mControllerRelayControlActionList;
        /// <summary>
        /// Picker items whose positions matter: the selection handler turns the selected index into
        /// a relay state.
        /// </summary>
        List<string> mAlarmManualRelayOptions;
        #endregion

        #region Properties
        public bool HasManualRelays
        {
            get { return mHasManualRelays; }
            set { SetProperty(ref mHasManualRelays, value, "HasManualRelays"); }
        }

        public string NoManualRelaysText
        {
            get { return mNoManualRelaysText; }
            set { SetProperty(ref mNoManualRelaysText, value, "NoManualRelaysText"); }
        }

        public ObservableCollection<AlarmManualRelay> AlarmManualRelays
        {
            get { return mAlarmManualRelays; }
            set { SetProperty(ref mAlarmManualRelays, value, "AlarmManualRelays"); }
        }

        public IList<ControllerRelayControlActions> ControllerRelayControlActionList
        {
            get { return mControllerRelayControlActionList; }
            set { SetProperty(ref mControllerRelayControlActionList, value, "ControllerRelayControlActionList"); }
        }

        public List<string> AlarmManualRelayOptions
        {
            get { return mAlarmManualRelayOptions; }
            set { SetProperty(ref mAlarmManualRelayOptions, value, "AlarmManualRelayOptions"); }
        }
        #endregion

        #region Commands
        public DelegateCommand SaveManualRelayControlCommand { get; }

        public DelegateCommand<object> ShowPickerCommand { get; }

        public DelegateCommand<object> RefreshManualRelayControlCommand { get; }
        #endregion

        #region Constructor
        public AlarmManualRelayControlPageViewModel(INavigationService navigationService, ICustomNavigationHelper customNavigationHelper)
            : base(navigationService, customNavigationHelper, "Alarm Manual Relay screen")
        {
            // Created up front so the selection handler's unconditional Add works even before the
            // first refresh finishes.
            ControllerRelayControlActionList = new List<ControllerRelayControlActions>();

            Title = "Alarm Manual Relay";

            ShowPickerCommand = new DelegateCommand<object>(ShowRelayStatusPicker);

            SaveManualRelayControlCommand = new DelegateCommand(async () =>
            {
                await SaveManualRelayControl();
            });

            NoManualRelaysText = string.Empty;
            //Refresh Manual Relay Control screen
            RefreshManualRelayControlCommand = new DelegateCommand<object>(async (object list) =>
            {
                // OnNavigatedTo executes this with null, which turns the loading indicator on; any
                // non-null argument refreshes without touching IsLoading.
                await RefreshManualRelayControlData(list);
            });
        }
        #endregion

        #region Private methods
        private void SetPickersValue()
        {
            // Index 0 is a blank entry meaning no action, index 1 is On and index 2 is Off.
            AlarmManualRelayOptions = new List<string>();
            AlarmManualRelayOptions.Add(" ");
            AlarmManualRelayOptions.Add(AppResources.txtOn);
            AlarmManualRelayOptions.Add(AppResources.txtOff);
        }

        /// <summary>
        /// The command parameter is expected to be the row's Picker; it is focused to open it, and
        /// the selection handler is attached to it.
        /// </summary>
        private void ShowRelayStatusPicker(object obj)
        {
            if (obj != null)
            {
                var relayStatusPicker = (Picker)obj;
                relayStatusPicker.Focus();
                relayStatusPicker.SelectedIndexChanged += RelayStatusPicker_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Finds the relay row by matching the picker's ClassId to RelayId, updates its state and
        /// duration fields, and keeps at most one pending action for that relay name.
        /// </summary>
        void RelayStatusPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            var relayStatusPicker = (Picker)sender;

            if (relayStatusPicker != null)
            {
                if (relayStatusPicker.SelectedIndex >= 0)
                {
                    // RelayId is the relay's 1-based position as a string, so the picker's ClassId
                    // must hold that same value.
                    var selectedRelay = AlarmManualRelays?.FirstOrDefault(x => x.RelayId == relayStatusPicker.ClassId);
                    if (selectedRelay != null)
                    {
                        selectedRelay.RelayState = (string)relayStatusPicker.SelectedItem;

                        if (ControllerRelayControlActionList != null && ControllerRelayControlActionList.Count > 0)
                        {
                            // Dropping the old entry first makes a new choice replace the previous
                            // one; when the relay has no entry, FirstOrDefault yields null and
                            // List.Remove(null) just returns false.
                            ControllerRelayControlActionList.Remove(ControllerRelayControlActionList.FirstOrDefault(s => s.RelayName == selectedRelay.RelayName));
                        }

                        if (!string.IsNullOrWhiteSpace(selectedRelay.RelayState))
                        {
                            selectedRelay.IsEnableDurationInHours = true;
                            selectedRelay.EnableDisableTextColor = Color.Gray;

                            // The state value is the selected index plus one: On (index 1) becomes
                            // 2 and Off (index 2) becomes 3.
                            ControllerRelayControlActionList.Add(new ControllerRelayControlActions
                            {
                                RelayName = selectedRelay.RelayName,
                                RelayState = (Bratero.CybeDor.Azure.Core.Library.Base.Alarms.ControllerRelayControlStates)((short)(relayStatusPicker.SelectedIndex + 1)),
                            });
                        }
                        else
                        {
                            // Choosing the blank item disables the duration inputs and clears
                            // them; its action was already removed above, so the relay is left out
                            // of the save.
                            selectedRelay.IsEnableDurationInHours = false;
                            selectedRelay.EnableDisableTextColor = Color.LightGray;
                            selectedRelay.DurationInHours = string.Empty;
                            selectedRelay.DurationInMinutes = string.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The parameter only decides whether the loading indicator is shown around the fetch.
        /// </summary>
        async Task RefreshManualRelayControlData(object obj)
        {
            if (obj == null)
            {
                IsLoading = true;
                await PopulateManualRelayControl();
                IsLoading = false;
            }
            else
                await PopulateManualRelayControl();
        }

        async Task PopulateManualRelayControl()
        {
            // When offline, an alert is shown and the existing list is left unchanged.
            if (await App.IsDataConnected())
            {
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    // Runs synchronously inside the delegate by blocking on Result; failures go to
                    // the (ex) callback below, which clears loading and shows a failure toast.
                    IList<string> manualRelaysList = App.WebApi.GetManualRelaysByControllerId(mControllerId, mConTechId
                                                                                                , mIsControllerNexGen, mControllerSerialNumber).Result;

                    AlarmManualRelays = new ObservableCollection<AlarmManualRelay>();
                    // Earlier picker selections are discarded because the rows they referred to
                    // are rebuilt.
                    ControllerRelayControlActionList = new List<ControllerRelayControlActions>();

                    if (manualRelaysList != null && manualRelaysList.Count > 0)
                    {
                        foreach (var item in manualRelaysList)
                        {
                            // Ids come from IndexOf, so names ["A","B"] give "1" and "2"; a
                            // repeated name gets the id of its first occurrence. Rows start with
                            // no state and with duration inputs greyed.
                            var alarmManualRelay = new AlarmManualRelay
                            {
                                RelayId = (manualRelaysList.IndexOf(item) + 1).ToString(),
                                RelayName = item,
                                EnableDisableTextColor = Color.LightGray,
                                RelayState = string.Empty,
                                DurationInHours = string.Empty,
                                DurationInMinutes = string.Empty
                            };

                            AlarmManualRelays.Add(alarmManualRelay);
                        }

                        NoManualRelaysText = string.Empty;
                        HasManualRelays = true;
                    }
                    else
                    {
                        // A null or empty result shows the no-relays message; HasManualRelays is
                        // not changed here.
                        NoManualRelaysText = AppResources.txtNoManualRelaysMessage;
                    }

                    return true;
                }, (ex) =>
                {
                    IsLoading = false;
                    ShowToastMessage(AppResources.txtFailureMessage);
                }
                , new ServiceDiagnostics
                {
                    ServiceName = "GetManualRelays",
                    ServiceDetails = new Dictionary<string, string>
                    {
                        { "controllerId", mControllerId.ToString() },
                        { "controllerTechnologyId", mConTechId.ToString() },
                        { "isNextGenController", mIsControllerNexGen.ToString() },
                        { "controllerSerialNumber", mControllerSerialNumber.ToString() }
                    }
                });
            }
            else
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
        }

        /// <summary>
        /// Fills in the pending actions from the rows, validates, and submits them; any exception,
        /// such as int.Parse failing on non-numeric duration text, is logged by the catch block.
        /// </summary>
        private async Task SaveManualRelayControl()
        {
            try
            {
                if (ControllerRelayControlActionList != null && ControllerRelayControlActionList.Count > 0)
                {
                    // Select is used only for its side effects: ToList forces it to run, and each
                    // action object is modified in place.
                    ControllerRelayControlActionList.Select(relay =>
                    {
                        var alarmManualRelay = AlarmManualRelays.FirstOrDefault(x => x.RelayName == relay.RelayName);

                        if (alarmManualRelay != null)
                        {
                            // A missing hours or minutes value becomes "0" when the other one is
                            // given, e.g. minutes "20" alone becomes 0h 20m. When both are empty,
                            // the action's DurationInHours is not set here, and ValidateRelayData
                            // rejects it if it is null.
                            if (string.IsNullOrEmpty(alarmManualRelay.DurationInHours) && !string.IsNullOrEmpty(alarmManualRelay.DurationInMinutes))
                            {
                                alarmManualRelay.DurationInHours = "0";
                            }
                            if (!string.IsNullOrEmpty(alarmManualRelay.DurationInHours) && string.IsNullOrEmpty(alarmManualRelay.DurationInMinutes))
                            {
                                alarmManualRelay.DurationInMinutes = "0";
                            }
                            if (!string.IsNullOrEmpty(alarmManualRelay.DurationInHours) && !string.IsNullOrEmpty(alarmManualRelay.DurationInMinutes))
                            {
                                //convert duration in hours
                                TimeSpan durationTimeSpan = new TimeSpan(int.Parse(alarmManualRelay.DurationInHours), int.Parse(alarmManualRelay.DurationInMinutes), 0);
                                // Hours as a decimal rounded to two places: 1h 30m gives 1.5, 0h
                                // 20m gives 0.333… and so 0.33.
                                relay.DurationInHours = Math.Round(Convert.ToDouble(durationTimeSpan.TotalHours), 2);
                            }

                            // Every matched action is stamped with the current user, the selected
                            // alarm and the current local time.
                            relay.UserId = (int)App.WebUser.UserId;
                            relay.ContAlarmLogId = mSelectedAlarmId;
                            relay.CreatedOn = DateTime.Now;
                            relay.ModifiedOn = DateTime.Now;
                        }


                        return relay;
                    }).ToList();

                    // Stops at the first invalid action, which has already shown its own alert.
                    if (ValidateRelayData(ControllerRelayControlActionList))
                    {
                        if (await App.IsDataConnected())
                        {
                            // Stays null if the call fails, which falls through to the
                            // not-submitted toast below.
                            bool? result = null;
                            IsLoading = true;
                            await AlarmsServiceClientHelper.PerformActionAsync(() =>
                            {
                                result = App.WebApi.SaveActionAlarmManuaRelay(ControllerRelayControlActionList).Result;
                                return true;
                            }, (ex) =>
                            {
                                IsLoading = false;
                                ShowToastMessage(AppResources.txtFailureMessage);
                            }, new ServiceDiagnostics
                            {
                                ServiceName = "SaveControllerRelayControlActions",
                                ServiceDetails = new Dictionary<string, string>
                                {
                                    { "controllerRelayControlActions", string.Join(",", ControllerRelayControlActionList) }
                                }
                            });

                            // The confirmation toast is shown after navigating back, so it appears
                            // over the previous page.
                            if (result.HasValue && result.Value)
                            {
                                await NavigateBackAsync();
                                ShowToastMessage(AppResources.txtManualRelaySubmitToSACMessage);
                            }
                            else
                            {
                                ShowToastMessage(AppResources.txtNotSubmitToSACMessage);
                            }
                            IsLoading = false;
                        }
                        else
                        {
                            IsLoading = false;
                            App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
                        }
                    }
                }
                else
                {
                    // Reached when no relay has a non-blank state selected.
                    IsLoading = false;
                    App.Instance.DisplayAlert(AppResources.txtSelectManualRelay, AppResources.txtOk, null);
                }
            }
            catch (Exception ex)
            {
                // Clears the indicator so an error cannot leave the page stuck loading.
                IsLoading = false;
                AlarmsServiceClientHelper.LogExceptions(ex, AppResources.txtFailureMessage);
            }
        }

        /// <summary>
        /// Accepts a list only if every DurationInHours is set and lies between 0.01 and 24
        /// inclusive. For example 1 minute rounds to 0.02 and passes, 0h 0m gives 0 and fails, and
        /// 24h 1m gives 24.02 and fails.
        /// </summary>
        private bool ValidateRelayData(IList<ControllerRelayControlActions> controllerRelayControlActionList)
        {
            foreach (var bumpTest in controllerRelayControlActionList)
            {
                if (bumpTest.DurationInHours == null)
                {
                    UserDialogs.Instance.Alert(string.Format(AppResources.txtManualRelayValidationEmpty), null, null);
                    return false;
                }
                else if (bumpTest.DurationInHours < 0.01 || bumpTest.DurationInHours > 24)
                {
                    UserDialogs.Instance.Alert(string.Format(AppResources.txtManualRelayValidation), null, null);
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Overridden methods
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        /// <summary>
        /// Reads the identifiers before anything runs, since SetPickersValue and the refresh that
        /// follows depend on them.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            App.Instance.CurrentPage = Title;
            // The values are cast straight to int, bool and string, so each of these parameters
            // has to be passed with the matching type.
            mSelectedAlarmId = (int)GetNavigationParameter("AlarmId");
            mControllerId = (int)GetNavigationParameter("ControllerId");
            mConTechId = (int)GetNavigationParameter("ControllerTechId");
            mIsControllerNexGen = (bool)GetNavigationParameter("IsNextGenController");
            mControllerSerialNumber = GetNavigationParameter("ControllerSerialNumber").ToString();

            SetPickersValue();
            // The null argument makes the refresh show the loading indicator during the initial
            // fetch.
            RefreshManualRelayControlCommand.Execute(null);
        }
        #endregion
    }
}
