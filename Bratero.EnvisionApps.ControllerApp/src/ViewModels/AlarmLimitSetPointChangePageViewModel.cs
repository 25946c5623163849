/*
 * Drives a page where the user picks a controller parameter, builds a list of alarm limit entries
 * (a limit type plus a value), can enter a new set point, and submits all of it as one alarm limit
 * and set point change request. Navigation supplies the controller, alarm and parameter ids, then
 * the controller's parameters are loaded and the alarm's parameter is preselected. The limit
 * entries live in the injected alarms view model; after every add or remove,
 * AlarmLimitSetPoint.AlarmLimits is rebuilt as a copy of that list and its list height is
 * recalculated. Saving normalizes the set point text, runs the range and ordering checks, and only
 * then calls the web API through the alarms service helper with a diagnostics record attached.
 */
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.ControllerApp.Views;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Bratero.CybeDor.Azure.Core.Library.Base.Alarms;
using Bratero.CybeDor.Azure.Core.Library.Entity.Core.Community;
using Bratero.CybeDor.Azure.Core.Library.Model.Alarms;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Acr.UserDialogs;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// Implements INavigationAware so that OnNavigatedTo runs on arrival; that is where the page
    /// reads its ids and starts loading parameters.
    /// </summary>
    public class AlarmLimitSetPointChangePageViewModel : ViewModelBase, INavigationAware
    {
        private ObservableCollection<ControllerParameter> mControllerParameters;
        private ObservableCollection<string> mLimitTypes;
        private bool mLoadingAlarmParameters;
        /// <summary>
        /// Holds the limit-type list and the working list of limit entries; this class changes them
        /// through calls on this object and then reads them back with GetLimitType and
        /// GetAlarmLimitAndType.
        /// </summary>
        private readonly IAlarmsViewModel mAlarmsViewModel;
        private readonly IControllersViewModel mControllerViewModel;
        private string mAlarmLimitType;
        private Alarm mAlarmLimitSetPoint;
        private string mChangedLimitValue;
        private ControllerParameter mSelectedControllerParameter;
        private string mChangedSetPointLimit;
        private string mSelectedParameterName;
        private string mChangedSetPointLimitValMessage;
        private string mChangeAlarmToValueUnits;
        /// <summary>
        /// These three ids come from the navigation parameters: the controller id chooses which
        /// parameters load, the alarm id goes into the save request, and the parameter id chooses
        /// the preselected parameter.
        /// </summary>
        private int mSelectedControllerId;
        private int mSelectedAlarmId;
        private int mSelectedAlarmParameterId;
        /// <summary>
        /// True when ValidateControllerParameter flags the typed set point as outside the
        /// parameter's range; false for in-range, empty or unchecked input.
        /// </summary>
        private bool mValidateSetPointLimit;
        /// <summary>
        /// Matches digits with an optional fractional part, for example "12", "1.5", ".5" and
        /// "-1.5"; text such as "1." or "abc" does not match.
        /// </summary>
        private readonly string mNumberRegex = @"^([-]?\d*\.)?\d+$";

        public ObservableCollection<ControllerParameter> ControllerParameters
        {
            get { return mControllerParameters; }
            set
            {
                mControllerParameters = value;
                RaisePropertyChanged(nameof(ControllerParameters));
            }
        }

        public bool ValidateSetPointLimit
        {
            get { return mValidateSetPointLimit; }
            set
            {
                mValidateSetPointLimit = value;
                RaisePropertyChanged(nameof(ValidateSetPointLimit));
            }
        }

        public ObservableCollection<string> LimitTypes
        {
            get { return mLimitTypes; }
            set
            {
                mLimitTypes = value;
                RaisePropertyChanged(nameof(LimitTypes));
            }
        }

        public bool IsLoadingAlarmParameters
        {
            get { return mLoadingAlarmParameters; }
            set
            {
                mLoadingAlarmParameters = value;
                RaisePropertyChanged(nameof(IsLoadingAlarmParameters));
            }
        }

        public string SelectedAlarmLimitType
        {
            get { return mAlarmLimitType; }
            set
            {
                mAlarmLimitType = value;
                RaisePropertyChanged("SelectedAlarmLimitType");
                // Choosing Pump Timeout discards any typed limit value and switches the unit label
                // to minutes. Any other non-null choice, including the empty string set after a
                // limit is added, shows the selected parameter's unit.
                if (SelectedAlarmLimitType != null && SelectedAlarmLimitType == ExtenstionClass.GetDisplayName(AlarmLimitTypes.PumpTimeout))
                {
                    ChangedLimitValue = "";
                    ChangeAlarmToValueUnits = AppResources.txtMin;
                }
                else if (SelectedAlarmLimitType != null)
                {
                    if (SelectedControllerParameter != null)
                    {
                        ChangeAlarmToValueUnits = SelectedControllerParameter.Unit;
                    }
                }
            }
        }

        public string ChangedLimitValue
        {
            get { return mChangedLimitValue; }
            set
            {
                if (mChangedLimitValue != value)
                {
                    mChangedLimitValue = value;
                }
                // PropertyChanged is raised on every assignment, even an unchanged one, unlike
                // AlarmLimitSetPoint, which notifies only when the reference changes.
                RaisePropertyChanged("ChangedLimitValue");
            }
        }

        public Alarm AlarmLimitSetPoint
        {
            get { return mAlarmLimitSetPoint; }
            set
            {
                if (mAlarmLimitSetPoint != value)
                {
                    mAlarmLimitSetPoint = value;
                    RaisePropertyChanged("AlarmLimitSetPoint");
                }
            }
        }

        public string SelectedParameterName
        {
            get { return mSelectedParameterName; }
            set
            {
                mSelectedParameterName = value;
                RaisePropertyChanged("SelectedParameterName");
            }
        }
        [SuppressMessage("Design", "CA1006:Do not nest generic types in member signatures", Justification = "<Pending>")]
        public DelegateCommand AddUpdateLimitCommand { get; }
        [SuppressMessage("Design", "CA1006:Do not nest generic types in member signatures", Justification = "<Pending>")]
        public DelegateCommand ValidateControllerParameterCommand { get; }
        [SuppressMessage("Design", "CA1006:Do not nest generic types in member signatures", Justification = "<Pending>")]
        public DelegateCommand<AlarmLimitAndType> RemoveLimitCommand { get; }
        public ControllerParameter SelectedControllerParameter
        {
            get { return mSelectedControllerParameter; }
            set
            {
                mSelectedControllerParameter = value;
                RaisePropertyChanged(nameof(SelectedControllerParameter));
                // Changing the parameter clears the typed set point and, when an alarm object
                // exists, empties its displayed limit list. The range hint is rebuilt only when
                // both bounds exist, so a parameter without them keeps the previous message.
                ChangedSetPointLimit = "";
                if (SelectedControllerParameter != null)
                {
                    if (SelectedControllerParameter.ParameterLowValue.HasValue && SelectedControllerParameter.ParameterHighValue.HasValue)
                    {
                        // With bounds 0 and 14 and unit bar, the hint reads the validation
                        // resource text followed by "0 - 14 bar.".
                        ChangedSetPointLimitValMessage = AppResources.txtLimitValidation + " " + SelectedControllerParameter.ParameterLowValue.ToString() + " - " + SelectedControllerParameter.ParameterHighValue.ToString() + " " + SelectedControllerParameter.Unit + ".";
                    }
                    if (AlarmLimitSetPoint != null)
                    {
                        AlarmLimitSetPoint.AlarmLimits = new ObservableCollection<AlarmLimitAndType>();
                    }
                    if(SelectedAlarmLimitType == ExtenstionClass.GetDisplayName(AlarmLimitTypes.PumpTimeout))
                    {
                        ChangeAlarmToValueUnits = "min";
                    }
                    else
                    {
                        ChangeAlarmToValueUnits = SelectedControllerParameter.Unit;
                    }
                }
            }
        }

        public string ChangedSetPointLimit
        {
            get { return mChangedSetPointLimit; }
            set
            {
                mChangedSetPointLimit = value;
                RaisePropertyChanged("ChangedSetPointLimit");
            }
        }

        public string ChangedSetPointLimitValMessage
        {
            get { return mChangedSetPointLimitValMessage; }
            set
            {
                mChangedSetPointLimitValMessage = value;
                RaisePropertyChanged(nameof(ChangedSetPointLimitValMessage));
            }
        }

        public string ChangeAlarmToValueUnits
        {
            get { return mChangeAlarmToValueUnits; }
            set
            {
                mChangeAlarmToValueUnits = value;
                RaisePropertyChanged(nameof(ChangeAlarmToValueUnits));
            }
        }
        [SuppressMessage("Design", "CA1006:Do not nest generic types in member signatures", Justification = "<Pending>")]
        public DelegateCommand SaveAlarmSetLimitChangeCommand { get; }
        [SuppressMessage("Design", "CA1006:Do not nest generic types in member signatures", Justification = "<Pending>")]
        public DelegateCommand GetControllerParametersCommand { get; }
        [SuppressMessage("Design", "CA1006:Do not nest generic types in member signatures", Justification = "<Pending>")]
        public DelegateCommand<object> ShowAlarmLimitTypePickerCommand { get; }
        [SuppressMessage("Design", "CA1006:Do not nest generic types in member signatures", Justification = "<Pending>")]
        public DelegateCommand<object> ShowControllerParametersPickerCommand { get; }

        /// <summary>
        /// Passes a screen name to the base class and starts with an empty Alarm, so
        /// AlarmLimitSetPoint is never null before navigation.
        /// </summary>
        public AlarmLimitSetPointChangePageViewModel(INavigationService navigationService, IAlarmsViewModel alarmsViewModelInstance,
            IControllersViewModel controllerViewModel, ICustomNavigationHelper customNavigationHelper) : base(navigationService, customNavigationHelper, "Alarm Limit and SetPoint screen")
        {
            mAlarmsViewModel = alarmsViewModelInstance;
            mControllerViewModel = controllerViewModel;
            AlarmLimitSetPoint = new Alarm();
            Title = "Alarm Limit Set Point Change";

            // Must follow the assignment of mAlarmsViewModel, since it writes the limit types into
            // that object and reads them back.
            PopulateLimitTypes();
            AddUpdateLimitCommand = new DelegateCommand(AddUpdateAlarmLimit);
            GetControllerParametersCommand = new DelegateCommand(() => { ControllerParametersData(); });
            SaveAlarmSetLimitChangeCommand = new DelegateCommand(async () => { await SaveAlarmSetLimitChangeData(); });
            RemoveLimitCommand = new DelegateCommand<AlarmLimitAndType>((alarmLimitAndTypeItem) => RemoveAlarmLimit(alarmLimitAndTypeItem));
            ShowAlarmLimitTypePickerCommand = new DelegateCommand<object>(ShowAlarmLimitTypePicker);
            ShowControllerParametersPickerCommand = new DelegateCommand<object>(ShowControllerParametersPicker);
            ValidateControllerParameterCommand = new DelegateCommand(ValidateControllerParameter);
            ValidateSetPointLimit = false;
            // Resets the limit-and-type entries held by the injected alarms view model before this
            // page adds any of its own.
            mAlarmsViewModel.ResetAlarmLimitAndType();
        }

        /// <summary>
        /// Runs from ValidateControllerParameterCommand. Empty input, no selected parameter, or a
        /// parameter missing either bound all clear the flag. A matching number is flagged when it
        /// contains a minus sign or lies outside the inclusive range from ParameterLowValue to
        /// ParameterHighValue.
        /// </summary>
        private void ValidateControllerParameter()
        {
            if (!string.IsNullOrEmpty(ChangedSetPointLimit))
            {
                if (SelectedControllerParameter != null)
                {
                    if (SelectedControllerParameter.ParameterLowValue.HasValue && SelectedControllerParameter.ParameterHighValue.HasValue)
                    {
                        if (Regex.IsMatch(ChangedSetPointLimit, mNumberRegex, RegexOptions.IgnoreCase))
                        {
                            if (ChangedSetPointLimit == ".")
                            {
                                ValidateSetPointLimit = true;
                                return ;
                            }
                            else
                            {
                                // Any negative entry is flagged here without comparing it to the
                                // bounds, even when the low bound is below zero.
                                if (ChangedSetPointLimit.Contains("-"))
                                {
                                    ValidateSetPointLimit = true;
                                    return ;
                                }
                                else
                                {
                                    // With bounds 0 and 14, "14" clears the flag because both ends
                                    // are inclusive, while "14.5" falls through and sets it.
                                    if ((Convert.ToDouble(ChangedSetPointLimit, CultureInfo.InvariantCulture) >= SelectedControllerParameter.ParameterLowValue) &&
                                       (Convert.ToDouble(ChangedSetPointLimit, CultureInfo.InvariantCulture) <= SelectedControllerParameter.ParameterHighValue))
                                    {
                                        ValidateSetPointLimit = false;
                                        return ;
                                    }
                                }
                            }
                            ValidateSetPointLimit = true;
                        }
                        return ;
                    }
                    ValidateSetPointLimit = false;
                    return ;
                }
                else
                {
                    ValidateSetPointLimit = false;
                    return ;
                }
            }
            else
            {
                ValidateSetPointLimit = false;
            }
        }

        /// <summary>
        /// Asks for a parameter first and otherwise shows only an alert. The bound object must be a
        /// Picker, because the cast throws for any other type; focusing it brings up its list, and
        /// the selection is handled by the subscribed handler.
        /// </summary>
        private void ShowAlarmLimitTypePicker(object obj)
        {
            if (obj != null)
            {
                if (string.IsNullOrEmpty(SelectedParameterName))
                {
                    UserDialogs.Instance.Alert(AppResources.txtSelectedParameterAlert);
                }
                else
                {
                    var picker = (Picker)obj;
                    picker.Focus();
                    picker.SelectedIndexChanged += AlarmLimitTypePicker_SelectedIndexChanged;
                }
            }
        }

        private void AlarmLimitTypePicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = (Picker)sender;
            if (picker != null)
            {
                // SelectedIndex is -1 when nothing is chosen, so only a real choice updates the
                // limit type.
                if (picker.SelectedIndex >= 0)
                {
                    SelectedAlarmLimitType = (string)picker.SelectedItem;
                }
            }
        }

        /// <summary>
        /// Unlike the limit-type picker, this one opens without requiring any earlier selection.
        /// </summary>
        private void ShowControllerParametersPicker(object obj)
        {
            if (obj != null)
            {
                var picker = (Picker)obj;
                picker.Focus();
                picker.SelectedIndexChanged += ControllerParametersPicker_SelectedIndexChanged;
            }
        }

        private void ControllerParametersPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = (Picker)sender;
            if (picker != null)
            {
                if (picker.SelectedIndex >= 0)
                {
                    SelectedControllerParameter = (ControllerParameter)picker.SelectedItem;
                    // The name is copied separately because saving and the limit-type picker both
                    // test SelectedParameterName rather than the parameter object.
                    SelectedParameterName = SelectedControllerParameter.ParameterName;
                }
            }

            // The injected list of limit entries is cleared whenever this handler runs, even if no
            // item was chosen, matching the empty AlarmLimits that the parameter setter assigns.
            if (mAlarmsViewModel.GetAlarmLimitAndType() != null)
            {
                mAlarmsViewModel.GetAlarmLimitAndType().Clear();
            }
        }

        /// <summary>
        /// Runs from GetControllerParametersCommand, which OnNavigatedTo executes once the ids are
        /// stored.
        /// </summary>
        private void ControllerParametersData()
        {
            IsLoadingAlarmParameters = true;
            PopulateControllerParameters();
            IsLoadingAlarmParameters = false;
        }
        /// <summary>
        /// Needs a data connection and otherwise shows a no-internet alert. Loads the parameters
        /// for mSelectedControllerId and preselects the one whose ParameterId equals
        /// mSelectedAlarmParameterId; when none matches, the selection becomes null and
        /// SelectedParameterName keeps its old value.
        /// </summary>
        private async void PopulateControllerParameters()
        {
            if (await App.IsDataConnected())
            {
                ControllerParameters = new ObservableCollection<ControllerParameter>(mControllerViewModel.GetControllerParameterByControllerId(mSelectedControllerId));

                if (ControllerParameters.Any())
                {
                    SelectedControllerParameter = ControllerParameters?.FirstOrDefault(item => item.ParameterId == mSelectedAlarmParameterId);
                    if (SelectedControllerParameter != null)
                    {
                        SelectedParameterName = SelectedControllerParameter.ParameterName;
                    }
                }
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }
        }

        private void PopulateLimitTypes()
        {
            // The dictionary values of the AlarmLimitTypes enum become the picker items; the list
            // shown is whatever GetLimitType returns after they are added.
            var alarmLimits = ExtenstionClass.ToDictionary(typeof(AlarmLimitTypes)).Select(item => item.Value).ToList();
            mAlarmsViewModel.AddLimitType(alarmLimits);
            LimitTypes = new ObservableCollection<string>(mAlarmsViewModel.GetLimitType());
        }

        private void AddUpdateAlarmLimit()
        {
            // Normalizes the typed value first, so unparseable text becomes empty and the check
            // below then rejects it with the missing-value alert.
            ChangedLimitValue = ValidateDecimalValue(ChangedLimitValue);
            if (ValidateAddLimt())
            {
                // Compares against a literal display text. A pump timeout must be above 0 and
                // below 2891 minutes; for example 0 or 3000 return quietly, with no alert and the
                // inputs left in place.
                if (SelectedAlarmLimitType == "Pump Timeout")
                {
                    if (Convert.ToDouble(ChangedLimitValue, CultureInfo.InvariantCulture) <= 0 || Convert.ToDouble(ChangedLimitValue, CultureInfo.InvariantCulture) >= 2891)
                    {
                        return;
                    }
                }
                // The false argument asks for add or update rather than removal; RemoveAlarmLimit
                // passes true.
                mAlarmsViewModel.AddUpdateRemoveAlarmLimitAndType(new AlarmLimitAndType { ChangedLimitType = SelectedAlarmLimitType, ChangedLimitValue = ChangedLimitValue }, false);
                AlarmLimitSetPoint.AlarmLimits = new ObservableCollection<AlarmLimitAndType>(mAlarmsViewModel.GetAlarmLimitAndType());
                // Each entry row is given 60 units of height, so three limits give a list height
                // of 180.
                AlarmLimitSetPoint.ListviewHeight = AlarmLimitSetPoint.AlarmLimits.Count * 60;
                // Clearing type and value afterwards also matters for saving, which refuses to
                // submit while both fields are not empty.
                SelectedAlarmLimitType = string.Empty;
                ChangedLimitValue = string.Empty;
            }
        }

        /// <summary>
        /// Returns a normalized number string or empty. Empty input, a lone "-", or text that does
        /// not parse as an invariant-culture float (with exponents and thousands separators
        /// allowed) all give empty.
        /// </summary>
        private string ValidateDecimalValue(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (value == "-")
                {
                    return string.Empty;
                }
                double val;
                if (!double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out val))
                {
                    return string.Empty;
                }
                // Text containing a minus sign is returned exactly as typed, without
                // normalization.
                if (value.Contains("-"))
                {
                    return value;
                }
                // Non-negative values are reformatted in invariant culture; both branches return
                // the same text, so "007.50" becomes "7.5", "5." becomes "5" and "1e3" becomes
                // "1000".
                if (val >= 0)
                {
                    if (value.Contains(".") && !val.ToString(CultureInfo.InvariantCulture).Contains("."))
                    {
                        return val.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        return val.ToString(CultureInfo.InvariantCulture);
                    }
                }
            }
            return string.Empty;
        }

        private bool ValidateAddLimt()
        {
            // The value is checked before the type, so when both are missing only the value alert
            // appears.
            if (string.IsNullOrEmpty(ChangedLimitValue))
            {
                App.Instance.DisplayAlert(AppResources.txtLimitChangeValue, AppResources.txtOk);
                return false;
            }
            if (string.IsNullOrEmpty(SelectedAlarmLimitType))
            {
                App.Instance.DisplayAlert(AppResources.txtChangeAlarmLimitType, AppResources.txtOk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finds the first entry of the given type in AlarmLimits and converts its value with
        /// invariant culture. Returns null when the list is null, the type is absent, or the value
        /// is empty.
        /// </summary>
        private double? GetLimitVal(string limitType)
        {
            var alarmLimitAndType = AlarmLimitSetPoint.AlarmLimits?.FirstOrDefault(x => x.ChangedLimitType == limitType);
            double? limitVal = null;
            if (alarmLimitAndType != null && (!string.IsNullOrEmpty(alarmLimitAndType.ChangedLimitValue)))
            {
                limitVal = Convert.ToDouble(alarmLimitAndType.ChangedLimitValue, CultureInfo.InvariantCulture);
            }
            return limitVal;
        }

        /// <summary>
        /// Requires a strict order among whichever values are present: high failsafe above high,
        /// high above the set point, the set point above low, and low above low failsafe; every
        /// pair is compared, not only neighbours. Any failure shows one alert and returns false.
        /// </summary>
        private bool ValidateEachLimitPoint()
        {
            bool result= true;
            // With no limit entries the check passes, even when a set point was typed.
            if (AlarmLimitSetPoint.AlarmLimits.Any())
            {
                double? highFailSafeLimit = GetLimitVal(" High Failsafe");
                double? highLimit = GetLimitVal("High");
                double? lowFailSafeLimit = GetLimitVal("Low Failsafe");
                double? lowLimit = GetLimitVal("Low");
                double? changedSetPointLimit = null;
                if (!string.IsNullOrEmpty(ChangedSetPointLimit))
                {
                    changedSetPointLimit = Convert.ToDouble(ChangedSetPointLimit, CultureInfo.InvariantCulture);
                }
                // Example: high failsafe 90, high 80, set point 50, low 20 and low failsafe 10
                // pass; a set point of 85 against a high of 80 fails, and so do equal values,
                // since each test uses less than or equal.
                if (highFailSafeLimit.HasValue)
                {
                    if (highLimit.HasValue && (highFailSafeLimit <= highLimit))
                    {
                        result = false;
                    }
                    else if ((changedSetPointLimit.HasValue && (highFailSafeLimit <= changedSetPointLimit)))
                    {
                        result = false;
                    }
                    else if ((lowLimit.HasValue && (highFailSafeLimit <= lowLimit)))
                    {
                        result = false;
                    }
                    else if ((lowFailSafeLimit.HasValue && (highFailSafeLimit <= lowFailSafeLimit)))
                    {
                        result = false;
                    }
                }
                if (highLimit.HasValue)
                {
                    if ((changedSetPointLimit.HasValue && (highLimit <= changedSetPointLimit)))
                    {
                        result = false;
                    }
                    else if ((lowLimit.HasValue && (highLimit <= lowLimit)))
                    {
                        result = false;
                    }
                    else if ((lowFailSafeLimit.HasValue && (highLimit <= lowFailSafeLimit)))
                    {
                        result = false;
                    }

                }
                if (changedSetPointLimit.HasValue)
                {
                    if ((lowLimit.HasValue && (changedSetPointLimit <= lowLimit)))
                    {
                        result = false;
                    }
                    else if (lowFailSafeLimit.HasValue && changedSetPointLimit <= lowFailSafeLimit)
                    {
                        result = false;
                    }
                }
                if (lowLimit.HasValue && lowFailSafeLimit.HasValue && lowLimit <= lowFailSafeLimit)
                {
                    result = false;
                }
            }
            if (!result)
            {
                App.Instance.DisplayAlert(AppResources.txtValidateEachPointAlert, AppResources.txtOk);
            }
            return result;
        }

        /// <summary>
        /// Checks that something is being submitted, that a set point entered without limits lies
        /// within the parameter's bounds, that a set point with incomplete limit pairs stays inside
        /// those bounds, and that any pump timeout is in range. Returns false after showing the
        /// matching alert.
        /// </summary>
        private bool ValidateAlarmSetLimitChange()
        {
            double? highFailSafeLimit = GetLimitVal(ExtenstionClass.GetDisplayName(AlarmLimitTypes.HighFailSafe));
            double? highLimit = GetLimitVal(ExtenstionClass.GetDisplayName(AlarmLimitTypes.High));
            double? lowFailSafeLimit = GetLimitVal(ExtenstionClass.GetDisplayName(AlarmLimitTypes.LowFailSafe));
            double? lowLimit = GetLimitVal(ExtenstionClass.GetDisplayName(AlarmLimitTypes.Low));
            double? changedSetPointLimit = null;
            if (!string.IsNullOrEmpty(ChangedSetPointLimit))
            { 
                changedSetPointLimit = Convert.ToDouble(ChangedSetPointLimit, CultureInfo.InvariantCulture); 
            }
            // Neither a set point nor any limit entry means there is nothing to submit.
            if (!changedSetPointLimit.HasValue && (AlarmLimitSetPoint.AlarmLimits == null || !AlarmLimitSetPoint.AlarmLimits.Any()))
            {
                App.Instance.DisplayAlert(AppResources.txtSetPointOrLimitAlertBeforeClickingOnSubmit, AppResources.txtOk);
                return false;
            }
            if (changedSetPointLimit.HasValue)
            {
                if (AlarmLimitSetPoint.AlarmLimits == null || !AlarmLimitSetPoint.AlarmLimits.Any())
                {
                    if (SelectedControllerParameter != null && SelectedControllerParameter.ParameterLowValue.HasValue && SelectedControllerParameter.ParameterHighValue.HasValue)
                    {
                        // With no limits and both bounds set, the set point must be strictly
                        // inside them: with bounds 0 and 14, 7 passes while 0 or 14 fail.
                        if ((changedSetPointLimit > SelectedControllerParameter.ParameterLowValue) && (changedSetPointLimit < SelectedControllerParameter.ParameterHighValue))
                        {
                            return true;
                        }
                        App.Instance.DisplayAlert(AppResources.txtLimitAtListOne, AppResources.txtOk);
                        return false;
                    }
                    // Only one bound known: the set point must be strictly above the low bound or
                    // strictly below the high bound. With no parameter or no bounds, control falls
                    // through to the final checks and passes.
                    if (SelectedControllerParameter != null && SelectedControllerParameter.ParameterLowValue.HasValue)
                    {
                        if (changedSetPointLimit > SelectedControllerParameter.ParameterLowValue)
                        {
                            return true;
                        }
                        App.Instance.DisplayAlert(AppResources.txtSetLimitPointAlerts, AppResources.txtOk);
                        return false;
                    }
                    if (SelectedControllerParameter != null && SelectedControllerParameter.ParameterHighValue.HasValue)
                    {
                        if (changedSetPointLimit < SelectedControllerParameter.ParameterHighValue)
                        {
                            return true;
                        }
                        App.Instance.DisplayAlert(AppResources.txtSetLimitPointAlerts, AppResources.txtOk);
                        return false;
                    }
                }
                else if (!(lowLimit.HasValue && highLimit.HasValue) && !(lowFailSafeLimit.HasValue && highFailSafeLimit.HasValue))
                {
                    // Applies when limits exist but neither the Low and High pair nor the two
                    // failsafe limits are both present. Here the bounds are inclusive: with bounds
                    // 0 and 14, a set point of 14 passes and 15 fails.
                    if ((SelectedControllerParameter != null && SelectedControllerParameter.ParameterLowValue.HasValue && SelectedControllerParameter.ParameterHighValue.HasValue)
                        && ((changedSetPointLimit < SelectedControllerParameter.ParameterLowValue) || (changedSetPointLimit > SelectedControllerParameter.ParameterHighValue)))
                    {
                        App.Instance.DisplayAlert(AppResources.txtBothHighLowORHighFailsafeLowFailsafe, AppResources.txtOk);
                        return false;
                    }
                }
            }
            if (AlarmLimitSetPoint.AlarmLimits != null && AlarmLimitSetPoint.AlarmLimits.Any())
            {
                var pumpTimeOutLimits = AlarmLimitSetPoint.AlarmLimits.FirstOrDefault(item => item.ChangedLimitType == ExtenstionClass.GetDisplayName(AlarmLimitTypes.PumpTimeout));
                if (pumpTimeOutLimits != null)
                {
                    // A pump timeout must be strictly between 1 and 2880: 1 and 2880 fail, while 2
                    // and 2879 pass.
                    if (Convert.ToDouble(pumpTimeOutLimits.ChangedLimitValue, CultureInfo.InvariantCulture) <= 1 ||
                        Convert.ToDouble(pumpTimeOutLimits.ChangedLimitValue, CultureInfo.InvariantCulture) >= 2880)
                    {
                        App.Instance.DisplayAlert(AppResources.txtAlarmLimittoValidation, AppResources.txtOk);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Removes the entry from the injected list, then rebuilds the displayed copy and its
        /// height the same way AddUpdateAlarmLimit does.
        /// </summary>
        private void RemoveAlarmLimit(AlarmLimitAndType alarmLimitAndType)
        {
            mAlarmsViewModel.AddUpdateRemoveAlarmLimitAndType(alarmLimitAndType, true);
            AlarmLimitSetPoint.AlarmLimits = new ObservableCollection<AlarmLimitAndType>(mAlarmsViewModel.GetAlarmLimitAndType());
            AlarmLimitSetPoint.ListviewHeight = AlarmLimitSetPoint.AlarmLimits.Count * 60;
        }

        private async Task SaveAlarmSetLimitChangeData()
        {
            // Saving needs a chosen parameter name; otherwise only an alert is shown.
            if (!string.IsNullOrEmpty(SelectedParameterName))
            {
                await SaveAlarmSetLimitChange();
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtSelectedParameterAlert, AppResources.txtOk);
            }
        }

        private async Task SaveAlarmSetLimitChange()
        {
            if (await App.IsDataConnected())
            {
                try
                {
                    // Submitting requires the limit type and limit value inputs to be empty,
                    // meaning any typed limit has already been added with the plus action;
                    // otherwise an alert asks for that.
                    if (string.IsNullOrEmpty(SelectedAlarmLimitType) && string.IsNullOrEmpty(ChangedLimitValue))
                    {
                        // The set point is normalized here, so an unparseable entry becomes empty
                        // and is then treated as no set point.
                        ChangedSetPointLimit = ValidateDecimalValue(ChangedSetPointLimit);
                        if (ValidateAlarmSetLimitChange() && ValidateEachLimitPoint())
                        {
                            IsLoadingAlarmParameters = true;
                            var alarmLimitAndType = new List<AlarmLimitAndType>(AlarmLimitSetPoint.AlarmLimits);
                            // Each entry's display text is looked up in the AlarmLimitTypes
                            // dictionary, and the key's text is parsed as a member name of the
                            // service-side enum, so the two enums must share member names. A
                            // failed parse throws inside this try and ends in the catch below.
                            var alarmLimits = alarmLimitAndType.Select(item => new AlarmLimitChangeRequestLite
                                {
                                    AlarmLimitType = (Bratero.CybeDor.Azure.Core.Library.Base.Alarms.AlarmLimitTypes)Enum.Parse(typeof(Bratero.CybeDor.Azure.Core.Library.Base.Alarms.AlarmLimitTypes), ExtenstionClass.ToDictionary(typeof(AlarmLimitTypes)).FirstOrDefault(x => x.Value == item.ChangedLimitType).Key.ToString()),
                                    ChangedAlarmLimit = Convert.ToDouble(item.ChangedLimitValue, CultureInfo.InvariantCulture),
                                }).ToList();
                            double? mUpdatedSetPointLimit = null;
                            if (!string.IsNullOrEmpty(ChangedSetPointLimit))
                            { 
                                mUpdatedSetPointLimit = Convert.ToDouble(ChangedSetPointLimit, CultureInfo.InvariantCulture);
                            }
                            // One local timestamp is used for both the request and the diagnostics
                            // record, where it is both the created and the modified time.
                            DateTime createdOn = DateTime.Now;
                            bool? result = null;
                            // Blocks on the web API task with Result and stores its answer in
                            // result; the lambda itself always returns true.
                            Func<bool> changeRequest = () =>
                            {
                                result = App.WebApi.SaveAlarmLimitSetPointChange((int)App.WebUser.UserId, mSelectedAlarmId,
                                                     (short)SelectedControllerParameter.ParameterId, mUpdatedSetPointLimit, alarmLimits, createdOn).Result;
                                return true;
                            };

                            // Used when the helper reports an exception: clears IsLoading and
                            // shows the failure toast.
                            Action<Exception> exceptionAction = (ex) =>
                            {
                                IsLoading = false;
                                ShowToastMessage(AppResources.txtFailureMessage);
                            };
                            // Records the service name and a JSON copy of the same user, alarm,
                            // parameter, set point, timestamp and limit values that the request
                            // sends.
                            var diagnostics = new ServiceDiagnostics
                            {
                                ServiceName = "SaveAlarmChangeRequests",
                                ServiceDetails =
                                    new Dictionary<string, string>
                                    {{
                                        "AlarmChangeRequestDetails",
                                        JsonConvert.SerializeObject(new AlarmChangeRequestDetails
                                        {
                                            AlarmSetPointDetails = new AlarmSetPointChangeRequest {
                                            UserId = (int)App.WebUser.UserId,
                                            ContAlarmLogId = mSelectedAlarmId,
                                            ChangedSetPointLimit = mUpdatedSetPointLimit,
                                            ParameterId = (short)SelectedControllerParameter.ParameterId,
                                            CreatedOn = createdOn,
                                            ModifiedOn = createdOn
                                        },
                                        AlarmLimit = alarmLimits
                                        })
                                    }}
                            };
                            await AlarmsServiceClientHelper.PerformActionAsync(changeRequest, exceptionAction, diagnostics);

                            // result is null unless changeRequest got as far as assigning it; null
                            // and false both lead to the not-submitted toast.
                            if (result != null && (bool)result)
                            {
                                // The page navigates back first, and the success toast is shown
                                // afterwards.
                                await NavigateBackAsync();
                                ShowToastMessage(AppResources.txtSetLimitPointSubmitToSACMessage);
                            }                            
                            else
                            {
                                ShowToastMessage(AppResources.txtNotSubmitToSACMessage);
                            }
                            IsLoadingAlarmParameters = false;
                        }
                    }
                    else
                    {
                        App.Instance.DisplayAlert(AppResources.txtClickOnPlusIconAlert, AppResources.txtOk);
                    }
                }
                catch (Exception e)
                {
                    // Any exception from the mapping, the helper call or the navigation clears the
                    // loading flag, shows its message and is logged.
                    IsLoadingAlarmParameters = false;
                    App.Instance.DisplayAlert(e.Message, AppResources.txtOk);
                    AlarmsServiceClientHelper.LogExceptions(e, AppResources.txtFailureMessage);
                }
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        /// <summary>
        /// Records this page as current, stores the three ids, sets the extended title, and then
        /// starts loading parameters.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            App.Instance.CurrentPage = Title;
            // Each navigation value must be a boxed int, since these casts throw otherwise.
            mSelectedControllerId = (int)GetNavigationParameter("ControllerId");
            mSelectedAlarmId = (int)GetNavigationParameter("AlarmId");
            mSelectedAlarmParameterId = (int)GetNavigationParameter("ParameterId");
            // Looks up the controller by the same id to build a "name serial" title; without a
            // match the title is left unchanged.
            Controller mController = mControllerViewModel.GetControllerById((int)GetNavigationParameter("ControllerId"));
            if (mController != null)
            {
                NavigationBarExtendedTitle = string.Format("{0} {1}", mController.ControllerName, mController.SerialNumber);
            }
            // Runs last because the parameter load reads mSelectedControllerId and
            // mSelectedAlarmParameterId, which are set above.
            GetControllerParametersCommand.Execute();
        }
    }
}
