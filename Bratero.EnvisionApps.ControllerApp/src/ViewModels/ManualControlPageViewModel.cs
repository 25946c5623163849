using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.Library.AppCore;
using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;
using ControlLoopType = Bratero.EnvisionApps.ControllerApp.Models.ControlLoopType;
using ControlLoopSetting = Bratero.EnvisionApps.ControllerApp.Models.ControlLoopSetting;
using ControllerConfiguration = Bratero.EnvisionApps.ControllerApp.Models.ControllerConfiguration;
using ManualControl = Bratero.EnvisionApps.ControllerApp.Models.ManualControl;
using ManualValue = Bratero.EnvisionApps.ControllerApp.Models.ManualValue;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// Implements INavigationAware so Prism calls OnNavigatingTo, OnNavigatedTo and
    /// OnNavigatedFrom; all three forward to ViewModelBase, and only OnNavigatedTo adds loading
    /// work of its own.
    /// </summary>
    public class ManualControlPageViewModel : ViewModelBase, INavigationAware
    {
        #region Private Members

        /// <summary>
        /// Set from the ControllerId navigation parameter; a value of zero makes OnNavigatedTo skip
        /// fetching settings and control loops.
        /// </summary>
        private int mControllerId;
        private int mHour;
        private int mMinute;
        private int mSecond;
        private double? mSetpoint;
        /// <summary>
        /// Controller tech id from navigation. Together with mIsNextGenController and
        /// mControllerPlatform it is passed to GetControllerType, and it also picks which hour
        /// limits ValidateHourLimits applies.
        /// </summary>
        private int mConTechId;
        private string mSelectedOverrideTypeName;
        private string mSelectedManualValueName;
        /// <summary>
        /// Output type of the control being edited, copied from ManualControl.OutputType. It is
        /// compared with the literal strings "analog" and "relay" to choose value lists and
        /// visibility.
        /// </summary>
        private string mSelectedOutputType;
        private bool mIsManualControlVisible;
        /// <summary>
        /// Read from navigation only when no SelectedAlarm parameter is present, and passed on
        /// again by PrepareNavigationParameters.
        /// </summary>
        private int mSelectedFacilityId;
        private bool mIsManualValuesEnable;
        /// <summary>
        /// Starts true so the duration inputs show before any override type has been chosen.
        /// PopulateManualValues hides them only for Ngc Continuous and pHIER infinite.
        /// </summary>
        private bool mIsDurationVisible = true;
        private bool mIsManualValueLabelVisible;
        private bool mIsNextGenController;
        private bool mIsButtonsVisible;
        /// <summary>
        /// Height of the manual control list, 57 per row, set in PopulateManualControls.
        /// </summary>
        private int mListviewHeight;
        private bool mIsSetpointVisible;
        private bool mIsManualOutPutValueVisible;
        private bool mIsManualValuesVisible;
        private bool mIsManualValueTextBoxVisible;
        /// <summary>
        /// Alarm that came with the navigation, if any. It is held here only so
        /// PrepareNavigationParameters can forward it.
        /// </summary>
        private Alarm mSelectedAlarm;
        private ObservableCollection<ControlLoopType> mControlLoops;
        private ObservableCollection<ManualOverrideType> mManaulOverrideTypes;
        private ObservableCollection<ManualValue> mManualValues;
        private ObservableCollection<ManualControl> mManualControlList;
        #endregion

        #region Commands
        /// <summary>
        /// The two picker commands receive the Picker control itself as their parameter and attach
        /// its SelectedIndexChanged handler. The other commands wrap private methods and are also
        /// executed from code, not only from bindings.
        /// </summary>
        public DelegateCommand<object> ShowManualOverrideTypePickerCommand { get; }
        public DelegateCommand<object> ShowManaulValuePickerCommand { get; }
        public DelegateCommand GetManualOverrideTypeCommand { get; }
        public DelegateCommand GetManualValueCommand { get; }
        public DelegateCommand CancelManualControlCommand { get; }
        public DelegateCommand UpdateManualControlCommand { get; }
        public DelegateCommand PopulateSelectedManualControlCommand { get; }
        public DelegateCommand<ManualControl> EditManualControlCommand { get; }
        #endregion

        #region Public properties
        /// <summary>
        /// Manual control settings for the current controller as returned by the configuration view
        /// model. Its ManualControlDetails entries are the same objects that PopulateManualControls
        /// adds to ManualControlList.
        /// </summary>
        public ControlLoopSetting ManualControlLoopSettings
        {
            get
            {
                return mManualControlLoopSetting;
            }
            set
            {
                mManualControlLoopSetting = value;
                RaisePropertyChanged("ManualControlLoopSettings");
            }
        }

        /// <summary>
        /// Control loops for the controller. Any loop whose RequestStatusId equals the Pending
        /// status text makes the page hide its action buttons through IsButtonsVisible.
        /// </summary>
        public ObservableCollection<ControlLoopType> ControlLoopList
        {
            get
            {
                return mControlLoops;
            }
            set
            {
                mControlLoops = value;
                RaisePropertyChanged("ControlLoopList");
            }
        }

        /// <summary>
        /// Uses Prism's SetProperty, which raises PropertyChanged only when the value actually
        /// changes, unlike the other setters here, which always raise it.
        /// </summary>
        public ControllerConfiguration PlatformControllerConfiguration
        {
            get { return mControllerConfiguration; }
            set { SetProperty(ref mControllerConfiguration, value); }
        }
        /// <summary>
        /// Controller Modes
        /// </summary>
        public ObservableCollection<ManualControl> ManualControlList
        {
            get
            {
                // Created lazily so the getter never returns null, which lets
                // PopulateManualControls call Clear and Add without a check.
                if (mManualControlList == null)
                {
                    mManualControlList = new ObservableCollection<ManualControl>();
                }
                return mManualControlList;
            }
            set
            {
                mManualControlList = value;
                RaisePropertyChanged("ManualControlList");
            }
        }
        public ControlLoopType SelectedControlLoop
        {
            get
            {
                return mSelectedControlLoop;
            }
            set
            {
                mSelectedControlLoop = value;
                RaisePropertyChanged("SelectedControlLoop");

            }
        }

        /// <summary>
        /// This flag and the three value flags below are set together in PopulateManualValues. The
        /// setpoint shows for override type id 8, a text box with a label shows for Ngc analog
        /// outputs, and the value picker with a label shows otherwise.
        /// </summary>
        public bool IsSetpointVisible
        {
            get { return mIsSetpointVisible; }
            set
            {
                mIsSetpointVisible = value;
                RaisePropertyChanged("IsSetpointVisible");
            }
        }
        /// <summary>
        /// True only for CassadyBoiler controllers with an analog output.
        /// </summary>
        public bool IsManualOutPutValueVisible
        {
            get { return mIsManualOutPutValueVisible; }
            set
            {
                mIsManualOutPutValueVisible = value;
                RaisePropertyChanged("IsManualOutPutValueVisible");
            }
        }
        public bool IsManualValueVisible
        {
            get { return mIsManualValuesVisible; }
            set
            {
                mIsManualValuesVisible = value;
                RaisePropertyChanged("IsManualValueVisible");
            }
        }
        public bool IsManualValueLabelVisible
        {
            get { return mIsManualValueLabelVisible; }
            set
            {
                mIsManualValueLabelVisible = value;
                RaisePropertyChanged("IsManualValueLabelVisible");
            }
        }
        public bool IsManualValueTextboxVisible
        {
            get { return mIsManualValueTextBoxVisible; }
            set
            {
                mIsManualValueTextBoxVisible = value;
                RaisePropertyChanged("IsManualValueTextboxVisible");
            }
        }

        public bool IsManualControlVisible
        {
            get { return mIsManualControlVisible; }
            set
            {
                mIsManualControlVisible = value;
                RaisePropertyChanged("IsManualControlVisible");
            }
        }

        public bool IsButtonsVisible
        {
            get { return mIsButtonsVisible; }
            set
            {
                mIsButtonsVisible = value;
                RaisePropertyChanged("IsButtonsVisible");
            }
        }

        /// <summary>
        /// False for Hero or CassadyBoiler with override id 2 and for pHIER "no manual", where the
        /// value list is cut to a single fixed entry. The pHIER "infinite" branch leaves this flag
        /// unchanged.
        /// </summary>
        public bool IsManualValuesEnable
        {
            get { return mIsManualValuesEnable; }
            set
            {
                mIsManualValuesEnable = value;
                RaisePropertyChanged("IsManualValuesEnable");
            }
        }
        public int ListviewHeight
        {
            get { return mListviewHeight; }
            set
            {
                mListviewHeight = value;
                RaisePropertyChanged("ListviewHeight");
            }
        }
        /// <summary>
        /// Hour, Minute and Second hold the duration being edited. EditManualControlDetails loads
        /// them from the control, UpdateManualControl writes them back, and several override types
        /// force them to zero.
        /// </summary>
        public int Hour
        {
            get
            {
                return mHour;
            }
            set
            {
                mHour = value;
                RaisePropertyChanged("Hour");
            }
        }
        public int Minute
        {
            get
            {
                return mMinute;
            }
            set
            {
                mMinute = value;
                RaisePropertyChanged("Minute");
            }
        }
        public int Second
        {
            get
            {
                return mSecond;
            }
            set
            {
                mSecond = value;
                RaisePropertyChanged("Second");
            }
        }
        /// <summary>
        /// Nullable, so a control with no setpoint carries null through editing;
        /// CancelManualControl and the Hero/CassadyBoiler id 2 branch set it to 0 rather than null.
        /// </summary>
        public double? Setpoint
        {
            get
            {
                return mSetpoint;
            }
            set
            {
                mSetpoint = value;
                RaisePropertyChanged("Setpoint");
            }
        }

        public string SelectedManualControlName
        {
            get
            {
                return mSelectedManualControlName;
            }
            set
            {
                mSelectedManualControlName = value;
                RaisePropertyChanged("SelectedManualControlName");
            }
        }

        public string SelectedOutputType
        {
            get
            {
                return mSelectedOutputType;
            }
            set
            {
                mSelectedOutputType = value;
                RaisePropertyChanged("SelectedOutputType");
            }
        }

        public string SelectedManualOverrideTypeName
        {
            get
            {
                return mSelectedOverrideTypeName;
            }
            set
            {
                mSelectedOverrideTypeName = value;
                RaisePropertyChanged("SelectedManualOverrideTypeName");
            }
        }

        /// <summary>
        /// Chosen override type, with SelectedManualOverrideTypeName set to its OverrideTypeName
        /// right after each assignment. PopulateManualOverrideTypes treats a null name as the
        /// signal to pick a default.
        /// </summary>
        public ManualOverrideType SelectedManualOverrideType
        {
            get { return mSelectedManualOverrideType; }
            set
            {
                mSelectedManualOverrideType = value;
                RaisePropertyChanged("SelectedManualOverrideType");
            }
        }

        public string SelectedManualValueName
        {
            get { return mSelectedManualValueName; }
            set
            {
                mSelectedManualValueName = value;
                RaisePropertyChanged("SelectedManualValueName");
            }
        }

        /// <summary>
        /// Chosen manual value. SelectedManualValueName holds its ManualValueName and is the field
        /// compared with "ON" when deciding IsPercentageONEnable.
        /// </summary>
        public ManualValue SelectedManualValue
        {
            get { return mSelectedManualValue; }
            set
            {
                mSelectedManualValue = value;
                RaisePropertyChanged("SelectedManualValue");
            }
        }

        public ManualControl SelectedManualControl
        {
            get { return mSelectedManualControl; }
            set
            {
                mSelectedManualControl = value;
                RaisePropertyChanged("SelectedManualControl");
            }
        }

        public ObservableCollection<ManualOverrideType> ManualOverrideTypes
        {
            get
            {
                return mManaulOverrideTypes;
            }
            set
            {
                mManaulOverrideTypes = value;
                RaisePropertyChanged("ManualOverrideTypes");
            }
        }

        public ObservableCollection<ManualValue> ManualValues
        {
            get { return mManualValues; }
            set
            {
                mManualValues = value;
                RaisePropertyChanged("ManualValues");
            }
        }

        /// <summary>
        /// Visible only for an Ngc relay output that has an input name, under the ManualSetPoint
        /// override.
        /// </summary>
        public bool IsCurrentSensorValueVisible
        {
            get { return mIsCurrentSensorValueVisible; }
            set
            {
                mIsCurrentSensorValueVisible = value;
                RaisePropertyChanged("IsCurrentSensorValueVisible");
            }
        }

        public bool IsDurationVisible
        {
            get { return mIsDurationVisible; }
            set
            {
                mIsDurationVisible = value;
                RaisePropertyChanged("IsDurationVisible");
            }
        }

        /// <summary>
        /// Enabled only for NextGenPt analog outputs when the value is ON and the override is
        /// timedOutput. It is recomputed both in PopulateManualValues and when the value picker
        /// changes.
        /// </summary>
        public bool IsPercentageONEnable
        {
            get { return mIsPercentageONEnable; }
            set
            {
                mIsPercentageONEnable = value;
                RaisePropertyChanged("IsPercentageONEnable");
            }
        }

        /// <summary>
        /// Tech ids that select the longer limit in ValidateHourLimits for CassadyBoiler
        /// controllers: at most 3 hours and 180 minutes in total.
        /// </summary>
        private int[] mNXCBoiler_ConTechIDs = { 6, 44, 45 };
        /// <summary>
        /// Tech ids that select the shorter limit: at most 1 hour and 90 minutes in total.
        /// CassadyBoiler ids in neither array get no duration limit.
        /// </summary>
        private int[] mNXCMembrane_ConTechIDs = { 7, 11, 12, 20, 21, 25 };
        private IControllersViewModel mControllerViewModel;
        private IAlarmsViewModel mAlarmsViewModel;
        private IFacilitiesViewModel mFacilitiesViewModel;
        private IConfigurationViewModel mConfigurationViewModel;
        private ManualOverrideType mSelectedManualOverrideType;
        private ControlLoopType mSelectedControlLoop;
        private ControlLoopSetting mManualControlLoopSetting;
        private ManualValue mSelectedManualValue;
        private ManualControl mSelectedManualControl;
        private ControllerConfiguration mControllerConfiguration;
        private string mSelectedManualControlName;
        /// <summary>
        /// Computed once in OnNavigatedTo from the same three inputs that the Populate methods pass
        /// to GetControllerType each time. Validation, update and the value picker read this stored
        /// copy.
        /// </summary>
        private ControllerType mControllerType;
        private bool mIsCurrentSensorValueVisible;
        private int? mControllerPlatform;
        private bool mIsPercentageONEnable;
        /// <summary>
        /// Copied from ManualControl.Ratio when editing and written back on update; nothing here
        /// computes it.
        /// </summary>
        private double? mRatio;
        private bool mIsHeroOrCassadyController;
        public double? Ratio
        {
            get { return mRatio; }
            set
            {
                mRatio = value;
                RaisePropertyChanged("Ratio");
            }
        }
        /// <summary>
        /// Set at the end of OnNavigatedTo: true only for pHIER and NextGenPt controllers, false
        /// for every other type.
        /// </summary>
        public Boolean IsHeroOrCassadyController
        {
            get { return mIsHeroOrCassadyController; }
            set
            {
                mIsHeroOrCassadyController = value;
                RaisePropertyChanged("IsHeroOrCassadyController");
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Only stores the services and builds the commands; no data is loaded until OnNavigatedTo
        /// runs.
        /// </summary>
        public ManualControlPageViewModel(INavigationService navigationService, IControllersViewModel controllerViewModel, IAlarmsViewModel alarmsViewModel, IFacilitiesViewModel facilitiesViewModel, IUserProfileViewModel userProfileViewModel, ICustomNavigationHelper customNavigationHelper, IConfigurationViewModel configurationViewModel)
            : base(navigationService, customNavigationHelper, "Manual Control Screen")
        {
            // OnNavigatedTo also writes this title to App.Instance.CurrentPage.
            Title = "Manual Control";
            mControllerViewModel = controllerViewModel;
            mAlarmsViewModel = alarmsViewModel;
            mFacilitiesViewModel = facilitiesViewModel;
            mConfigurationViewModel = configurationViewModel;

            //Command Intialization
            GetManualOverrideTypeCommand = new DelegateCommand(() => { PopulateManualOverrideTypes(); });
            GetManualValueCommand = new DelegateCommand(() => { PopulateManualValues(); });
            PopulateSelectedManualControlCommand = new DelegateCommand(() => { PopulateManualControls(); });
            ShowManualOverrideTypePickerCommand = new DelegateCommand<object>(ShowManualOverrideTypePicker);
            ShowManaulValuePickerCommand = new DelegateCommand<object>(ShowManualValuePicker);
            // Receives the tapped ManualControl as the command parameter and loads it into the
            // form.
            EditManualControlCommand = new DelegateCommand<ManualControl>((ManualControlItem) => { EditManualControlDetails(ManualControlItem); });
            CancelManualControlCommand = new DelegateCommand(() => { CancelManualControl(); });
            UpdateManualControlCommand = new DelegateCommand(() => { UpdateManualControl(); });
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Prepare Navigation Parameters
        /// </summary>
        private void PrepareNavigationParameters()
        {
            // Packs the selected control loop, the controller and facility context and both
            // navigation bar titles as navigation parameters. ControllerId, FacilityId,
            // ControllerTechId, IsNextGenController and SelectedAlarm use the same keys that
            // OnNavigatedTo reads.
            SetNavigationParameter("SelectedControlLoop", SelectedControlLoop);
            SetNavigationParameter("ControllerId", mControllerId);
            //FacilityId
            SetNavigationParameter("FacilityId", mSelectedFacilityId);
            SetNavigationParameter("FacilityDisplayText", NavigationBarTitle);
            SetNavigationParameter("ControllerNameSerialNumber", NavigationBarExtendedTitle);
            SetNavigationParameter("ControllerTechId", mConTechId);
            SetNavigationParameter("IsNextGenController", mIsNextGenController);
            // Switches push notifications off app-wide at this point.
            App.IsPushNotificationEnabled = false;
            //Current Selected Alarm Details
            if (mSelectedAlarm != null)
            {
                // The key is written in both branches, null when no alarm is held, so the
                // receiving page always finds a SelectedAlarm entry.
                SetNavigationParameter("SelectedAlarm", mSelectedAlarm);
            }
            else
            {
                SetNavigationParameter("SelectedAlarm", null);
            }
        }

        /// <summary>
        /// Rebuilds ManualControlList from the settings' ManualControlDetails, or hides the whole
        /// section when there are no settings. When any control loop is Pending it hides the
        /// buttons and shows an alert. It never makes the buttons visible; EditManualControlDetails
        /// does that.
        /// </summary>
        private void PopulateManualControls()
        {
            if (ManualControlLoopSettings != null && ManualControlLoopSettings.ManualControlDetails != null)
            {
                IsManualControlVisible = true;
                ManualControlList.Clear();
                foreach (ManualControl currentManualControlItem in ManualControlLoopSettings.ManualControlDetails)
                {
                    ManualControlList.Add(currentManualControlItem);
                }
                // ListviewHeight tracks the count at this point only; later adds do not resize it.
                // The list is cleared before items are added, so calling this again does not duplicate rows.
                ListviewHeight = ManualControlList.Count * 57;
                if (ControlLoopList != null && ControlLoopList.Any())
                {
                    // Counts the loops whose RequestStatusId string equals the name of
                    // RequestStatus.Pending. Null ids are filtered out before Equals is called.
                    var pendingControlLoop = ControlLoopList.Select(c => c.RequestStatusId).Where(requeststatusID => requeststatusID != null && requeststatusID.Equals(RequestStatus.Pending.ToString())).Count();
                    if (pendingControlLoop > 0)
                    {
                        IsButtonsVisible = false;
                        // If there is any ControlLoop In "Pending" State we need to show pop up and show the Control Loops
                        App.Instance.DisplayAlert(AppResources.txtControlLoopsPendingAlert, AppResources.txtOk, null);
                    }
                }
            }
            else
            {
                IsManualControlVisible = false;
            }
        }

        /// <summary>
        /// Rebuilds the override list for the controller type, and the branch order decides the
        /// result. Hero and CassadyBoiler get ids 1 and 2 whatever control is selected. An Ngc
        /// relay with an input name also gets ManualSetPoint (id 8). NextGenPt gets its two entries
        /// only once a control is selected. Every other case, including Ngc analog outputs or no
        /// selection, gets Default, Timed and Continuous (0, 6, 7).
        /// </summary>
        private void PopulateManualOverrideTypes()
        {
            ManualOverrideTypes = new ObservableCollection<ManualOverrideType>();
            ControllerType controllerType = GetControllerType(mConTechId, mIsNextGenController, mControllerPlatform);
            if (controllerType == ControllerType.Hero || controllerType == ControllerType.CassadyBoiler)
            {
                ManualOverrideTypes.Add(new ManualOverrideType(1, "Timed"));
                ManualOverrideTypes.Add(new ManualOverrideType(2, "Continuous"));
            }
            else if (SelectedManualControl != null && SelectedManualControl.InputName != null && controllerType == ControllerType.Ngc && SelectedManualControl.OutputType == "relay")
            {
                ManualOverrideTypes.Add(new ManualOverrideType(0, "Default"));
                ManualOverrideTypes.Add(new ManualOverrideType(6, "Timed"));
                ManualOverrideTypes.Add(new ManualOverrideType(7, "Continuous"));
                ManualOverrideTypes.Add(new ManualOverrideType(8, "ManualSetPoint"));
            } else if (SelectedManualControl != null && controllerType == ControllerType.NextGenPt) // for pt device
            {
                ManualOverrideTypes.Add(new ManualOverrideType(0, "Default"));
                ManualOverrideTypes.Add(new ManualOverrideType(6, "timedOutput"));
            }
            else if (controllerType == ControllerType.pHIER)
            {
                ManualOverrideTypes.Add(new ManualOverrideType(10, "no manual"));
                ManualOverrideTypes.Add(new ManualOverrideType(6, "timedOutput"));
                ManualOverrideTypes.Add(new ManualOverrideType(9, "infinite"));
            }
            else
            {
                ManualOverrideTypes.Add(new ManualOverrideType(0, "Default"));
                ManualOverrideTypes.Add(new ManualOverrideType(6, "Timed"));
                ManualOverrideTypes.Add(new ManualOverrideType(7, "Continuous"));
            }

            // A default is picked only when no override type name is set yet. Otherwise the
            // earlier SelectedManualOverrideType object stays selected even though the list now
            // holds new instances; EditManualControlDetails then re-selects by name.
            if (ManualOverrideTypes.Any() && SelectedManualOverrideTypeName == null)
            {
                SelectedManualOverrideType = ManualOverrideTypes.FirstOrDefault();
                if (SelectedManualOverrideType != null)
                {
                    SelectedManualOverrideTypeName = SelectedManualOverrideType.OverrideTypeName;
                }
            }
        }

        /// <summary>
        /// Rebuilds the value list and its dependent visibility flags from the controller type,
        /// SelectedManualOverrideType and SelectedOutputType, then selects the first value. It
        /// expects an override type to be selected already, normally by PopulateManualOverrideTypes
        /// or the override picker. When editing, SelectedOutputType must be set before this runs.
        /// </summary>
        private void PopulateManualValues()
        {
            ManualValues = new ObservableCollection<ManualValue>();
            ControllerType controllerType = GetControllerType(mConTechId, mIsNextGenController, mControllerPlatform);

            // Base lists: Ngc uses ON = 100 and OFF = 0, every other type ON = 0 and OFF = 1. The
            // branches below may replace them.
            if (controllerType == ControllerType.Ngc)
            {
                ManualValues.Add(new ManualValue(100, "ON"));
                ManualValues.Add(new ManualValue(0, "OFF"));
            }
            else
            {
                ManualValues.Add(new ManualValue(0, "ON"));
                ManualValues.Add(new ManualValue(1, "OFF"));
            }

            if (SelectedManualOverrideType != null)
            {
                // Hero or CassadyBoiler with override id 2, listed as Continuous, locks the picker
                // to a single AUTO entry and zeroes the duration and the setpoint.
                if ((controllerType == ControllerType.Hero || controllerType == ControllerType.CassadyBoiler) && SelectedManualOverrideType.OverrideTypeId == 2)
                {
                    IsManualValuesEnable = false;
                    Hour = 0;
                    Minute = 0;
                    Second = 0;
                    Setpoint = 0;
                    ManualValues.Clear();
                    ManualValues.Add(new ManualValue(2, "AUTO"));
                }
                // Analog ManualValues for Cassady 304
                else if (controllerType == ControllerType.CassadyBoiler && !String.IsNullOrEmpty(SelectedOutputType) && SelectedOutputType == "analog")
                {
                    // For a CassadyBoiler outside id 2 the output type decides the list. Analog
                    // gets one AnalogManual entry; relay gets RelayManualOn (256) and
                    // RelayManualOff (128).
                    IsManualValuesEnable = true;
                    ManualValues.Clear();
                    ManualValues.Add(new ManualValue(1, "AnalogManual"));
                }
                else if (controllerType == ControllerType.CassadyBoiler && !String.IsNullOrEmpty(SelectedOutputType) && SelectedOutputType == "relay")
                {
                    IsManualValuesEnable = true;
                    ManualValues.Clear();
                    ManualValues.Add(new ManualValue(256, "RelayManualOn"));
                    ManualValues.Add(new ManualValue(128, "RelayManualOff"));
                }
                // For HIER 
                else if (controllerType == ControllerType.pHIER && SelectedManualOverrideType.OverrideTypeName == "no manual")
                {
                    // pHIER "no manual" forces a single OFF entry, disables the picker and zeroes
                    // the duration. The "infinite" branch below only zeroes the duration and keeps
                    // the ON/OFF list.
                    IsManualValuesEnable = false;
                    ManualValues.Clear();
                    ManualValues.Add(new ManualValue(0, "OFF"));
                    Hour = 0;
                    Minute = 0;
                    Second = 0;
                }
                else if (controllerType == ControllerType.pHIER && SelectedManualOverrideType.OverrideTypeName == "infinite")
                {
                    Hour = 0;
                    Minute = 0;
                    Second = 0;
                }
                else
                {
                    // Any other combination keeps the base ON/OFF list with the picker enabled.
                    IsManualValuesEnable = true;
                    ManualValues.Remove(new ManualValue(2, "AUTO"));
                }

                // Duration inputs are hidden only for Ngc Continuous and pHIER infinite. The
                // Hero/CassadyBoiler Continuous case keeps them visible but zeroed.
                if ((controllerType == ControllerType.Ngc && SelectedManualOverrideType.OverrideTypeName == "Continuous"))
                {
                    IsDurationVisible = false;
                }
                else if(controllerType == ControllerType.pHIER && SelectedManualOverrideType.OverrideTypeName == "infinite")
                {
                    IsDurationVisible = false;
                }
                else
                {
                    IsDurationVisible = true;
                }
            }
            // Id 8 is only offered for Ngc relays with an input name, so this branch shows the
            // setpoint field instead of any value control.
            if (SelectedManualOverrideType.OverrideTypeId == 8)
            {
                IsSetpointVisible = true;
                IsManualValueVisible = false;
                IsManualValueTextboxVisible = false;
                IsManualValueLabelVisible = false;
            }
            else if ((GetControllerType(mConTechId, mIsNextGenController, mControllerPlatform) == ControllerType.Ngc)
             && !String.IsNullOrEmpty(SelectedOutputType) && SelectedOutputType == "analog")
            {
                // For Ngc analog outputs the list becomes the control's own stored value, edited
                // through the text box. With no selected control the base ON/OFF list stays.
                if (SelectedManualControl != null)
                {
                    ManualValues.Clear();
                    ManualValues.Add(new ManualValue(SelectedManualControl.ManualValueId, SelectedManualControl.ManualValueName));
                }
                IsManualValueTextboxVisible = true;
                IsManualValueVisible = false;
                IsSetpointVisible = false;
                IsManualValueLabelVisible = true;
            }
            else
            {
                IsSetpointVisible = false;
                IsManualValueVisible = true;
                IsManualValueLabelVisible = true;
                IsManualValueTextboxVisible = false;
            }

            // Always moves the selection to the first entry, so choosing a new override type
            // discards the previously picked value. EditManualControlDetails re-selects by name
            // after calling this.
            if (ManualValues.Any())
            {
                SelectedManualValue = ManualValues.FirstOrDefault();
                if (SelectedManualValue != null)
                {
                    SelectedManualValueName = SelectedManualValue.ManualValueName;
                }
            }

            // Current sensor value visibility
            if (SelectedManualOverrideType != null && controllerType == ControllerType.Ngc && SelectedManualControl != null && SelectedManualControl.OutputType == "relay" && SelectedManualControl.InputName != null && SelectedManualOverrideType.OverrideTypeName == "ManualSetPoint")
            {
                // A null sensor reading is replaced with 0 on the control itself, so the field
                // made visible next shows a number.
                SelectedManualControl.CurrentSensorValue = (SelectedManualControl.CurrentSensorValue == null) ? 0 : SelectedManualControl.CurrentSensorValue;
                IsCurrentSensorValueVisible = true;
            }
            else
            {
                IsCurrentSensorValueVisible = false;
            }

            if (!String.IsNullOrEmpty(SelectedOutputType) && SelectedOutputType == "analog" && controllerType == ControllerType.CassadyBoiler)
            {
                IsManualOutPutValueVisible = true;
            }
            else
            {
                IsManualOutPutValueVisible = false;
            }

            // Example: a NextGenPt analog control under timedOutput gets the base list ON (0), OFF
            // (1). ON was just selected as the first entry, so IsPercentageONEnable becomes true
            // until OFF is picked.
            if (controllerType == ControllerType.NextGenPt
                && SelectedOutputType == "analog" && SelectedManualValue != null && SelectedManualValueName == "ON" && SelectedManualOverrideType.OverrideTypeName == "timedOutput")
            {
                IsPercentageONEnable = true;
            }
            else
            {
                IsPercentageONEnable = false;
            }
        }

        /// <summary>
        ///  Method to Show ManualOverrideType Picker
        /// </summary>
        /// <param name="obj"></param>
        private void ShowManualOverrideTypePicker(object obj)
        {
            // The bound parameter must be the Picker control itself; a null parameter does
            // nothing. Focus opens the picker so the user can choose.
            if (obj != null)
            {
                Picker picker = (Picker)obj;
                picker.Focus();
                picker.SelectedIndexChanged += ManualOverrideTypePicker_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Picker Event Handler for ManualOverrideTypePicker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ManualOverrideTypePicker_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Picker picker = (Picker)sender;
            // SelectedIndex is -1 when the picker has no selection, and that case is ignored. A
            // real choice updates the override type and rebuilds the value list, which also resets
            // the chosen value to the first entry.
            if (picker != null && picker.SelectedIndex >= 0)
            {
                SelectedManualOverrideType = (ManualOverrideType)picker.SelectedItem;
                SelectedManualOverrideTypeName = SelectedManualOverrideType.OverrideTypeName;
                PopulateManualValues();
            }
        }

        /// <summary>
        ///  Method to Show Manual Value Picker
        /// </summary>
        /// <param name="obj"></param>
        private void ShowManualValuePicker(object obj)
        {
            if (obj != null)
            {
                Picker picker = (Picker)obj;
                picker.Focus();
                picker.SelectedIndexChanged += ManualValuePicker_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Picker Event Handler for ManualValuePicker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ManualValuePicker_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Picker picker = (Picker)sender;
            // Updates only the chosen value and the percentage flag; unlike the override picker it
            // rebuilds no list. The flag check here uses the stored mControllerType.
            if (picker != null && picker.SelectedIndex >= 0)
            {
                SelectedManualValue = (ManualValue)picker.SelectedItem;
                SelectedManualValueName = SelectedManualValue.ManualValueName;

                if (mControllerType == ControllerType.NextGenPt
                && SelectedOutputType == "analog" && SelectedManualValueName != null && SelectedManualValueName == "ON" && SelectedManualOverrideType.OverrideTypeName == "timedOutput")
                {
                    IsPercentageONEnable = true;
                }
                else
                {
                    IsPercentageONEnable = false;
                }
            }
        }

        /// <summary>
        /// Method to populate the existing selected Control Loop Values such that user can continue on updating values
        /// </summary>
        /// <param name="manualControl"></param>
        private void EditManualControlDetails(ManualControl manualControl)
        {
            // Loads a tapped row into the form, and the order matters. The override list is
            // rebuilt first because it depends on the control's OutputType and InputName.
            // SelectedOutputType is set before PopulateManualValues reads it. The stored value is
            // re-selected last because PopulateManualValues selects the first entry.
            if (manualControl != null)
            {
                SelectedManualControl = manualControl;
                Hour = SelectedManualControl.Hour;
                Minute = SelectedManualControl.Minutes;
                Second = SelectedManualControl.Seconds;
                Setpoint = SelectedManualControl.Setpoint;
                Ratio = SelectedManualControl.Ratio;

                GetManualOverrideTypeCommand.Execute();

                // An empty OutputType leaves the previous SelectedOutputType in place.
                if (!String.IsNullOrEmpty(SelectedManualControl.OutputType))
                {
                    SelectedOutputType = SelectedManualControl.OutputType;
                }

                if (ManualOverrideTypes.Any())
                {
                    // Matching is by name, not id. With no match the default chosen by
                    // PopulateManualOverrideTypes stays and the value list is not rebuilt here.
                    var selectedmanualOverrideType = ManualOverrideTypes.Where(c => c.OverrideTypeName == manualControl.ManualOverrideTypeName).ToList();
                    if (selectedmanualOverrideType != null && selectedmanualOverrideType.Any())
                    {
                        SelectedManualOverrideType = selectedmanualOverrideType[0];
                        if (SelectedManualOverrideType != null)
                        {
                            SelectedManualOverrideTypeName = SelectedManualOverrideType.OverrideTypeName;
                        }
                        PopulateManualValues();
                    }
                }

                if (ManualValues.Any())
                {
                    // Example: a NextGenPt control stored with ManualValueName "OFF" gets OFF
                    // re-selected after PopulateManualValues had picked ON.
                    var selectedmanualValue = ManualValues.Where(c => c.ManualValueName == manualControl.ManualValueName).ToList();
                    if (selectedmanualValue != null && selectedmanualValue.Any())
                    {
                        SelectedManualValue = selectedmanualValue[0];
                        if (SelectedManualValue != null)
                        {
                            SelectedManualValueName = SelectedManualValue.ManualValueName;
                        }
                    }
                }

                // Buttons show only when no control loop is Pending. With a null or empty loop
                // list IsButtonsVisible keeps its previous value.
                if (ControlLoopList != null && ControlLoopList.Any())
                {
                    var pendingControlLoop = ControlLoopList.Select(c => c.RequestStatusId).Where(requeststatusID => requeststatusID != null && requeststatusID.Equals(RequestStatus.Pending.ToString())).Count();
                    if (pendingControlLoop > 0)
                    {
                        IsButtonsVisible = false;
                    }
                    else
                    {
                        IsButtonsVisible = true;
                    }
                }
                IsManualControlVisible = true;
            }
        }

        /// <summary>
        /// Returns false after showing an alert when the duration is out of range. Only
        /// CassadyBoiler controllers whose tech id is in one of the two arrays are checked, and
        /// Second is not part of the total.
        /// </summary>
        private bool ValidateHourLimits()
        {
            if (mControllerType == ControllerType.CassadyBoiler)
            {
                // Total minutes: Hour 2 and Minute 45 give 165, within the 180 limit, while Hour 3
                // and Minute 1 give 181 and fail.
                int m_Minutes = ((Hour) * 60) + (Minute);
                // Checking if the Cassady Controller is NXC Boiler Or Not
                if (mNXCBoiler_ConTechIDs.Contains(mConTechId))
                {
                    // Hour is tested before the total, so Hour 4 shows the hour alert rather than
                    // the minutes alert.
                    if (Hour < 0 || Hour > 3)
                    {
                        App.Instance.DisplayAlert(AppResources.txtBoilerHourLimitAlert, AppResources.txtOk, null);
                        return false;
                    }
                    else if (m_Minutes > 180)
                    {
                        App.Instance.DisplayAlert(AppResources.txtBoilerMinutesLimitAlert, AppResources.txtOk, null);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else if (mNXCMembrane_ConTechIDs.Contains(mConTechId))
                {
                    // Example: Hour 1 and Minute 31 give 91 minutes and fail; Hour 0 and Minute 90
                    // give exactly 90 and pass.
                    if (Hour < 0 || Hour > 1)
                    {
                        App.Instance.DisplayAlert(AppResources.txtMembraneHourLimitAlert, AppResources.txtOk, null);
                        return false;
                    }
                    else if (m_Minutes > 90)
                    {
                        App.Instance.DisplayAlert(AppResources.txtMembraneMinutesLimitAlert, AppResources.txtOk, null);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Commits the form to the selected control and marks the settings Pending. Nothing is
        /// written when validation fails, when there are no settings, or when the Default override
        /// (id 0) is chosen for a non-pHIER controller.
        /// </summary>
        private void UpdateManualControl()
        {
            if (ValidateHourLimits())
            {
                if (ManualControlLoopSettings != null && ManualControlLoopSettings.ManualControlDetails != null)
                {
                    if (SelectedManualOverrideType != null)
                    {
                        if (SelectedManualOverrideType.OverrideTypeId == 0 && mControllerType != ControllerType.pHIER)
                        {
                            App.Instance.DisplayAlert(AppResources.txtManualOverrideAlert, AppResources.txtOk, null);
                            return;
                        }
                    }
                    SelectedManualControl.ManualOverrideTypeId = SelectedManualOverrideType.OverrideTypeId;
                    SelectedManualControl.ManualOverrideTypeName = SelectedManualOverrideType.OverrideTypeName;
                    // Finds the settings entry by RelayName and RelayTagSuffix. Element 0 of this
                    // local list is then replaced by SelectedManualControl, so the following
                    // writes land on SelectedManualControl.
                    var selectedManualControl = ManualControlLoopSettings.ManualControlDetails.Where(c => c.RelayName == SelectedManualControl.RelayName && c.RelayTagSuffix == SelectedManualControl.RelayTagSuffix).ToList();
                    selectedManualControl[0] = SelectedManualControl;
                    selectedManualControl[0].Hour = Hour;
                    selectedManualControl[0].Minutes = Minute;
                    selectedManualControl[0].Seconds = Second;
                    selectedManualControl[0].Setpoint = Setpoint;
                    selectedManualControl[0].Ratio = Ratio;
                    // For these controller types, and for Ngc relays outside ManualSetPoint, the
                    // picked value is copied into the control. Otherwise, such as for Ngc analog
                    // or setpoint entries, the control keeps its own ManualValueName.
                    if (mControllerType == ControllerType.Hero || mControllerType == ControllerType.CassadyBoiler || mControllerType == ControllerType.pHIER || mControllerType == ControllerType.NextGenPt)
                    {
                        SelectedManualControl.ManualValueId = SelectedManualValue.ManualValueId;
                        SelectedManualControl.ManualValueName = SelectedManualValue.ManualValueName;
                        // Example: relay "R1", Timed, ON, 1 h 30 min 0 s gives "R1 - Timed ON, 1
                        // hrs 30 min 0 sec", with the three unit labels taken from AppResources.
                        selectedManualControl[0].SelectedManualControlName = SelectedManualControl.RelayName + " - " + SelectedManualOverrideType.OverrideTypeName + " " + SelectedManualValue.ManualValueName + ", " + Hour.ToString() + " " + AppResources.txtHrs + " " + Minute.ToString() + " " + AppResources.txtMin + " " + Second.ToString() + " " + AppResources.txtSecond;
                    }
                    else if (mControllerType == ControllerType.Ngc && !String.IsNullOrEmpty(SelectedOutputType) &&
                        (SelectedOutputType == "relay") && (SelectedManualOverrideType.OverrideTypeId != 8))
                    {
                        SelectedManualControl.ManualValueId = SelectedManualValue.ManualValueId;
                        SelectedManualControl.ManualValueName = SelectedManualValue.ManualValueName;
                        selectedManualControl[0].SelectedManualControlName = SelectedManualControl.RelayName + " - " + SelectedManualOverrideType.OverrideTypeName + " " + SelectedManualValue.ManualValueName + ", " + Hour.ToString() + " " + AppResources.txtHrs + " " + Minute.ToString() + " " + AppResources.txtMin + " " + Second.ToString() + " " + AppResources.txtSecond;
                    }
                    else
                    {
                        selectedManualControl[0].SelectedManualControlName = SelectedManualControl.RelayName + " - " + SelectedManualOverrideType.OverrideTypeName + " " + SelectedManualControl.ManualValueName + ", " + Hour.ToString() + " " + AppResources.txtHrs + " " + Minute.ToString() + " " + AppResources.txtMin + " " + Second.ToString() + " " + AppResources.txtSecond;
                    }
                    mManualControlLoopSetting = ManualControlLoopSettings;

                    // Uses the same RequestStatus.Pending text that the pending checks on
                    // ControlLoopList compare against.
                    ManualControlLoopSettings.RequestStatusId = RequestStatus.Pending.ToString();

                    ShowToastMessage(AppResources.txtManualControlUpdateAlert);
                    // Clears the form and hides the buttons once the toast is shown.
                    CancelManualControl();
                }
            }
        }

        /// <summary>
        /// Clears the edited control and the duration and re-selects the first entries of the
        /// existing lists without rebuilding them. ManualValues and ManualOverrideTypes must
        /// already be filled, which OnNavigatedTo ensures by running both Populate commands.
        /// </summary>
        private void CancelManualControl()
        {
            SelectedManualControl = null;
            Hour = 0;
            Minute = 0;
            Second = 0;
            Setpoint = 0.0;
            // With SelectedOutputType cleared, the analog and relay branches in
            // PopulateManualValues stay off until a control is edited again.
            SelectedOutputType = null;
            SelectedManualValue = null;
            if (ManualValues.Any())
            {
                SelectedManualValue = ManualValues.FirstOrDefault();
                if (SelectedManualValue != null)
                {
                    SelectedManualValueName = SelectedManualValue.ManualValueName;
                }
            }
            if (ManualOverrideTypes.Any())
            {
                SelectedManualOverrideType = ManualOverrideTypes.FirstOrDefault();
                if (SelectedManualOverrideType != null)
                {
                    SelectedManualOverrideTypeName = SelectedManualOverrideType.OverrideTypeName;
                }
            }
            IsButtonsVisible = false;
        }

        #endregion

        #region Public methods
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        /// <summary>
        /// Reads the navigation context, then loads data in a fixed order. Override types come
        /// first so a default override is selected, then values, which read it, then the control
        /// list.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            App.Instance.CurrentPage = Title;
            // On Android the soft keyboard is hidden on arrival through a platform dependency
            // service.
            if (Device.RuntimePlatform == Device.Android)
            {
                DependencyService.Get<IKeyboardInteractions>().HideKeyboard();
            }

            // ControllerId, IsNextGenController and ControllerTechId are unboxed directly, so they
            // must be present with exactly those types. ControllerPlatform may be missing because
            // it is cast to int?.
            mControllerId = (int)GetNavigationParameter("ControllerId");
            mIsNextGenController = (bool)GetNavigationParameter("IsNextGenController");
            mConTechId = (int)GetNavigationParameter("ControllerTechId");
            mControllerPlatform = (int?)GetNavigationParameter("ControllerPlatform");
            mControllerType = GetControllerType(mConTechId, mIsNextGenController, mControllerPlatform);
            // An alarm parameter takes precedence. The facility id is read only when no alarm came
            // with the navigation and the id is non-zero; otherwise mSelectedFacilityId keeps its
            // previous value.
            if ((Alarm)GetNavigationParameter("SelectedAlarm") != null)
            {
                mSelectedAlarm = (Alarm)GetNavigationParameter("SelectedAlarm");
            }
            else if (GetNavigationParameter("FacilityId") != null && (int)GetNavigationParameter("FacilityId") != 0)
            {
                mSelectedFacilityId = (int)GetNavigationParameter("FacilityId");
            }
            // PopulateManualValues overwrites this flag moments later, deciding it from the
            // selected override type.
            if (mControllerType.Equals(ControllerType.Ngc))
            {
                IsSetpointVisible = true;
            }
            // With a zero id nothing is fetched, so ManualControlLoopSettings and ControlLoopList
            // keep their current values and the lists are built from them.
            if (mControllerId != 0)
            {
                ManualControlLoopSettings = mConfigurationViewModel.GetManualControlLoopSettingByControllerId(mControllerId);
                ControlLoopList = mConfigurationViewModel.GetControlLoopByControllerId(mControllerId);
                GetManualOverrideTypeCommand.Execute();
                GetManualValueCommand.Execute();
                PopulateSelectedManualControlCommand.Execute();
            }
            else
            {
                GetManualOverrideTypeCommand.Execute();
                GetManualValueCommand.Execute();
                PopulateSelectedManualControlCommand.Execute();
            }


            if (mControllerType.Equals(ControllerType.pHIER) || mControllerType.Equals(ControllerType.NextGenPt))
            {
                IsHeroOrCassadyController = true;
            }
            else
            {
                IsHeroOrCassadyController = false;
            }

        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
        }

        #endregion
    }
}
