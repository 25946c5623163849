/*
 * Drives a page that requests a password of the day from the web API. The constructor fills the
 * reason list from the PasswordReason enum through a dependency service and sets the date to
 * today. ShowDatePickerCommand and ShowPickerCommand receive the view's pickers, and their event
 * handlers copy the user's choices into SelectedDate, CurrentDate and SelectedReason.
 * GeneratePasswordCommand checks the reason and, in standalone mode, the controller GUID, then
 * checks for a data connection and calls GetPasswordOfTheDay through AlarmsServiceClientHelper.
 * The result sets PasswordDetails and visibility flags that choose between showing the password, a
 * status text or a GUID warning.
 */
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels.PageViewModels
{
    /// <summary>
    /// This PageViewModel having the Password Generating functionality
    /// </summary>
    public class PasswordGeneratorPageViewModel : ViewModelBase, INavigationAware
    {
        #region public variables

        /// <summary>
        /// Display strings for the reason picker. ShowReasons rebuilds them from the values of
        /// ReasonsKeyValue, in the dictionary's enumeration order.
        /// </summary>
        public ObservableCollection<string> PasswordReasons
        {
            get => mPasswordReasons;
            set
            {
                mPasswordReasons = value;
                RaisePropertyChanged(nameof(PasswordReasons));
            }
        }

        /// <summary>
        /// Result of the last GetPasswordOfTheDay call. Its Status decides whether the password or
        /// PasswordStatus is shown.
        /// </summary>
        public PasswordOfTheDay PasswordDetails
        {
            get => mPasswordDetails;
            set
            {
                mPasswordDetails = value;
                RaisePropertyChanged(nameof(PasswordDetails));
            }
        }

        /// <summary>
        /// Date sent with the password request. CurrentDate holds the same day as culture-formatted
        /// short text for display.
        /// </summary>
        public DateTime SelectedDate
        {
            get => mSelectedDate;
            set
            {
                mSelectedDate = value;
                RaisePropertyChanged(nameof(SelectedDate));
            }
        }

        public string CurrentDate
        {
            get => mCurrentDate;
            set
            {
                mCurrentDate = value;
                RaisePropertyChanged(nameof(CurrentDate));
            }
        }

        public string SelectedReason
        {
            get => mSelectedReason;
            set
            {
                mSelectedReason = value;
                RaisePropertyChanged(nameof(SelectedReason));
            }
        }

        public string PasswordStatus
        {
            get => mPasswordStatus;
            set
            {
                mPasswordStatus = value;
                RaisePropertyChanged(nameof(PasswordStatus));
            }
        }

        /// <summary>
        /// When true, the typed ControllerGUID is checked for length and sent in place of SerialNo,
        /// and the flag itself is passed to the web API.
        /// </summary>
        public bool IsStandAlone
        {
            get => mIsStandAlone;
            set
            {

                mIsStandAlone = value;
                RaisePropertyChanged(nameof(IsStandAlone));
            }
        }
        public bool IsPasswordStatusVisible
        {
            get => mIsPasswordStatusVisible;
            set
            {
                mIsPasswordStatusVisible = value;
                RaisePropertyChanged(nameof(IsPasswordStatusVisible));
            }
        }
        public bool IsPasswordGeneratedIndicatorVisible
        {
            get => mIsPasswordGeneratedIndicatorVisible;
            set
            {
                mIsPasswordGeneratedIndicatorVisible = value;
                RaisePropertyChanged(nameof(IsPasswordGeneratedIndicatorVisible));
            }
        }

        /// <summary>
        /// Set when standalone mode is on and ControllerGUID is shorter than
        /// CONTROLLER_GUID_MAX_LENGTH. It is hidden again at the start of each generate attempt.
        /// </summary>
        public bool IsGUIDValidationVisisble
        {
            get => mIsGUIDValidationVisisble;
            set
            {
                mIsGUIDValidationVisisble = value;
                RaisePropertyChanged(nameof(IsGUIDValidationVisisble));
            }
        }

        public bool IsPasswordVisible
        {
            get => mIsPasswordVisible;
            set
            {
                mIsPasswordVisible = value;
                RaisePropertyChanged(nameof(IsPasswordVisible));
            }
        }

        /// <summary>
        /// Null is read back as an empty string, so the value sent to the API and placed in the
        /// diagnostics dictionary is never null through this getter.
        /// </summary>
        public string SerialNo
        {
            get => mSerialNo ?? "";
            set
            {
                mSerialNo = value;
                RaisePropertyChanged(nameof(SerialNo));
            }
        }

        /// <summary>
        /// Because the getter turns null into an empty string, GeneratePassword can read Length
        /// without a null check. An unset GUID counts as length 0 and fails the standalone check.
        /// </summary>
        public string ControllerGUID
        {
            get => mControllerGUID ?? "";
            set
            {
                mControllerGUID = value;
                RaisePropertyChanged(nameof(ControllerGUID));
            }
        }

        /// <summary>
        /// Maps integer keys to reason display text. GeneratePassword finds the key by matching
        /// SelectedReason against these values.
        /// </summary>
        public IDictionary<int, string> ReasonsKeyValue
        {
            get => mReasonsKeyValue;
            set
            {
                mReasonsKeyValue = value;
                RaisePropertyChanged(nameof(ReasonsKeyValue));
            }
        }

        #endregion

        #region commands

        /// <summary>
        /// The command parameter is expected to be the view's DatePicker. ShowPickerCommand
        /// likewise expects a Picker.
        /// </summary>
        public DelegateCommand<object> ShowDatePickerCommand { get; }

        public DelegateCommand<object> ShowPickerCommand { get; }
        public DelegateCommand GeneratePasswordCommand { get; }

        #endregion
        #region Constructors

        /// <summary>
        /// The <see cref="PasswordGeneratorPageViewModel"/> instance initializer
        /// </summary>
        /// <param name="navigationService"></param>
        /// <param name="customNavigationHelper"></param>
        ///
        public PasswordGeneratorPageViewModel(INavigationService navigationService, ICustomNavigationHelper customNavigationHelper)
          : base(navigationService, customNavigationHelper, metricNameInAPPD: "Password Generator Screen")
        {
            #region variables Initialization

            Title = "PasswordGeneratorPage";
            // Assigning by default text
            SelectedReason = "Select Reason";
            // Must be filled before ShowReasons runs at the end of the constructor, because
            // ShowReasons enumerates it. The placeholder reason above passes GeneratePassword's
            // check only if it equals one of these values.
            ReasonsKeyValue = DependencyService.Get<IEnumExtensions>().ToDictionaryValue(typeof(PasswordReason));
            // Both date fields start at today with the time part dropped, so a password can be
            // requested without opening the date picker.
            CurrentDate = DateTime.Today.Date.ToShortDateString();
            SelectedDate = DateTime.Today.Date;

            #endregion

            #region Commands Initialization

            ShowDatePickerCommand = new DelegateCommand<object>(ShowDatePicker);
            ShowPickerCommand = new DelegateCommand<object>(ShowReasonPicker);
            GeneratePasswordCommand = new DelegateCommand(GeneratePassword);
            #endregion

            ShowReasons();
        }

        #endregion

        #region private methods
        /// <summary>
        /// To show Reason for dropdown
        /// </summary>
        private void ShowReasons()
        {
            // A new collection replaces any earlier one, so repeated calls do not duplicate
            // entries.
            PasswordReasons = new ObservableCollection<string>();

            foreach (var value in ReasonsKeyValue)
            {
                PasswordReasons.Add(value.Value);
            }
        }

        /// <summary>
        ///  To show calendar on selecting picker control
        /// </summary>
        /// <param name="obj"></param>
        private void ShowDatePicker(object obj)
        {
            if (obj != null)
            {
                // A null parameter is ignored. A parameter that is not a DatePicker throws
                // InvalidCastException at this cast.
                var picker = (DatePicker)obj;
                picker.Focus();
                picker.DateSelected += DatePicker_DateSelected;
            }
        }

        /// <summary>
        /// To update the date selected in the label control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DatePicker_DateSelected(object sender, DateChangedEventArgs e)
        {
            _ = e.NewDate;
            // Drops any time part so the value matches the date-only form the constructor sets.
            // CurrentDate is then refreshed from it, so the label and the request use the same
            // day.
            SelectedDate = e.NewDate.Date;
            CurrentDate = SelectedDate.ToShortDateString();
        }

        /// <summary>
        ///  To show dropdown on selecting picker control
        /// </summary>
        /// <param name="obj"></param>
        private void ShowReasonPicker(object obj)
        {
            if (obj != null)
            {
                var picker = (Picker)obj;
                picker.Focus();
                picker.SelectedIndexChanged += ReasonPicker_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// To update the reason selected in the picker control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReasonPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = (Picker)sender;
            // A SelectedIndex of -1 means no item is chosen. In that case SelectedReason keeps its
            // previous text.
            if (picker != null && picker.SelectedIndex > -1)
            {
                // Stores the display text, not the key. GeneratePassword maps it back to the key
                // through ReasonsKeyValue.
                SelectedReason = picker.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// To generate the password
        /// </summary>
        private async void GeneratePassword()
        {

            // To reset the password controls
            IsPasswordVisible = false;
            // All result areas are hidden before validation, so a failed check never leaves the
            // previous attempt's password or messages on screen.
            IsGUIDValidationVisisble = false;
            IsPasswordStatusVisible = false;

            // Rejects the placeholder or any text that is not a known reason. The key lookup that
            // follows therefore always finds a match, and takes the first key if two reasons share
            // the same text.
            if (!ReasonsKeyValue.Values.Contains(SelectedReason))
            {
                ShowToastMessage("Please select a reason.");
                return;
            }

            //get enum value based on selected reason
            var PasswordReasonIndex = ReasonsKeyValue.FirstOrDefault(a => a.Value == SelectedReason).Key;

            // With CONTROLLER_GUID_MAX_LENGTH at 26, a 25-character GUID shows the validation
            // message and stops here, while 26 or more characters continue. Outside standalone
            // mode the GUID is not checked.
            if (IsStandAlone && ControllerGUID.Length < CONTROLLER_GUID_MAX_LENGTH)
            {
                IsGUIDValidationVisisble = true;
                return;
            }

            if (IsStandAlone)
            {
                // The GUID replaces the serial number, so in standalone mode both the API call and
                // the diagnostics record carry the GUID.
                SerialNo = ControllerGUID;
            }

            // Building the date from separate dd, MM and yyyy parts keeps literal slashes whatever
            // the culture's date separator; for example, day 5 of month 3 gives "05/03/" followed
            // by the four-digit year. When IsDataConnected returns false, the request is skipped
            // and execution goes straight to clearing the inputs.
            if (await App.IsDataConnected())
            {
                // To make the day,month values are in 2 digit
                string passwordDate = SelectedDate.ToString("dd") + "/" + SelectedDate.ToString("MM") + "/" + SelectedDate.ToString("yyyy");

                // The first delegate shows the busy indicator, waits on the API call and routes
                // the result. The second hides the indicator and shows a fixed toast. The
                // ServiceDiagnostics object records the service name and every input sent.
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    IsPasswordGeneratedIndicatorVisible = true;
                    PasswordDetails = App.WebApi.GetPasswordOfTheDay(passwordDate, PasswordReasonIndex, SerialNo, IsStandAlone).Result;

                    // Any status other than Success is shown by its enum name in PasswordStatus,
                    // and the password area stays hidden.
                    if (PasswordDetails.Status == PasswordGenerationStatus.Success)
                    {
                        IsPasswordGeneratedIndicatorVisible = false;
                        IsPasswordVisible = true;
                    }
                    else
                    {
                        IsPasswordGeneratedIndicatorVisible = false;
                        PasswordStatus = PasswordDetails.Status.ToString();
                        IsPasswordStatusVisible = true;
                    }
                    return true;
                }
                ,
                (ex) =>
                {
                    IsPasswordGeneratedIndicatorVisible = false;
                    ShowToastMessage("Exception while generating the password. Please try again later.");
                }
                , new Library.AppCore.Helpers.ServiceDiagnostics
                {
                    ServiceName = "GetPasswordOfTheDay",
                    ServiceDetails = new Dictionary<string, string>
                    {
                        { "passwordDate", passwordDate },
                        { "passwordReason", PasswordReasonIndex.ToString() },
                        { "serialNo", SerialNo },
                        { "isStandAlone", IsStandAlone.ToString() }
                    }
                });
            }
            // To make password controls empty after success
            SerialNo = string.Empty;
            // These clears run whenever validation passes, whether or not a connection was
            // available or the call succeeded. The early returns above leave the typed values in
            // place.
            ControllerGUID = string.Empty;
        }

        /// <summary>
        /// Hides the base method with new. Because the class lists INavigationAware itself,
        /// interface calls map to this public method, which only forwards to the base.
        /// </summary>
        public new void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        public new void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Records Title as the app's current page after the base navigation handling has run.
            App.Instance.CurrentPage = Title;
            if (HasNavigationParameter("ControllerSerialNumber"))
            {
                // Keeps the optional ControllerSerialNumber parameter. When it is absent, the
                // field keeps its earlier value.
                mControllerSerialNumber = (string)GetNavigationParameter("ControllerSerialNumber");
            }

        }

        public new void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
        }

        #endregion
        #region members variables

        // Required length of the controller's GUID in the standalone mode
        private const int CONTROLLER_GUID_MAX_LENGTH = 26;

        /// <summary>
        /// Backing fields for the bound properties above. Each setter calls RaisePropertyChanged on
        /// every assignment without comparing against the old value.
        /// </summary>
        private ObservableCollection<string> mPasswordReasons;
        private DateTime mSelectedDate;
        private string mCurrentDate;
        private string mSelectedReason;
        private string mPasswordStatus;
        private PasswordOfTheDay mPasswordDetails;
        private string mControllerGUID;
        private string mSerialNo;
        private const string DATE_FORMAT = "dd/MM/yyyy";
        private bool mIsGUIDValidationVisisble;
        private bool mIsStandAlone;
        private bool mIsPasswordVisible;
        private bool mIsPasswordStatusVisible;
        private bool mIsPasswordGeneratedIndicatorVisible;
        private IDictionary<int, string> mReasonsKeyValue;
        private string mControllerSerialNumber;
        #endregion
    }
}
