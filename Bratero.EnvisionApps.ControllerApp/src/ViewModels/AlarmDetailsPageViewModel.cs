/*
 * Drives the alarm details screen for one controller. On navigation it reads the facility,
 * controller and alarm identifiers passed in, then picks the alarm to show from the controller's
 * active alarms, or from its alarm history when no active alarm matches. It then loads graph
 * readings, recommendation text and the controller's parameter list through App.WebApi. Readings
 * become chart bounds, a single-value or no-data label, and a line series bucketed by time, and
 * the recommendation HTML is trimmed and reformatted per platform before it is bound. Two pickers
 * let the user switch parameter or alarm, and each selection re-runs the same refresh path, while
 * App.ParameterIdForData is the app-wide value that decides which parameter is graphed. Every
 * action command calls SetupPreNavigation before navigating, which packs the current controller,
 * alarm and parameter state into navigation parameters.
 */
namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    #region USING DIRECTIVES
    using Bratero.EnvisionApps.ControllerApp.Dependencies;
    using Bratero.EnvisionApps.ControllerApp.Helpers;
    using Bratero.EnvisionApps.ControllerApp.Models;
    using Bratero.EnvisionApps.ControllerApp.Resources;
    using Bratero.EnvisionApps.Library.AppCore;
    using Bratero.EnvisionApps.Library.AppCore.Helpers;
    using Bratero.EnvisionPlatform.Library.Model.Alarms;
    using Bratero.EnvisionPlatform.Library.Model.Foundation;
    using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;
    using Bratero.EnvisionPlatform.Library.Model.OipModels;
    using Bratero.CybeDor.Azure.Core.Library.Entity.Core.Community;
    using Prism.Commands;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using Xamarin.Forms;
    #endregion

    /// <summary>
    /// Alarm details page view model.
    /// </summary>
    public class AlarmDetailsPageViewModel : ViewModelBase
    {
        #region FIELDS
        /// <summary>
        /// Controller whose alarms, readings and parameters are loaded, read from the ControllerId
        /// navigation parameter. A value of 0 means none was passed, and OnNavigatedTo then loads
        /// no alarms, graph or parameters.
        /// </summary>
        private int mControllerId = default(int);
        /// <summary>
        /// Controller technology id sent to the alarm, graph and parameter services. It is replaced
        /// by the new alarm's id when the active-alarms picker changes selection, and
        /// SelectedAlarmData writes it back into the alarm object.
        /// </summary>
        private int mConTechId = default(int);
        /// <summary>
        /// Compared with the lowest and highest reading in RefreshGraphData to detect a flat line
        /// at zero, which gets fixed padding because proportional padding would be zero.
        /// </summary>
        private int mZeroMinMaxValue = default(int);
        /// <summary>
        /// Divisor for proportional padding of a flat, non-zero series. A constant reading of 4
        /// gets bounds 4 - 4/2 = 2 and 4 + 4/2 = 6.
        /// </summary>
        private int mPlotThresholdForMinMax = 2;
        /// <summary>
        /// Facility id from the FacilityId navigation parameter. A value of 0 skips the asset
        /// lookup in PopulateAssestsByControllerSerialNumber, and SetupPreNavigation forwards the
        /// value again.
        /// </summary>
        private int mSelectedFacilityId = default(int);
        private bool mHasAlarmDetails = default(bool);
        private bool mIsAcknowledged = default(bool);
        private bool mIsAlarmThresholdLimitValue = default(bool);
        /// <summary>
        /// Gate for the actions overlay: ShowAlarmActions does nothing until this is true. It is
        /// set once an alarm's details have been requested, or straight away in OnNavigatedTo when
        /// no alarm could be resolved.
        /// </summary>
        private bool isDataLoaded = default(bool);
        /// <summary>
        /// Replaced by the IsNextGenController navigation parameter when one is passed, and later
        /// by the selected alarm's own flag in SelectedAlarmData.
        /// </summary>
        private bool mIsControllerNexGen = true; // Considered as default for Historical Alarms
        private bool mIsNoDataVisible = default(bool);
        private bool isConfiguratorVisible = default(bool);
        private bool mHasOneAlarm = default(bool);
        /// <summary>
        /// Bound busy flag, true while OnNavigatedTo resolves which alarm to show and while
        /// RefreshAlarmDetails waits on PopulateAlarmDetails.
        /// </summary>
        private bool mIsParametersLoading = default(bool);
        private bool mShowHideActionsOverlay = default(bool);
        private bool mLowLimitVisible = default(bool);
        private bool mHighLimitVisible = default(bool);
        private bool mShowHideSACRecommendations = default(bool);
        private bool mIsAddRecommendationOptionVisible = default(bool);
        private bool mShowHideSACLog = default(bool);
        private bool mHasParameters = default(bool);
        private bool mShowHideMaintenanceMode = default(bool);
        private bool mShowHideActionsBar = default(bool);
        private bool mIsActionsMenuVisible = default(bool);
        private bool mShowHideCall = default(bool);
        private bool mShowHideEmail = default(bool);
        private bool mShowHideSnooze = default(bool);
        private bool mShowHideAlarmLimitSetPointChange = default(bool);
        private bool mShowHideAlarmManualRelay = default(bool);
        private bool mShowHideAlarmAcknowledge = default(bool);
        private bool mShowHideAlarmChat = default(bool);
        private string mSelectedParameterName = default(string);
        private string mSelectedAlarmName = default(string);
        private string mNoDataORSingleDataValue = default(string);
        private string mFavoriteImage = default(string);
        /// <summary>
        /// Font size used when recommendations are first rendered on iOS. The Increase and Decrease
        /// options later re-render the text with 22 or 16 instead.
        /// </summary>
        private double mDefaultIosFontSize = 14;
        private double mSACRecommendationsTextFontSize = default(double);
        /// <summary>
        /// Alarm name used as the chart legend. It is copied into AlarmData.AlarmGraphLegendName,
        /// which SendEmail puts into the mail body.
        /// </summary>
        private string mAlarmGraphLegendName = string.Empty;
        /// <summary>
        /// Serial number from navigation, with any # removed and surrounding spaces trimmed. It is
        /// only forwarded to other pages.
        /// </summary>
        private string mControllerSerialNumber = string.Empty;
        /// <summary>
        /// Time zone name from navigation, copied into the chart data and forwarded to other pages.
        /// It becomes null when the parameter is absent, because of the ?. access in OnNavigatedTo.
        /// </summary>
        private string mControllerTimeZone = string.Empty;
        /// <summary>
        /// Nullable platform code, taken as-is from navigation and forwarded unchanged by
        /// SetupPreNavigation.
        /// </summary>
        private int? mControllerPlatform = default(int?);


        /// <summary>
        /// Recommendation body treated as empty. ParseHTMLForSACRecommendations returns an empty
        /// string when the whole body equals this text, ignoring case.
        /// </summary>
        private const string INVALID_EMPTY_MESSAGE = "<br /><br />{0}<br />";
        /// <summary>
        /// Fallback cut marker, used only when the Email marker is absent. The recommendation text
        /// is cut at the first occurrence of this marker.
        /// </summary>
        private const string MESSAGE_START_TEXT_TO_REMOVE = "<p>This message was sent to";
        /// <summary>
        /// Primary cut marker. Everything from its first occurrence onward is dropped from the
        /// recommendation HTML.
        /// </summary>
        private const string EMAIL_START_TEXT_TO_REMOVE = "Email was sent to";
        /// <summary>
        /// Matches any HTML tag, including one that spans line breaks. The lazy *? ends each match
        /// at the first closing angle bracket, so tags are matched one at a time and the text
        /// between them survives removal.
        /// </summary>
        private const string EMAIL_REGEX_PATTERN = @"<(.|\n)*?>";

        /// <summary>
        /// Backing field of SelectedAlarm. OnNavigatedTo writes it directly, so no SelectedAlarm
        /// change notification is raised at that point.
        /// </summary>
        private Alarm mSelectedAlarm = default(Alarm);
        private ControllerParameter mSelectedControllerParameter = default(ControllerParameter);
        /// <summary>
        /// Set by ShowControlLoopTypePage to the controller type it navigated for.
        /// </summary>
        private ControllerType mControllerType = default(ControllerType);
        /// <summary>
        /// Fixed padding for a flat series at zero. When all readings are 0, the chart bounds
        /// become -0.5 and 0.5.
        /// </summary>
        private double mMinMaxValue = 0.5;
        private Color mAcknowledgeTextColor = default(Color);
        /// <summary>
        /// Last response of the graph-and-recommendations service. ChangeSACRecommendationsFontSize
        /// re-parses its MailBody on iOS, so this field must hold a response before the font size
        /// is changed there.
        /// </summary>
        private AlarmGraphDetailsandRecommendations alarmDetails = default(AlarmGraphDetailsandRecommendations);
        private AlarmPlotData mAlarmData = default(AlarmPlotData);
        private ObservableCollection<AlarmLineSeriesPlotData> mLineSeriesData = default(ObservableCollection<AlarmLineSeriesPlotData>);
        private ObservableCollection<ControllerParameter> mControllerParameters = default(ObservableCollection<ControllerParameter>);
        private ObservableCollection<UserEnabledFeatures> mUserEnabledFeatures = default(ObservableCollection<UserEnabledFeatures>);
        private ObservableCollection<Alarm> mActiveAlarmsByController = default(ObservableCollection<Alarm>);
        private ObservableCollection<Alarm> mHistoricalAlarmsByController = default(ObservableCollection<Alarm>);
        /// <summary>
        /// Readings from the last graph response. RefreshGraphData replaces this list, and
        /// RefreshAlarmDetails then buckets it into LineSeriesData.
        /// </summary>
        private List<AlarmPlotData> mAlarmPlotData = default(List<AlarmPlotData>);
        private IUserProfileViewModel mUserProfileViewModel = default(IUserProfileViewModel);
        private IAlarmsViewModel mAlarmsViewModel = default(IAlarmsViewModel);
        private IControllersViewModel mControllersViewModel = default(IControllersViewModel);
        private IRecommendationsViewModel mRecommendationsViewModel = default(IRecommendationsViewModel);
        #endregion

        #region EVENTS
        /// <summary>
        /// Raised when the chart minimum and maximum values should be updated.
        /// </summary>
        public event EventHandler UpdateChartMinMaxValue;
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Gets or sets a value indicating whether ShowHideAlarmChat is enabled.
        /// </summary>
        public bool ShowHideAlarmChat
        {
            get { return mShowHideAlarmChat; }
            set
            {
                mShowHideAlarmChat = value;
                RaisePropertyChanged("ShowHideAlarmChat");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether ShowHideActionsBar is enabled.
        /// </summary>
        public bool ShowHideActionsBar
        {
            get { return mShowHideActionsBar; }
            set
            {
                mShowHideActionsBar = value;
                RaisePropertyChanged("ShowHideActionsBar");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsActionsMenuVisible is enabled.
        /// </summary>
        public bool IsActionsMenuVisible
        {
            get { return mIsActionsMenuVisible; }
            set
            {
                mIsActionsMenuVisible = value;
                RaisePropertyChanged("IsActionsMenuVisible");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether ShowHideCall is enabled.
        /// </summary>
        public bool ShowHideCall
        {
            get { return mShowHideCall; }
            set
            {
                mShowHideCall = value;
                RaisePropertyChanged("ShowHideCall");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether ShowHideEmail is enabled.
        /// </summary>
        public bool ShowHideEmail
        {
            get { return mShowHideEmail; }
            set
            {
                mShowHideEmail = value;
                RaisePropertyChanged("ShowHideEmail");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether ShowHideSnooze is enabled.
        /// </summary>
        public bool ShowHideSnooze
        {
            get { return mShowHideSnooze; }
            set
            {
                mShowHideSnooze = value;
                RaisePropertyChanged("ShowHideSnooze");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether ShowHideAlarmLimitSetPointChange is enabled.
        /// </summary>
        public bool ShowHideAlarmLimitSetPointChange
        {
            get { return mShowHideAlarmLimitSetPointChange; }
            set
            {
                mShowHideAlarmLimitSetPointChange = value;
                RaisePropertyChanged("ShowHideAlarmLimitSetPointChange");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether manual relay menu item is visible.
        /// </summary>
        public bool ShowHideAlarmManualRelay
        {
            get { return mShowHideAlarmManualRelay; }
            set
            {
                mShowHideAlarmManualRelay = value;
                RaisePropertyChanged("ShowHideAlarmManualRelay");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether ShowHideAlarmAcknowledge is enabled.
        /// </summary>
        public bool ShowHideAlarmAcknowledge
        {
            get { return mShowHideAlarmAcknowledge; }
            set
            {
                mShowHideAlarmAcknowledge = value;
                RaisePropertyChanged("ShowHideAlarmAcknowledge");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether ShowHideSACLog is enabled.
        /// </summary>
        public bool ShowHideSACLog
        {
            get { return mShowHideSACLog; }
            set
            {
                mShowHideSACLog = value;
                RaisePropertyChanged("ShowHideSACLog");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsAddRecommendationOptionVisible is enabled.
        /// </summary>
        public bool IsAddRecommendationOptionVisible
        {
            get { return mIsAddRecommendationOptionVisible; }
            set
            {
                mIsAddRecommendationOptionVisible = value;
                RaisePropertyChanged("IsAddRecommendationOptionVisible");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether ShowHideMaintenanceMode is enabled.
        /// </summary>
        public bool ShowHideMaintenanceMode
        {
            get { return mShowHideMaintenanceMode; }
            set
            {
                mShowHideMaintenanceMode = value;
                RaisePropertyChanged("ShowHideMaintenanceMode");
            }
        }

        /// <summary>
        /// Gets or sets value indicating whether Alarm Details has Alarms.
        /// </summary>
        public bool HasAlarmDetails
        {
            get { return mHasAlarmDetails; }
            set
            {
                mHasAlarmDetails = value;
                RaisePropertyChanged("HasAlarmDetails");
            }
        }

        /// <summary>
        /// Gets or sets value indicating whether Controller has Parameters.
        /// </summary>
        public bool HasParameters
        {
            get { return mHasParameters; }
            set
            {
                mHasParameters = value;
                RaisePropertyChanged("HasParameters");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the lite configurator should be visible.
        /// </summary>
        public bool IsConfiguratorVisible
        {
            get { return this.isConfiguratorVisible; }
            set
            {
                this.isConfiguratorVisible = value;
                this.RaisePropertyChanged("IsConfiguratorVisible");
            }
        }

        /// <summary>
        /// Gets or sets value indicating whether Alarm has threshold limit value flag.
        /// </summary>
        public bool IsAlarmThresholdLimitValue
        {
            get { return mIsAlarmThresholdLimitValue; }
            set
            {
                mIsAlarmThresholdLimitValue = value;
                RaisePropertyChanged("IsAlarmThresholdLimitValue");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Controller parameters is loading.
        /// </summary>
        public bool IsParametersLoading
        {
            get { return mIsParametersLoading; }
            set
            {
                mIsParametersLoading = value;
                RaisePropertyChanged("IsParametersLoading");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Alarm Detail is acknowledged.
        /// </summary>
        public bool IsAcknowledged
        {
            get { return mIsAcknowledged; }
            set
            {
                mIsAcknowledged = value;
                RaisePropertyChanged("IsAcknowledged");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether controller has one Alarm.
        /// </summary>
        public bool HasOneAlarm
        {
            get { return mHasOneAlarm; }
            set
            {
                mHasOneAlarm = value;
                RaisePropertyChanged("HasOneAlarm");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show graph or single value.
        /// </summary>
        public bool IsNoDataVisible
        {
            get { return mIsNoDataVisible; }
            set
            {
                mIsNoDataVisible = value;
                RaisePropertyChanged("IsNoDataVisible");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show hide actions overlay.
        /// </summary>
        public bool ShowHideActionsOverlay
        {
            get
            {
                return mShowHideActionsOverlay;
            }

            set
            {
                // SetProperty stores the value and returns true only when it differs from the old
                // value, so the second notification below is raised only on an actual change.
                if (SetProperty(ref mShowHideActionsOverlay, value, nameof(ShowHideActionsOverlay)))
                {
                    RaisePropertyChanged("mShowHideActionsOverlay");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether low limit visible.
        /// </summary>
        public bool LowLimitVisible
        {
            get
            {
                return mLowLimitVisible;
            }

            set
            {
                // Same change-only pattern as ShowHideActionsOverlay. Both limit flags are set
                // together with AlarmData's limit text, in the parameter picker handler and in
                // UpdateControllerParameterDetails.
                if (SetProperty(ref mLowLimitVisible, value, nameof(LowLimitVisible)))
                {
                    RaisePropertyChanged("mLowLimitVisible");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether high limit visible.
        /// </summary>
        public bool HighLimitVisible
        {
            get
            {
                return mHighLimitVisible;
            }

            set
            {
                if (SetProperty(ref mHighLimitVisible, value, nameof(HighLimitVisible)))
                {
                    RaisePropertyChanged("mHighLimitVisible");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show SAC Recommendations.
        /// </summary>
        public bool ShowHideSACRecommendations
        {
            get
            {
                return mShowHideSACRecommendations;
            }

            set
            {
                // Turned on by RefreshSACRecommendations when a non-empty mail body arrives, and
                // turned off by the active-alarms picker before it loads another alarm.
                if (SetProperty(ref mShowHideSACRecommendations, value, nameof(ShowHideSACRecommendations)))
                {
                    RaisePropertyChanged("ShowHideSACRecommendations");
                }
            }
        }

        /// <summary>
        /// Gets or sets alarm Name used in expanded view of SAC Recommendations.
        /// </summary>
        public string SelectedAlarmName
        {
            get { return mSelectedAlarmName; }
            set
            {
                mSelectedAlarmName = value;
                RaisePropertyChanged("SelectedAlarmName");
            }
        }

        /// <summary>
        /// Gets or sets value indicating whether to show single value or Graph.
        /// </summary>
        public string NoDataORSingleDataValue
        {
            get { return mNoDataORSingleDataValue; }
            set
            {
                mNoDataORSingleDataValue = value;
                RaisePropertyChanged("NoDataORSingleDataValue");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether alarms is favorite or not.
        /// </summary>
        public string FavoriteImage
        {
            get { return mFavoriteImage; }
            set
            {
                mFavoriteImage = value;
                RaisePropertyChanged("FavoriteImage");
            }
        }

        /// <summary>
        /// Gets or sets value indicating slected parameter name.
        /// </summary>
        public string SelectedParameterName
        {
            get { return mSelectedParameterName; }
            set
            {
                mSelectedParameterName = value;
                RaisePropertyChanged("SelectedParameterName");
            }
        }

        /// <summary>
        /// Gets or sets value indicating font size to be used for SAC recommendations
        /// </summary>
        public double SACRecommendationsTextFontSize
        {
            get { return mSACRecommendationsTextFontSize; }
            set
            {
                mSACRecommendationsTextFontSize = value;
                RaisePropertyChanged("SACRecommendationsTextFontSize");
            }
        }

        /// <summary>
        /// Gets or sets alarm plot date and time in x-axis and parameter plot value in y-axis.
        /// </summary>
        public AlarmPlotData AlarmData
        {
            get { return mAlarmData; }
            set
            {
                mAlarmData = value;
                RaisePropertyChanged("AlarmData");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether acknowledged Text Color.
        /// </summary>
        public Color AcknowledgeTextColor
        {
            get { return mAcknowledgeTextColor; }
            set
            {
                mAcknowledgeTextColor = value;
                RaisePropertyChanged("AcknowledgeTextColor");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether has Parameters.
        /// </summary>
        public ControllerParameter SelectedControllerParameter
        {
            get { return mSelectedControllerParameter; }
            set
            {
                mSelectedControllerParameter = value;
                RaisePropertyChanged("SelectedControllerParameter");
            }
        }

        /// <summary>
        /// Gets or sets an Alarm which is being displayed across all the tabs in Alarm Details
        /// </summary>
        public Alarm SelectedAlarm
        {
            get { return mSelectedAlarm; }
            set
            {
                // The alarm read by the acknowledge, snooze, email and analytics paths, and
                // forwarded by SetupPreNavigation as the SelectedAlarm parameter.
                mSelectedAlarm = value;
                RaisePropertyChanged("SelectedAlarm");
            }
        }

        /// <summary>
        /// Gets or sets List of alarm plot date and time in x-axis and parameter plot value in y-axis - Used in Chart and Details page
        /// </summary>
        public ObservableCollection<AlarmLineSeriesPlotData> LineSeriesData
        {
            get { return mLineSeriesData; }
            set
            {
                mLineSeriesData = value;
                RaisePropertyChanged("LineSeriesData");
            }
        }

        /// <summary>
        /// Gets or sets a collection of controller parameters by controller id.
        /// </summary>
        public ObservableCollection<ControllerParameter> ControllerParameters
        {
            get { return mControllerParameters; }
            set
            {
                mControllerParameters = value;
                RaisePropertyChanged("ControllerParameters");
            }
        }

        /// <summary>
        /// Gets or sets a collection of Active Alarms by controller id.
        /// </summary>
        public ObservableCollection<Alarm> ActiveAlarmsByController
        {
            get { return mActiveAlarmsByController; }
            set
            {
                mActiveAlarmsByController = value;
                RaisePropertyChanged("ActiveAlarmsByController");
            }
        }

        /// <summary>
        /// Gets or sets a collection of Historical Alarms by controller id.
        /// </summary>
        public ObservableCollection<Alarm> HistoricalAlarmsByController
        {
            get { return mHistoricalAlarmsByController; }
            set
            {
                mHistoricalAlarmsByController = value;
                RaisePropertyChanged("HistoricalAlarmsByController");
            }
        }

        /// <summary>
        /// Gets a command to show hide actions overlay.
        /// </summary>
        public DelegateCommand ShowHideAlarmActionsCommand { get; }

        /// <summary>
        /// Gets a command to show alarm details graph.
        /// </summary>
        public DelegateCommand ShowAlarmGraphDetailsCommand { get; }

        /// <summary>
        /// Gets a command to hide actions overlay.
        /// </summary>
        public DelegateCommand HideAlarmActionsCommand { get; }

        /// <summary>
        /// Gets a command to send email to customer.
        /// </summary>
        public DelegateCommand SendEmailToCustomerScreenCommand { get; }

        /// <summary>
        /// Gets a command to show alarm limit setpoint change.
        /// </summary>
        public DelegateCommand ShowAlarmLimitSetPointChangeCommand { get; }

        /// <summary>
        /// Gets a command to refresh alarm details.
        /// </summary>
        public DelegateCommand RefreshAlarmDetailsCommand { get; }

        /// <summary>
        /// Gets a command to show action log.
        /// </summary>
        public DelegateCommand ShowActionLogCommand { get; }

        /// <summary>
        /// Gets a command to show manual relay.
        /// </summary>
        public DelegateCommand ShowAlarmManualRelayControlCommand { get; }

        /// <summary>
        /// Gets a command to submit ack to SAC.
        /// </summary>
        public DelegateCommand SubmitAcknowledgeCommand { get; }

        /// <summary>
        /// Gets a command to show maintanence mode.
        /// </summary>
        public DelegateCommand ShowMaintenanceModeCommand { get; }

        /// <summary>
        /// Gets a command to show recommendations.
        /// </summary>
        public DelegateCommand ShowRecommendationsPageCommand { get; }

        /// <summary>
        /// Gets a command to show chat page.
        /// </summary>
        public DelegateCommand ShowChatPageCommand { get; }

        /// <summary>
        /// Gets a command to show control loop type.
        /// </summary>
        public DelegateCommand ShowControlLoopTypePageCommand { get; }

        /// <summary>
        /// Gets a command to snooze alarm.
        /// </summary>
        public DelegateCommand ShowSnoozeAlarmCommand { get; }

        /// <summary>
        /// Gets a command to launch contatct app.
        /// </summary>
        public DelegateCommand LaunchContactsAppCommand { get; }

        /// <summary>
        /// Gets a command to show controller parameters picker.
        /// </summary>
        public DelegateCommand<object> ShowControllerParametersPickerCommand { get; }

        /// <summary>
        /// Gets a command to show active alarms picker.
        /// </summary>
        public DelegateCommand<object> ShowActiveAlarmsPickerCommand { get; }

        /// <summary>
        /// Gets a command to change font size
        /// </summary>
        public DelegateCommand<string> ChangeFontSizeCommand { get; }
        #endregion

        #region METHODS
        /// <summary>
        /// Initializes a new instance of the <see cref="AlarmDetailsPageViewModel" /> class.
        /// </summary>
        /// <param name="navigationService">Navigation service.</param>
        /// <param name="controllersViewModel">Controllers views model.</param>
        /// <param name="alarmsViewModel">Alarms view model.</param>
        /// <param name="userProfileViewModel">UserProfile view model.</param>
        /// <param name="recommendationsViewModel">Recommendations view model.</param>
        /// <param name="facilitiesViewModel">Facilities view model.</param>
        /// <param name="customNavigationHelper">Custom navigation helper.</param>
        public AlarmDetailsPageViewModel(Prism.Navigation.INavigationService navigationService, IControllersViewModel controllersViewModel, IAlarmsViewModel alarmsViewModel, IUserProfileViewModel userProfileViewModel, IRecommendationsViewModel recommendationsViewModel, IFacilitiesViewModel facilitiesViewModel, ICustomNavigationHelper customNavigationHelper)
            : base(navigationService, customNavigationHelper, "Alarm Details screen")
        {
            // Initializations
            this.mAlarmsViewModel = alarmsViewModel;
            this.mControllersViewModel = controllersViewModel;
            this.mUserProfileViewModel = userProfileViewModel;
            this.mRecommendationsViewModel = recommendationsViewModel;
            // AlarmData must exist before any load, because the graph, limit, threshold and
            // recommendation steps write into its members rather than replacing it.
            this.AlarmData = new AlarmPlotData();
            this.Title = "Alarm Details";
            // Grey2 with IsAcknowledged false is the starting acknowledge state.
            // PopulateAlarmDetails switches to BlueDark and true for an alarm that is not yet
            // acknowledged, and SubmitAcknowledge switches back.
            this.AcknowledgeTextColor = (Color)Application.Current.Resources["Grey2"];
            this.IsAcknowledged = false;
            // Starting size for the recommendation text. ChangeSACRecommendationsFontSize only
            // ever sets 22 or 16, so the text never returns to 18 after a change.
            this.SACRecommendationsTextFontSize = 18;

            // Commands
            this.ShowHideAlarmActionsCommand = new DelegateCommand(this.ShowAlarmActions);
            this.HideAlarmActionsCommand = new DelegateCommand(this.HideAlarmActions);
            this.ShowAlarmGraphDetailsCommand = new DelegateCommand(this.ShowAlarmGraphDetails);
            // Async lambdas passed to DelegateCommand become async void actions, so Execute
            // returns at the first await. RefreshAlarmDetailsCommand.Execute in the picker
            // handlers therefore starts a refresh without waiting for it to finish.
            this.RefreshAlarmDetailsCommand = new DelegateCommand(async () => await this.RefreshAlarmDetails());
            this.ShowAlarmLimitSetPointChangeCommand = new DelegateCommand(this.ShowAlarmLimitSetPointChange);
            this.SendEmailToCustomerScreenCommand = new DelegateCommand(async () => await this.SendEmailToCustomerScreen());
            this.ShowAlarmManualRelayControlCommand = new DelegateCommand(this.ShowAlarmManualRelayControlPage);
            this.SubmitAcknowledgeCommand = new DelegateCommand(async () => await this.SubmitAcknowledge());
            this.ShowMaintenanceModeCommand = new DelegateCommand(this.ShowMaintenanceModePage);
            this.ShowSnoozeAlarmCommand = new DelegateCommand(this.ShowSnoozeAlarm);
            this.LaunchContactsAppCommand = new DelegateCommand(async () => await this.LaunchContactsApp());
            this.ShowRecommendationsPageCommand = new DelegateCommand(this.ShowRecommendationPage);
            this.ShowControlLoopTypePageCommand = new DelegateCommand(this.ShowControlLoopTypePage);
            this.ShowChatPageCommand = new DelegateCommand(this.ShowChatPage);
            this.ShowActionLogCommand = new DelegateCommand(this.ShowActionLogPage);
            // The picker commands receive the Picker control itself as their parameter, so they
            // can focus it and subscribe to its selection changes.
            this.ShowControllerParametersPickerCommand = new DelegateCommand<object>(this.ShowControllerParametersPicker);
            this.ShowActiveAlarmsPickerCommand = new DelegateCommand<object>(this.ShowActiveAlarmsPicker);
            // The command parameter is the literal option text, Increase or Decrease.
            this.ChangeFontSizeCommand = new DelegateCommand<string>(this.ChangeSACRecommendationsFontSize);
        }

        /// <summary>
        /// Hide or Show Alarm Details page buttons.
        /// </summary>
        private void ShowHideAlarmDetailsOptions()
        {
            // Reads HasAlarmDetails and IsSacControllerVisiblity, so it must run after
            // OnNavigatedTo has set both. Chat, setpoint change and manual relay each need an
            // alarm on a SAC controller.
            this.ShowHideAlarmChat = this.HasAlarmDetails && this.IsSacControllerVisiblity;
            this.ShowHideAlarmLimitSetPointChange = this.HasAlarmDetails && this.IsSacControllerVisiblity;
            this.ShowHideAlarmManualRelay = this.HasAlarmDetails && this.IsSacControllerVisiblity;
            // Acknowledge needs only an alarm. Maintenance mode needs only a SAC controller.
            this.ShowHideAlarmAcknowledge = this.HasAlarmDetails;
            this.ShowHideMaintenanceMode = this.IsSacControllerVisiblity;
            // Combines the flags just set with IsAddRecommendationOptionVisible as it stands at
            // this moment. For example, with no alarm on a non-SAC controller, the menu stays
            // hidden unless the recommendation option is already visible.
            this.IsActionsMenuVisible = this.ShowHideAlarmLimitSetPointChange || this.ShowHideAlarmManualRelay || this.ShowHideAlarmAcknowledge || this.IsAddRecommendationOptionVisible || this.ShowHideMaintenanceMode;
            // Call and email are always offered, which on its own keeps ShowHideActionsBar true.
            this.ShowHideCall = true;
            this.ShowHideEmail = true;
            this.ShowHideSnooze = this.HasAlarmDetails;
            // The action log needs a SAC controller, loaded alarm details and a selected alarm
            // that is not historical.
            this.ShowHideSACLog = this.IsSacControllerVisiblity && this.HasAlarmDetails && this.mSelectedAlarm != null && !this.mSelectedAlarm.IsHistorical;
            // ShowHideSnooze keeps the value from this later assignment, which also requires a
            // selected, non-historical alarm.
            this.ShowHideSnooze = this.HasAlarmDetails && this.mSelectedAlarm != null && !this.mSelectedAlarm.IsHistorical;

            // Evaluated last so that it sees the final value of every flag it combines.
            this.ShowHideActionsBar = this.IsActionsMenuVisible || this.ShowHideCall || this.ShowHideEmail || this.ShowHideSnooze;
        }

        /// <summary>
        /// Show controller parameters picker control.
        /// </summary>
        /// <param name="obj">Ignore parameter.</param>
        private void ShowControllerParametersPicker(object obj)
        {
            // obj is the Picker passed as the command parameter. A null parameter does nothing.
            if (obj != null)
            {
                var cpPicker = (Picker)obj;
                cpPicker.Focus();  //// Setting focus of picker renderer
                // The handler is added each time the picker is opened and removes itself after a
                // valid selection, so a completed pick stops further handling until the picker is
                // opened again.
                cpPicker.SelectedIndexChanged += this.ControllerParametersPicker_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Show active alarms picker.
        /// </summary>
        /// <param name="obj">Ignore parameters.</param>
        private void ShowActiveAlarmsPicker(object obj)
        {
            if (obj != null)
            {
                var cpPicker = (Picker)obj;
                cpPicker.Focus(); // Setting focus of picker renderer
                // Same subscribe-then-self-remove pattern as the controller parameters picker.
                cpPicker.SelectedIndexChanged += this.ActiveAlarmsPicker_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Change font size of SAC Recommendations.
        /// </summary>
        /// <param name="option">Increase or Decrease.</param>
        private void ChangeSACRecommendationsFontSize(string option)
        {
            // Any option other than Increase or Decrease leaves the size unchanged but still
            // triggers the iOS re-render below.
            switch (option)
            {
                case "Increase":
                    this.SACRecommendationsTextFontSize = 22.0;
                    break;
                case "Decrease":
                    this.SACRecommendationsTextFontSize = 16.0;
                    break;
            }

            // Only iOS embeds the font size into the HTML, so only iOS needs the body rebuilt. It
            // starts from the raw MailBody because AlarmHTMLBody already carries the wrapper with
            // the old size.
            if (Device.RuntimePlatform == "iOS")
            {
                this.AlarmData.AlarmHTMLBody = this.ParseHTMLForSACRecommendations(this.alarmDetails.MailBody, this.SACRecommendationsTextFontSize);
            }
        }

        /// <summary>
        /// Event triggered when controller parameter selected index changed.
        /// </summary>
        /// <param name="sender">Controller parameter picker.</param>
        /// <param name="e">Event arguments.</param>
        private void ControllerParametersPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The work is queued on the main thread because it sets bound properties and starts a
            // refresh.
            Device.BeginInvokeOnMainThread(() =>
            {
                var selectPicker = (Picker)sender;

                // SelectedIndex -1 means nothing is selected. Such changes are ignored and leave
                // the handler attached.
                if (selectPicker != null && selectPicker.SelectedIndex >= 0)
                {
                    this.SelectedControllerParameter = (ControllerParameter)selectPicker.SelectedItem;
                    this.SelectedParameterName = this.SelectedControllerParameter.ParameterName;
                    // App.ParameterIdForData is the app-wide parameter id that
                    // PopulateAlarmDetails graphs, so changing it here redirects the refresh below
                    // to the new parameter.
                    App.ParameterIdForData = this.SelectedControllerParameter.ParameterId;

                    // Each limit is the parameter's value followed by a space and its unit; a low
                    // value of 6.5 with unit pH shows as 6.5 pH. A null value hides that limit and
                    // clears its text.
                    if (this.SelectedControllerParameter.ParameterLowValue != null)
                    {
                        this.LowLimitVisible = true;
                        this.AlarmData.AlarmLowLimit = this.SelectedControllerParameter.ParameterLowValue.ToString() + " " + this.SelectedControllerParameter.Unit;
                    }
                    else
                    {
                        this.LowLimitVisible = false;
                        this.AlarmData.AlarmLowLimit = string.Empty;
                    }

                    if (this.SelectedControllerParameter.ParameterHighValue != null)
                    {
                        this.HighLimitVisible = true;
                        this.AlarmData.AlarmHighLimit = this.SelectedControllerParameter.ParameterHighValue.ToString() + " " + this.SelectedControllerParameter.Unit;
                    }
                    else
                    {
                        this.HighLimitVisible = false;
                        this.AlarmData.AlarmHighLimit = string.Empty;
                    }

                    // Refreshes for the new parameter while keeping the selected alarm, so the
                    // alarm-specific service is still used when an alarm is selected.
                    this.RefreshAlarmDetailsCommand.Execute();

                    // UnWiring Event Once Alarm Details Populated
                    selectPicker.SelectedIndexChanged -= this.ControllerParametersPicker_SelectedIndexChanged;
                }
            });
        }

        /// <summary>
        /// Event triggered when Active Alarms selected index changed.
        /// </summary>
        /// <param name="sender">Active Alarms picker control.</param>
        /// <param name="e">Event arguments.</param>
        private void ActiveAlarmsPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An async lambda, so the loads after the refresh can be awaited one after another on
            // the main thread.
            Device.BeginInvokeOnMainThread(async () =>
            {
                var selectPicker = (Picker)sender;

                if (selectPicker != null && selectPicker.SelectedIndex >= 0)
                {
                    // SelectedItem is cast directly, so the picker's items must be Alarm
                    // instances.
                    this.SelectedAlarm = (Alarm)selectPicker.SelectedItem;

                    if (this.SelectedAlarm != null)
                    {
                        // The previous alarm's recommendations are cleared and hidden before
                        // loading, so its text does not remain while the new alarm loads.
                        this.AlarmData.AlarmHTMLBody = string.Empty;
                        this.ShowHideSACRecommendations = false;

                        this.SelectedAlarmName = this.SelectedAlarm.AlarmName;
                        // The graph parameter and technology id switch to the new alarm, so the
                        // refresh and SelectedAlarmData both use them.
                        App.ParameterIdForData = this.SelectedAlarm.ParameterID;
                        this.mConTechId = this.SelectedAlarm.ConTechID;

                        // Started without waiting. SelectedAlarmData below also ends in
                        // RefreshAlarmDetails.
                        this.RefreshAlarmDetailsCommand.Execute();

                        // UnWiring Event Once Alarm Details Populated
                        selectPicker.SelectedIndexChanged -= this.ActiveAlarmsPicker_SelectedIndexChanged;

                        // Configurator visibility is recomputed because it depends on the alarm's
                        // technology id and NextGen flag. Alarm labels and then parameters are
                        // reloaded, in that order.
                        this.PopulateLiteConfiguratorVisibility();
                        await this.SelectedAlarmData();
                        await this.PopulateControllerParameters();
                    }
                }
            });
        }

        /// <summary>
        /// Populate alarm details.
        /// </summary>
        private async Task PopulateAlarmDetails()
        {
            try
            {
                // Offline shows the no-internet alert. A failure inside a service call goes to
                // that call's (ex) callback, and any other exception is caught at the end of this
                // method and reported.
                if (await App.IsDataConnected())
                {
                    // With no selected alarm, only the graph for App.ParameterIdForData is
                    // fetched. There is no recommendation text, acknowledge state or threshold in
                    // this case.
                    if (this.SelectedAlarm == null)
                    {
                        AlarmGraphDetails graphDetailsWithNoAlarm = default(AlarmGraphDetails);

                        await AlarmsServiceClientHelper.PerformActionAsync(() =>
                       {
                           // .Result waits for the service call inside the delegate handed to
                           // PerformActionAsync. The controller id and the current parameter id
                           // are the only inputs.
                           graphDetailsWithNoAlarm = App.WebApi.GetGraphDetails(this.mControllerId, new List<int?> { App.ParameterIdForData }).Result;
                           return true;
                       }, (ex) =>
                       {
                           // The (ex) callback clears the page's loading state and shows the
                           // generic failure toast.
                           this.IsLoading = false;
                           ShowToastMessage(AppResources.txtFailureMessage);
                       }, new ServiceDiagnostics { ServiceName = "GetGraphDetails", ServiceDetails = new Dictionary<string, string> { { "controllerId", this.mControllerId.ToString() }, { "parameterIds", App.ParameterIdForData.ToString() } } });

                        // Passing an empty body clears AlarmHTMLBody, so text from an earlier
                        // alarm does not remain on screen.
                        this.RefreshSACRecommendations(string.Empty);
                        this.IsAlarmThresholdLimitValue = false;

                        // A null response leaves the previous readings, bounds and labels in
                        // place.
                        if (graphDetailsWithNoAlarm != null)
                        {
                            this.RefreshGraphData(graphDetailsWithNoAlarm.ReadingList);
                        }
                    }
                    else
                    {
                        await AlarmsServiceClientHelper.PerformActionAsync(() =>
                        {
                            // Fetches the graph and the recommendation text in one call, keyed by
                            // alarm id, technology id and NextGen flag. The response is kept in
                            // alarmDetails for later font size changes.
                            this.alarmDetails = App.WebApi.GetGraphDetailsAndSacRecommendations(this.mControllerId, new List<int?> { App.ParameterIdForData }, this.SelectedAlarm.AlarmID, this.mConTechId, this.mIsControllerNexGen).Result;
                            return true;
                        }, (ex) =>
                        {
                            this.IsLoading = false;
                            ShowToastMessage(AppResources.txtFailureMessage);
                        }, new ServiceDiagnostics { ServiceName = "GetGraphDetailsAndSACRecommendationsAsync", ServiceDetails = new Dictionary<string, string> { { "controllerId", this.mControllerId.ToString() }, { "parameterIds", App.ParameterIdForData.ToString() }, { "NUM_DAYS_ALARM_GRAPH_DATA", AppSettingsManager.Settings["NUM_DAYS_ALARM_GRAPH_DATA"].ToString() }, { "contAlarmLogId", this.SelectedAlarm.AlarmID.ToString() }, { "conTechId", this.mConTechId.ToString() }, { "isNextGenController", this.mIsControllerNexGen.ToString() } } });

                        if (this.alarmDetails != null)
                        {
                            // An empty MailBody skips RefreshSACRecommendations, so a body already
                            // cleared by the picker handler stays empty.
                            if (!string.IsNullOrEmpty(this.alarmDetails.MailBody))
                            {
                                this.RefreshSACRecommendations(this.alarmDetails.MailBody);
                            }

                            // An unacknowledged alarm turns the acknowledge option BlueDark and
                            // IsAcknowledged true. An acknowledged alarm leaves the previous state
                            // untouched.
                            if (!this.alarmDetails.IsAlarmAcknowledged)
                            {
                                this.AcknowledgeTextColor = (Color)Application.Current.Resources["BlueDark"];
                                this.IsAcknowledged = true;
                            }

                            if (this.alarmDetails.ThresholdDetails != null)
                            {
                                // The alarms view model builds the threshold text from the value,
                                // the low and high limits, and the alarm unit. An empty result
                                // hides the threshold row.
                                this.AlarmData.AlarmThresholdLimitValue = this.mAlarmsViewModel.GetAlarmThresholdValue(this.alarmDetails.ThresholdDetails.ThresholdValue, this.alarmDetails.ThresholdDetails.ThresholdLowLimit, this.alarmDetails.ThresholdDetails.ThresholdHighLimit, this.SelectedAlarm.AlarmUnit);

                                if (string.IsNullOrEmpty(this.AlarmData.AlarmThresholdLimitValue))
                                {
                                    this.IsAlarmThresholdLimitValue = false;
                                }
                                else
                                {
                                    this.IsAlarmThresholdLimitValue = true;
                                }
                            }

                            // ReadingList must not be null here, because RefreshGraphData calls
                            // Select on it. The resulting ArgumentNullException would be caught by
                            // this method's catch.
                            this.RefreshGraphData(this.alarmDetails.ReadingList);
                        }

                        // Set even when alarmDetails came back null, which lets the actions
                        // overlay open.
                        this.isDataLoaded = true;
                    }

                    // Raised after both branches so that subscribers can re-read AlarmMinPlotValue
                    // and AlarmMaxPlotValue. The ?. skips the call once ShowAlarmGraphDetails has
                    // cleared all subscribers.
                    this.UpdateChartMinMaxValue?.Invoke(this, EventArgs.Empty);
                }
                else
                {
                    App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
                }
            }
            catch (Exception ex)
            {
                // Because exceptions stop here, RefreshAlarmDetails still goes on to clear
                // IsParametersLoading and rebuild the line series.
                this.ShowToastMessage(AppResources.txtFailureMessage);
                App.ReportExceptionToAppCenter(ex, null, "Exception while populating Alarm details.");
            }
        }

        /// <summary>
        /// Refreshes data for plotting parameters graph.
        /// </summary>
        /// <param name="readingsList">List of readings displayed in graph</param>
        private void RefreshGraphData(List<Bratero.CybeDor.Azure.Core.Library.Model.Alarms.Reading> readingsList)
        {
            // Readings are copied into a new mAlarmPlotData list that replaces the previous one.
            // RefreshAlarmDetails later buckets this list into the chart series.
            this.mAlarmPlotData = readingsList.Select(d => new AlarmPlotData
            {
                MeasureDate = d.MeasureDate,
                Value = d.Value,
                ParameterID = d.ParameterId == 0 ? 0 : d.ParameterId
            }).ToList();
            // An empty reading list shows the no-data label instead of a graph.
            if (this.mAlarmPlotData != null && this.mAlarmPlotData.Count != 0)
            {
                // Exactly one reading is shown as its value and formatted time, separated by a
                // line break, in place of a line. The chart bounds below are still computed.
                if (this.mAlarmPlotData.Count == 1)
                {
                    this.IsNoDataVisible = true;
                    this.NoDataORSingleDataValue = string.Format("{0} \n {1}", this.mAlarmPlotData.FirstOrDefault().Value.ToString(), DisplayFormats.ToBrateroDateTimeFormat(this.mAlarmPlotData.FirstOrDefault().MeasureDate));
                }
                else
                {
                    this.IsNoDataVisible = false;
                }

                // A varying series uses its own minimum and maximum. A flat series needs padding,
                // otherwise its minimum and maximum would be equal and give a zero-height range.
                if (this.mAlarmPlotData.Min(x => x.Value) == this.mAlarmPlotData.Max(x => x.Value))
                {
                    // A series flat at zero would get zero proportional padding, so the fixed 0.5
                    // is used instead, giving bounds of -0.5 to 0.5.
                    if (this.mAlarmPlotData.Min(x => x.Value) == this.mZeroMinMaxValue && this.mAlarmPlotData.Max(x => x.Value) == this.mZeroMinMaxValue)
                    {
                        this.AlarmData.AlarmMinPlotValue = this.mAlarmPlotData.Min(x => x.Value) - this.mMinMaxValue;
                        this.AlarmData.AlarmMaxPlotValue = this.mAlarmPlotData.Max(x => x.Value) + this.mMinMaxValue;
                    }
                    else
                    {
                        // A flat non-zero series is padded by half its value on each side. For
                        // example, all readings of 10 give bounds of 5 to 15.
                        this.AlarmData.AlarmMinPlotValue = this.mAlarmPlotData.Min(x => x.Value) - (this.mAlarmPlotData.Min(x => x.Value) / this.mPlotThresholdForMinMax);
                        this.AlarmData.AlarmMaxPlotValue = this.mAlarmPlotData.Max(x => x.Value) + (this.mAlarmPlotData.Max(x => x.Value) / this.mPlotThresholdForMinMax);
                    }
                }
                else
                {
                    // Readings 3, 7 and 5 give bounds of 3 and 7, with no padding.
                    this.AlarmData.AlarmMinPlotValue = this.mAlarmPlotData.Min(x => x.Value);
                    this.AlarmData.AlarmMaxPlotValue = this.mAlarmPlotData.Max(x => x.Value);
                }
            }
            else
            {
                // With no readings, the no-data label is shown and the chart bounds keep their
                // previous values.
                this.IsNoDataVisible = true;
                this.NoDataORSingleDataValue = AppResources.txtNoData;
            }
        }

        /// <summary>
        /// Refreshes SAC Recommendations based on mail body of graph details and recommendations API.
        /// </summary>
        /// <param name="mailBody">Mail body of Alarm</param>
        private void RefreshSACRecommendations(string mailBody)
        {
            // Starts empty so that a null or empty body clears the bound HTML.
            // ShowHideSACRecommendations is only ever switched on here, never off.
            string formattedHTMLBody = string.Empty;

            if (!string.IsNullOrEmpty(mailBody))
            {
                // On iOS the default size of 14 is wrapped into the markup. Other platforms pass
                // no size and keep the original styling.
                if (Device.RuntimePlatform == "iOS")
                {
                    formattedHTMLBody = this.ParseHTMLForSACRecommendations(mailBody, this.mDefaultIosFontSize);
                }
                else
                {
                    formattedHTMLBody = this.ParseHTMLForSACRecommendations(mailBody);
                }

                this.ShowHideSACRecommendations = true;
            }

            this.AlarmData.AlarmHTMLBody = formattedHTMLBody;
        }

        /// <summary>
        /// To parse SAC Recommendations and to render in WebView.
        /// </summary>
        /// <param name="htmlBodyMessage">SAC Recommendations in HTML format.</param>
        /// <param name="fontSize">font size to be set</param>
        /// <returns>SAC Recommendations filter text.</returns>
        private string ParseHTMLForSACRecommendations(string htmlBodyMessage, double? fontSize = null)
        {
            // Null or empty input is returned unchanged.
            if (!string.IsNullOrEmpty(htmlBodyMessage))
            {
                // A body equal to INVALID_EMPTY_MESSAGE, ignoring case, yields an empty string, so
                // nothing is shown.
                if (string.Compare(htmlBodyMessage, INVALID_EMPTY_MESSAGE, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return string.Empty;
                }
                else if (Regex.IsMatch(htmlBodyMessage, EMAIL_REGEX_PATTERN))
                {
                    // Bodies that contain HTML are cut at the first "Email was sent to" or, if
                    // that is absent, at the first "<p>This message was sent to", dropping the
                    // footer that follows.
                    int index = htmlBodyMessage.IndexOf(EMAIL_START_TEXT_TO_REMOVE);

                    if (index < 0)
                    {
                        index = htmlBodyMessage.IndexOf(MESSAGE_START_TEXT_TO_REMOVE);
                    }

                    // The marker must appear after the first character. A marker at position 0, or
                    // no marker at all, returns the whole body unchanged, with no font wrapping
                    // and no headings.
                    if (index > 0)
                    {
                        string parsedContent = string.Empty;
                        if (Device.RuntimePlatform == "iOS")
                        {
                            // On iOS every tag in the kept part is removed, and the plain text is
                            // wrapped in a span carrying the given font size. With a size of 14
                            // the result starts with <span style=font-size:14>.
                            parsedContent = $"<span style=font-size:{fontSize}>" + Regex.Replace(htmlBodyMessage.Substring(0, index), EMAIL_REGEX_PATTERN, string.Empty) + "</span>";
                        }
                        else
                        {
                            // Other platforms keep the markup of the kept part as it is.
                            parsedContent = htmlBodyMessage.Substring(0, index);
                        }

                        // Section labels that get placed on their own bold line. None of them
                        // contains another, so no label is wrapped twice.
                        List<string> sacRecommendationsText = new List<string>();
                        sacRecommendationsText.Add("Recommended Action:");
                        sacRecommendationsText.Add("Recommended Actions:");
                        sacRecommendationsText.Add("Scenario:");
                        sacRecommendationsText.Add("Expert Center Comment:");
                        sacRecommendationsText.Add("Possible Cause:");
                        sacRecommendationsText.Add("Possible Causes:");
                        sacRecommendationsText.Add("Possible Root Causes:");

                        foreach (var eachText in sacRecommendationsText)
                        {
                            if (parsedContent.Contains(eachText))
                            {
                                // Regex.Replace rewrites every occurrence, and the labels contain
                                // no regex metacharacters, so they match literally. For example,
                                // "Scenario: low flow" becomes
                                // "<br/><br/><b>Scenario:</b><br/><br/> low flow".
                                parsedContent = Regex.Replace(parsedContent, eachText, "<br/><br/><b>" + eachText + "</b><br/><br/>");
                            }
                        }

                        return parsedContent;
                    }
                    else
                    {
                        return htmlBodyMessage;
                    }
                }
                else if (Device.RuntimePlatform == "iOS")
                {
                    // Text without tags is wrapped for font size only on iOS. Other platforms get
                    // it back unchanged.
                    return $"<span style=font-size:{fontSize}>{htmlBodyMessage}</span>";
                }
                else
                {
                    return htmlBodyMessage;
                }
            }
            else
            {
                return htmlBodyMessage;
            }
        }

        /// <summary>
        /// Refresh alarm details page.
        /// </summary>
        private async Task RefreshAlarmDetails()
        {
            // Get Selected controller parameter graph data (Last 3 days)
            this.IsParametersLoading = true;
            // IsParametersLoading brackets the load. PopulateAlarmDetails catches its own
            // exceptions, so the flag is cleared after it returns.
            await this.PopulateAlarmDetails();
            this.IsParametersLoading = false;

            // mAlarmPlotData stays null until RefreshGraphData first runs. Until then,
            // LineSeriesData keeps its old value.
            if (this.mAlarmPlotData != null)
            {
                var interval = new TimeSpan(0, App.GRAPH_DETAIL_SAMPLE_INTERVAL_IN_MINUTES, 0);
                // Readings are grouped into fixed time buckets by integer-dividing their tick
                // count by the interval length, and each bucket keeps its first reading. With a
                // 15-minute interval, readings at 10:02, 10:09 and 10:17 form two buckets and
                // yield the 10:02 and 10:17 points.
                var result = this.mAlarmPlotData.GroupBy(dte => dte.MeasureDate.Ticks / interval.Ticks)
                  .Select((a) => new AlarmLineSeriesPlotData { AlarmPlotValue = a.FirstOrDefault().Value, MeasureDate = a.FirstOrDefault().MeasureDate });

                // The collection is replaced rather than edited, so a single LineSeriesData change
                // is raised.
                this.LineSeriesData = new ObservableCollection<AlarmLineSeriesPlotData>(result);
            }
        }

        /// <summary>
        /// Show Alarm actions which is getting displayed once user tap on kebab menu.
        /// </summary>
        private void ShowAlarmActions()
        {
            // Taps made before any data has loaded are ignored.
            if (this.isDataLoaded)
            {
                this.ShowHideActionsOverlay = true;
            }
        }

        /// <summary>
        /// Hide Alarm actions which is getting hidden once user tap on scrim.
        /// </summary>
        private void HideAlarmActions()
        {
            this.ShowHideActionsOverlay = false;
        }

        /// <summary>
        /// Show alarm details page.
        /// </summary>
        private void ShowAlarmLimitSetPointChange()
        {
            // SetupPreNavigation runs before each NavigateTo in this class. It closes the overlay
            // and rebuilds the parameters that the target page reads.
            this.SetupPreNavigation();
            if (this.SelectedAlarm != null)
            {
                // The alarm id is sent to analytics only when an alarm is selected. Navigation
                // happens either way.
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Alarm Limit Setpoint Change", SelectedAlarm.AlarmID);
            }

            this.NavigateTo("AlarmLimitSetPointChangePage");
        }

        /// <summary>
        /// Send email of Alarm details and attachment of alarm graph
        /// </summary>
        /// <returns>awaitable task</returns>
        private async Task SendEmailToCustomerScreen()
        {
            // Cancel, or dismissing the sheet, matches neither option, so nothing happens.
            string actiontTileText = await App.Instance.DisplayActionSheet(AppResources.txtChooseEmail, AppResources.txtCancle, AppResources.txtSendEmail, AppResources.txtSendEmailWithScreenShot);

            if (actiontTileText == AppResources.txtSendEmail)
            {
                // A plain email is sent right away with an empty attachment path.
                App.Instance.IsEmailAttachment = false;
                this.ReportAppDynamicActionMetric("Email without attachment");
                this.SendEmail();
            }
            else if (actiontTileText == AppResources.txtSendEmailWithScreenShot)
            {
                this.ReportAppDynamicActionMetric("Email with attachment");
                this.SetupPreNavigation();
                // Screenshot flow: the flag is set and the graph page is opened. When this page is
                // navigated to again with the flag still set, OnNavigatedTo sends the email with
                // App.Instance.EmailAttachmentPath and clears the flag.
                App.Instance.IsEmailAttachment = true;
                if (this.SelectedAlarm != null)
                {
                    AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Alarm", SelectedAlarm.AlarmID);
                }

                this.NavigateTo("AlarmDetailsGraphPage");
                this.ShowToastMessage(AppResources.txtAttachmentInProgress);
            }
        }

        /// <summary>
        /// Send email with/without attachment based on option "Send Email" or "Send Email with Screenshot"
        /// </summary>
        private void SendEmail()
        {
            string emailSubject;
            string emailBody;

            // email subject
            if (this.SelectedAlarm != null)
            {
                // With an alarm, the subject fills the txtEmailSubject format with the alarm name
                // and the controller name and serial. The body lists AlarmData's name, time,
                // legend and recommendation HTML on separate lines.
                emailSubject = string.Format(AppResources.txtEmailSubject, this.SelectedAlarm.AlarmName, this.SelectedAlarm.ControllerNameSerialNumber);

                // email body
                emailBody = this.AlarmData.AlarmName + "\n" + this.AlarmData.AlarmDateTime + "\n" + this.AlarmData.AlarmGraphLegendName + "\n" + this.AlarmData.AlarmHTMLBody;
            }
            else
            {
                // Without an alarm, the subject is Screenshot_ followed by the local month, day,
                // four-digit year, 12-hour hour, minutes and AM/PM designator. The body names the
                // facility and controller titles.
                emailSubject = "Screenshot_" + System.DateTime.Now.ToString("MMddyyyyhhmmtt");
                // email body
                emailBody = "Screenshot for " + "\n" + this.NavigationBarTitle + "\n" + this.NavigationBarExtendedTitle;
            }

            // email attachement
            string emailAttachmentName = App.Instance.IsEmailAttachment ? App.Instance.EmailAttachmentPath : string.Empty;

            // The IShareController dependency service receives the subject, the body, and either
            // the attachment path or an empty string.
            DependencyService.Get<IShareController>().OpenAppwithShareClient(emailSubject, emailBody, emailAttachmentName);
        }

        /// <summary>
        /// Show Snooze alarms page.
        /// </summary>
        private void ShowSnoozeAlarm()
        {
            // Snooze needs a selected alarm. Without one the tap does nothing, not even closing
            // the overlay.
            if (this.SelectedAlarm != null)
            {
                this.SetupPreNavigation();
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Alarm", SelectedAlarm.AlarmID);
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Controller", SelectedAlarm.ControllerId);

                this.NavigateTo("SnoozeAlarmPage");
            }
        }

        /// <summary>
        /// Launch contacts app.
        /// </summary>
        /// <returns>awaitable task</returns>
        private async Task LaunchContactsApp()
        {
            this.ReportAppDynamicActionMetric("Call feature");
            // Opening the contacts is delegated to the platform's ICustomAppLauncher dependency
            // service.
            await DependencyService.Get<ICustomAppLauncher>().LaunchPhoneContactsApp();
        }

        /// <summary>
        /// Navigates user to Alarm Details Graph .
        /// </summary>
        private void ShowAlarmGraphDetails()
        {
            this.ReportAppDynamicActionMetric("Graph viewed in Landscape");
            this.SetupPreNavigation();
            // Assigning null removes every subscriber of UpdateChartMinMaxValue, so later loads on
            // this view model no longer notify them.
            this.UpdateChartMinMaxValue = null;
            // Cleared so that arriving back on this page is not treated as the screenshot-email
            // flow.
            App.Instance.IsEmailAttachment = false;
            if (this.SelectedAlarm != null)
            {
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Alarm", SelectedAlarm.AlarmID);
            }

            this.NavigateTo("AlarmDetailsGraphPage");
        }

        /// <summary>
        /// Show alarm actions log page.
        /// </summary>
        private void ShowActionLogPage()
        {
            this.SetupPreNavigation();
            if (this.SelectedAlarm != null)
            {
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Alarm", SelectedAlarm.AlarmID);
            }

            this.NavigateTo("AlarmActionLogPage");
        }

        /// <summary>
        /// Show the Alarm manual relay control page.
        /// </summary>
        private void ShowAlarmManualRelayControlPage()
        {
            this.SetupPreNavigation();
            if (this.SelectedAlarm != null)
            {
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Alarm", SelectedAlarm.AlarmID);
            }

            this.NavigateTo("AlarmManualRelayControlPage");
        }

        /// <summary>
        /// Shows alarm chat page.
        /// </summary>
        private void ShowChatPage()
        {
            this.SetupPreNavigation();
            // Push notifications are switched off app-wide before chat opens. This class never
            // switches them back on.
            App.IsPushNotificationEnabled = false;
            if (this.SelectedAlarm != null)
            {
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Alarm", SelectedAlarm.AlarmID);
            }

            this.NavigateTo("AlarmsChatPage");
        }

        /// <summary>
        /// Show control loop type page.
        /// </summary>
        private void ShowControlLoopTypePage()
        {
            AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Controller", mControllerId);
            // GetControllerType maps the technology id and NextGen flag to a type. Esmall always
            // navigates, each large type navigates only when its technology id is in the matching
            // App id list, and any other type shows the not-implemented toast.
            switch (this.GetControllerType(
                                            mControllerTechId: this.mConTechId,
                                            IsNextGenController: this.mIsControllerNexGen))
            {
                case ControllerType.Esmall:
                    {
                        this.mControllerType = ControllerType.Esmall;
                        this.SetupPreNavigation();
                        App.IsPushNotificationEnabled = false;
                        this.NavigateTo("ControlLoopTypePage");
                        break;
                    }
                case ControllerType.ELargeClassic:
                    {
                        // Classic large controllers open the page only for technology ids listed
                        // in App.NXC_ControllerTechIDs.
                        if (App.NXC_ControllerTechIDs.Contains(this.mConTechId))
                        {
                            this.mControllerType = ControllerType.ELargeClassic;
                            this.SetupPreNavigation();
                            App.IsPushNotificationEnabled = false;
                            this.NavigateTo("ControlLoopTypePage");
                            break;
                        }
                        else
                        {
                            this.ShowToastMessage(AppResources.txtUnderImplementation);
                            break;
                        }
                    }

                case ControllerType.ELargeNextGen:
                    {
                        // Next-generation large controllers open the page only for ids listed in
                        // App.NGC_ControllerTechIDs.
                        if (App.NGC_ControllerTechIDs.Contains(this.mConTechId))
                        {
                            this.mControllerType = ControllerType.ELargeNextGen;
                            this.SetupPreNavigation();
                            App.IsPushNotificationEnabled = false;
                            this.NavigateTo("ControlLoopTypePage");
                            break;
                        }
                        else
                        {
                            this.ShowToastMessage(AppResources.txtUnderImplementation);
                            break;
                        }
                    }

                default:
                    this.ShowToastMessage(AppResources.txtUnderImplementation);
                    break;
            }
        }

        /// <summary>
        /// Show the Alarm Maintenance Mode page.
        /// </summary>
        private void ShowMaintenanceModePage()
        {
            this.SetupPreNavigation();
            if (this.SelectedAlarm != null)
            {
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Alarm", SelectedAlarm.AlarmID);
            }

            this.NavigateTo("MaintenanceModePage");
        }

        /// <summary>
        /// Show the Alarm Recommendations page.
        /// </summary>
        private void ShowRecommendationPage()
        {
            this.SetupPreNavigation();
            // Enables the asset dropdown app-wide before the recommendations page opens.
            App.IsAssetDropdownEnable = true;

            if (this.SelectedAlarm != null)
            {
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Alarm", SelectedAlarm.AlarmID);
            }

            this.NavigateTo("RecommendationsSummaryPage");
        }

        /// <summary>
        /// Submit Ack to SAC.
        /// </summary>
        /// <returns>Awaitable task</returns>
        private async Task SubmitAcknowledge()
        {
            // Check for Offline
            if (await App.IsDataConnected())
            {
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    // Sends the acknowledgement for the selected alarm under the signed-in user's
                    // id. SelectedAlarm must be set, because its AlarmID is read here and also
                    // when the diagnostics are built.
                    bool? result = App.WebApi.SaveAlarmAcknowledgement(this.SelectedAlarm.AlarmID, (int)App.WebUser.UserId).Result;

                    // The overlay closes and the acknowledge option returns to Grey2 and false
                    // whatever the service answered. Only the toast text depends on the result.
                    this.ShowHideActionsOverlay = false;
                    this.AcknowledgeTextColor = (Color)Application.Current.Resources["Grey2"];
                    this.IsAcknowledged = false;

                    // Toasts are shown on the main thread. A null or false result counts as not
                    // submitted.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        if (result != null && result.Value)
                        {
                            this.ShowToastMessage(AppResources.txtSubmitAcknowledgedToSACMessage);
                        }
                        else
                        {
                            this.ShowToastMessage(AppResources.txtNotSubmitToSACMessage);
                        }
                    });

                    return true;
                }, ex =>
                {
                    this.IsLoading = false;
                    ShowToastMessage(AppResources.txtFailureMessage);
                }, new ServiceDiagnostics { ServiceName = "UpdateAlarmAcknowledgementByUserId", ServiceDetails = new Dictionary<string, string> { { "contAlarmLogId", this.SelectedAlarm.AlarmID.ToString() }, { "userId", App.WebUser.UserId.ToString() } } });
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }
        }

        /// <summary>
        /// Get all parameters.
        /// </summary>
        /// <returns> Awaitable task</returns>
        private async Task PopulateControllerParameters()
        {
            // Check for Offline
            if (await App.IsDataConnected())
            {
                IList<ControllerParameterInfo> controllerParameters = default(IList<ControllerParameterInfo>);

                // The diagnostics object is created first and its details are filled inside the
                // delegate, so it records the ids that were actually sent.
                ServiceDiagnostics serviceDiagnostics = new ServiceDiagnostics { ServiceName = "GetParameters" };

                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    // When an alarm is selected, its technology id and NextGen flag are sent
                    // instead of the values from navigation.
                    if (this.SelectedAlarm != null)
                    {
                        serviceDiagnostics.ServiceDetails = new Dictionary<string, string> { { "controllerId", this.mControllerId.ToString() }, { "controllerTechnologyId", this.SelectedAlarm.ConTechID.ToString() }, { "isNextGenController", this.SelectedAlarm.IsControllerNextGen.ToString() } };
                        controllerParameters = App.WebApi.GetControllerParameters(this.mControllerId, this.SelectedAlarm.ConTechID, this.SelectedAlarm.IsControllerNextGen).Result;
                    }
                    else
                    {
                        serviceDiagnostics.ServiceDetails = new Dictionary<string, string> { { "controllerId", this.mControllerId.ToString() }, { "controllerTechnologyId", this.mConTechId.ToString() }, { "isNextGenController", this.mIsControllerNexGen.ToString() } };
                        controllerParameters = App.WebApi.GetControllerParameters(this.mControllerId, this.mConTechId, this.mIsControllerNexGen).Result;
                    }

                    if (controllerParameters != null && controllerParameters.Any())
                    {
                        this.HasParameters = true;
                        // The list is stored in the controllers view model and read back from it,
                        // so ControllerParameters is whatever that store holds for this
                        // controller.
                        this.mControllersViewModel.AddControllerParameterByControllerId(this.mControllerId, controllerParameters);
                        this.ControllerParameters = this.mControllersViewModel.GetControllerParameterByControllerId(this.mControllerId);

                        // Runs only when parameters came back. On a null or empty result,
                        // HasParameters becomes false and the picker text is left as it was.
                        this.UpdateControllerParameterDetails();
                    }
                    else
                    {
                        this.HasParameters = false;
                    }

                    return true;
                }, (ex) =>
                {
                    this.IsLoading = false;
                    ShowToastMessage(AppResources.txtFailureMessage);
                }, serviceDiagnostics);
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }
        }

        /// <summary>
        /// Update Controller parameter values.
        /// </summary>
        private void UpdateControllerParameterDetails()
        {
            if (this.ControllerParameters.Any())
            {
                // Picks the parameter whose id equals App.ParameterIdForData. When there is no
                // match, SelectedControllerParameter becomes null.
                this.SelectedControllerParameter = this.ControllerParameters.Where(item => item.ParameterId == App.ParameterIdForData).FirstOrDefault();

                if (this.AlarmData != null)
                {
                    this.SelectedParameterName = this.SelectedControllerParameter?.ParameterName;

                    // Builds the same value-plus-unit limit text as the parameter picker handler.
                    // The extra null checks also cover the case where no parameter matched.
                    if (this.SelectedControllerParameter != null && this.SelectedControllerParameter.ParameterLowValue != null)
                    {
                        this.LowLimitVisible = true;
                        this.AlarmData.AlarmLowLimit = this.SelectedControllerParameter.ParameterLowValue.ToString() + " " + this.SelectedControllerParameter.Unit;
                    }
                    else
                    {
                        this.LowLimitVisible = false;
                        this.AlarmData.AlarmLowLimit = string.Empty;
                    }

                    if (this.SelectedControllerParameter != null && this.SelectedControllerParameter.ParameterHighValue != null)
                    {
                        this.HighLimitVisible = true;
                        this.AlarmData.AlarmHighLimit = this.SelectedControllerParameter.ParameterHighValue.ToString() + " " + this.SelectedControllerParameter.Unit;
                    }
                    else
                    {
                        this.HighLimitVisible = false;
                        this.AlarmData.AlarmHighLimit = string.Empty;
                    }
                }

                // When no parameter matched, the picker shows --Select-- and the graph area shows
                // the no-data label.
                if (string.IsNullOrEmpty(this.SelectedParameterName))
                {
                    this.SelectedParameterName = "--Select--";
                    this.IsNoDataVisible = true;
                    this.NoDataORSingleDataValue = AppResources.txtNoData;
                }
            }
            else
            {
                // An empty parameter list shows --No Parameters-- together with the no-data label.
                this.SelectedParameterName = "--No Parameters--";
                this.IsNoDataVisible = true;
                this.NoDataORSingleDataValue = AppResources.txtNoData;
            }
        }

        /// <summary>
        /// Populates the lite configurator visibility.
        /// </summary>
        private void PopulateLiteConfiguratorVisibility()
        {
            try
            {
                // The user's feature list is fetched on each call and passed to
                // LiteConfiguratorVisibility, together with the alarm's technology id and NextGen
                // flag.
                this.mUserEnabledFeatures = this.mUserProfileViewModel.GetUserFeaturesList();

                // Customer users, and pages with no selected alarm, never see the configurator.
                if (!App.WebUser.IsCustomer && this.SelectedAlarm != null)
                {
                    this.IsConfiguratorVisible = this.LiteConfiguratorVisibility(
                        mConTechId: this.SelectedAlarm.ConTechID,
                        mIsControllerNexGen: this.SelectedAlarm.IsControllerNextGen,
                        mUserEnabledFeatures: this.mUserEnabledFeatures);
                }
                else
                {
                    this.IsConfiguratorVisible = false;
                }
            }
            catch (Exception ex)
            {
                // A failure is reported but leaves IsConfiguratorVisible unchanged.
                App.ReportExceptionToAppCenter(ex, null, "Exception while populating Lite Configurator visibility.");
            }
        }

        /// <summary>
        /// Populate Asset parameters.
        /// </summary>
        private async void PopulateAssestsByControllerSerialNumber()
        {
            // Facility 0 means no facility was passed, and the recommendation option then stays as
            // it was.
            if (this.mSelectedFacilityId != 0)
            {
                var assetsParameters = this.mRecommendationsViewModel.GetAssetParameterByFacilityId(this.mSelectedFacilityId);
                // The service is called only when the recommendations view model has no stored
                // assets for this facility.
                if (assetsParameters == null || assetsParameters.Count == 0)
                {
                    IList<OipAsset> result = new List<OipAsset>();
                    await AlarmsServiceClientHelper.PerformActionAsync(() =>
                    {
                        result = App.WebApi.GetAssetsOfSiteByControllerId(this.mControllerId, App.Instance.AssetStatusDuration).Result;
                        return true;
                    }, (ex) =>
                    {
                        this.IsLoading = false;
                        ShowToastMessage(AppResources.txtFailureMessage);
                    }, new ServiceDiagnostics { ServiceName = "AssetsOfSiteByControllerId", ServiceDetails = new Dictionary<string, string> { { "controllerId", this.mControllerId.ToString() }, { "duration", App.Instance.AssetStatusDuration.ToString() } } });

                    // A null result adds nothing to the store.
                    if (result != null)
                    {
                        this.mRecommendationsViewModel.AddAssetParameterByFacilityId(this.mSelectedFacilityId, result);
                    }
                }

                // The store is read again, so the option becomes visible whether the assets were
                // already stored or were just fetched. It is only ever turned on here.
                assetsParameters = this.mRecommendationsViewModel.GetAssetParameterByFacilityId(this.mSelectedFacilityId);
                if (assetsParameters != null && assetsParameters.Count > 0)
                {
                    this.IsAddRecommendationOptionVisible = true;
                }
            }
        }

        /// <summary>
        /// Update Selected Alarm data
        /// </summary>
        /// <returns>Wait until data is loaded</returns>
        private async Task SelectedAlarmData()
        {
            if (this.SelectedAlarm != null)
            {
                // The alarm object is updated in place with this page's technology and controller
                // ids, so pages that receive it through SetupPreNavigation see the same ids.
                this.SelectedAlarm.ConTechID = this.mConTechId;
                this.SelectedAlarm.ControllerId = this.mControllerId;
                this.SelectedAlarmName = this.SelectedAlarm.AlarmName;

                // Controls Available if HistoricalAlarm screen only has SelectedAlarm which is Historical
                if (this.SelectedAlarm.IsHistorical)
                {
                    // A historical alarm sets HasOneAlarm to true. For an active alarm, the value
                    // left by PopulateActiveAlarms stays.
                    this.HasOneAlarm = this.SelectedAlarm.IsHistorical;
                }

                this.mAlarmGraphLegendName = this.SelectedAlarm.AlarmName;
                // From here on, the alarm's own NextGen flag replaces the navigation value for
                // graph loads and for forwarding.
                this.mIsControllerNexGen = this.SelectedAlarm.IsControllerNextGen;

                this.AlarmData.AlarmName = this.SelectedAlarm.AlarmNameValueUnit;
                this.AlarmData.AlarmDateTime = this.SelectedAlarm.DateTime;
                this.AlarmData.ControllerTimeZoneName = this.mControllerTimeZone;
                this.AlarmData.AlarmGraphLegendName = this.mAlarmGraphLegendName;
                // The icon resource is chosen by favorite state from the application resources.
                this.FavoriteImage = this.SelectedAlarm.IsFavorite ? (string)Application.Current.Resources["imgFavoriteWhite"] : (string)Application.Current.Resources["imgAddFavorite"];
            }

            // The refresh runs even when no alarm is selected, loading the graph for
            // App.ParameterIdForData alone.
            await this.RefreshAlarmDetails();
        }

        /// <summary>
        /// Setup Pre-requisite before Navigation
        /// </summary>
        private void SetupPreNavigation()
        {
            this.ShowHideActionsOverlay = false;
            // Parameters are cleared first, so values from an earlier navigation, such as a
            // previous AlarmId, are not forwarded again.
            this.ClearNavigationParameters();

            // These keys use the same names that OnNavigatedTo reads.
            this.SetNavigationParameter("FacilityId", this.mSelectedFacilityId);
            this.SetNavigationParameter("ControllerId", this.mControllerId);
            this.SetNavigationParameter("FacilityDisplayText", this.NavigationBarTitle);
            this.SetNavigationParameter("ControllerNameSerialNumber", this.NavigationBarExtendedTitle);
            if (this.SelectedAlarm != null)
            {
                // AlarmId and SelectedAlarm are sent only when an alarm is selected.
                this.SetNavigationParameter("AlarmId", this.SelectedAlarm.AlarmID);
                this.SetNavigationParameter("SelectedAlarm", this.SelectedAlarm);
            }

            this.SetNavigationParameter("ParameterId", App.ParameterIdForData);
            this.SetNavigationParameter("ControllerTechId", this.mConTechId);
            this.SetNavigationParameter("IsNextGenController", this.mIsControllerNexGen);
            this.SetNavigationParameter("IsSacController", this.IsSacControllerVisiblity);
            this.SetNavigationParameter("ControllerTimeZoneName", this.mControllerTimeZone);
            this.SetNavigationParameter("ControllerSerialNumber", this.mControllerSerialNumber);
            this.SetNavigationParameter("ControllerPlatform", this.mControllerPlatform);
        }

        /// <summary>
        /// Populate Active Alarms.
        /// </summary>
        /// <param name="controllerId">Controller Id.</param>
        /// <param name="controllerTechnologyId">Controller technology Id.</param>
        /// <param name="isNextGenController">Boolean for is controller NextGen.</param>
        /// <returns>Awaitable Task</returns>
        private async Task PopulateActiveAlarms(int controllerId, int controllerTechnologyId, bool isNextGenController)
        {
            await AlarmsServiceClientHelper.PerformActionAsync(() =>
            {
                // .Result waits for the service call inside the delegate handed to
                // PerformActionAsync.
                var activeAlarms = App.WebApi.GetActiveAlarmsByControllerId(controllerId, controllerTechnologyId, isNextGenController).Result;

                // A null or empty result leaves ActiveAlarmsByController and HasOneAlarm as they
                // were.
                if (activeAlarms != null && activeAlarms.Count() > 0)
                {
                    // Results are stored in the alarms view model, and the bound collection is
                    // read back from it.
                    this.mAlarmsViewModel.AddActiveAlarmsByControllerId(controllerId, activeAlarms);
                    this.ActiveAlarmsByController = this.mAlarmsViewModel.GetActiveAlarmsByControllerId(controllerId);
                    // Exactly one active alarm sets HasOneAlarm. OnNavigatedTo resets the flag to
                    // false before calling this method.
                    if (this.ActiveAlarmsByController.Count == 1)
                    {
                        this.HasOneAlarm = true;
                    }
                }

                return true;
            }, (ex) =>
            {
                // This callback does not clear IsLoading. OnNavigatedTo clears it at its own end.
                this.ShowToastMessage(AppResources.txtFailureMessage);
            }, new ServiceDiagnostics
            {
                ServiceName = "GetAlarmsByControllerIdAsync",
                ServiceDetails = new Dictionary<string, string>
                {
                    { "controllerId", controllerId.ToString() },
                    { "controllerTechnologyId", controllerTechnologyId.ToString() },
                    { "isNextGenController", isNextGenController.ToString() },
                    { "NUM_DAYS_OF_ALARMS_BY_CONTROLLERS", AppSettingsManager.Settings["NUM_DAYS_OF_ALARMS_BY_CONTROLLERS"].ToString() }
                }
            });
        }

        /// <summary>
        /// Populate Historical Alarms.
        /// </summary>
        /// <param name="controllerId">Controller Id.</param>
        /// <param name="controllerTechnologyId">Controller technology Id.</param>
        /// <param name="isNextGenController">Boolean for is controller NextGen.</param>
        /// <returns>Awaitable Task</returns>
        private async Task PopulateHistoricalAlarms(int controllerId, int controllerTechnologyId, bool isNextGenController)
        {
            await AlarmsServiceClientHelper.PerformActionAsync(() =>
            {
                var historyAlarms = App.WebApi.GetAlarmsHistoryByControllerId(controllerId, controllerTechnologyId, isNextGenController).Result;

                // Follows the same store-and-read-back pattern as active alarms. A null or empty
                // result leaves HistoricalAlarmsByController unchanged.
                if (historyAlarms != null && historyAlarms.Count() > 0)
                {
                    this.mAlarmsViewModel.AddAlarmsHistoryByControllerId(controllerId, historyAlarms);
                    this.HistoricalAlarmsByController = this.mAlarmsViewModel.GetAlarmsHistoryByControllerId(controllerId);
                }

                return true;
            }, (ex) =>
            {
                this.ShowToastMessage(AppResources.txtFailureMessage);
            }, new ServiceDiagnostics
            {
                ServiceName = "GetAlarmsHistoryByControllerId",
                ServiceDetails = new Dictionary<string, string>
                {
                    { "controllerId", controllerId.ToString() },
                    { "conTechId", controllerTechnologyId.ToString() },
                    { "isNextGenController", isNextGenController.ToString() },
                    { "NUM_DAYS_OF_ALARM_HISTORY", AppSettingsManager.Settings["NUM_DAYS_OF_ALARM_HISTORY"].ToString() }
                }
            });
        }

        /// <summary>
        /// Navigation from parameter handler.
        /// </summary>
        /// <param name="parameters">Parameters available for ViewModel.</param>
        public override void OnNavigatedFrom(Prism.Navigation.INavigationParameters parameters)
        {
            // Only defers to the base handler.
            base.OnNavigatedFrom(parameters);
        }

        /// <summary>
        /// Navigation to parameter handler.
        /// </summary>
        /// <param name="parameters">Parameters available for ViewModel.</param>
        public override async void OnNavigatedTo(Prism.Navigation.INavigationParameters parameters)
        {
            // Being async void, this override is not awaited by the navigation framework, so the
            // page is displayed with IsLoading true until the loads below complete.
            base.OnNavigatedTo(parameters);
            // 0 means no alarm was requested, in which case the first active alarm is shown.
            int mSelectedAlarmId = default(int);
            // Flags from a previous visit are reset before anything is loaded.
            App.Instance.CurrentPage = this.Title;
            this.HasParameters = false;
            this.HasAlarmDetails = false;
            this.IsLoading = true;
            this.HasOneAlarm = false;

            if (Device.RuntimePlatform == "Android")
            {
                // On Android the soft keyboard is hidden on arrival.
                DependencyService.Get<IKeyboardInteractions>().HideKeyboard();
            }

            if (this.GetNavigationParameter("AlarmId") != null)
            {
                // The direct (int) casts require each parameter to hold a boxed int.
                // ControllerTechId instead goes through Convert.ToInt32, which also accepts other
                // numeric types and numeric strings.
                mSelectedAlarmId = (int)this.GetNavigationParameter("AlarmId");
            }

            if (this.GetNavigationParameter("FacilityId") != null)
            {
                this.mSelectedFacilityId = (int)this.GetNavigationParameter("FacilityId");
            }

            if (this.GetNavigationParameter("ControllerTechId") != null)
            {
                this.mConTechId = Convert.ToInt32(this.GetNavigationParameter("ControllerTechId"));
            }

            this.NavigationBarTitle = this.GetNavigationParameter("FacilityDisplayText")?.ToString();
            if (this.GetNavigationParameter("ControllerId") != null)
            {
                this.mControllerId = (int)this.GetNavigationParameter("ControllerId");
            }

            this.NavigationBarExtendedTitle = this.GetNavigationParameter("ControllerNameSerialNumber")?.ToString();
            if (this.HasNavigationParameter("ControllerSerialNumber"))
            {
                // For example, a serial passed as "# 1234" becomes "1234".
                this.mControllerSerialNumber = this.GetNavigationParameter("ControllerSerialNumber")?.ToString().Replace("#", "").Trim();

                // Assets are fetched only when the app-wide add-recommendation switch is on, and
                // this call is not awaited.
                if (App.IsAddRecommendationVisible)
                {
                    this.PopulateAssestsByControllerSerialNumber();
                }
            }

            if (this.HasNavigationParameter("ControllerPlatform"))
            {
                mControllerPlatform = (int?)this.GetNavigationParameter("ControllerPlatform");
            }

            if (this.GetNavigationParameter("IsSacController") != null)
            {
                // IsSacControllerVisiblity must be set before ShowHideAlarmDetailsOptions runs
                // below, because most of the action flags depend on it.
                this.IsSacControllerVisiblity = (bool)this.GetNavigationParameter("IsSacController");
            }

            if (this.GetNavigationParameter("IsNextGenController") != null)
            {
                this.mIsControllerNexGen = (bool)this.GetNavigationParameter("IsNextGenController");
            }

            // Null when no time zone was passed.
            this.mControllerTimeZone = this.GetNavigationParameter("ControllerTimeZoneName")?.ToString();

            // Uses App.IsConnected here, while each load below checks App.IsDataConnected again on
            // its own.
            if (App.IsConnected)
            {
                // Without a controller id, no alarms, graph or parameters are loaded, although a
                // pending screenshot email is still sent.
                if (this.mControllerId != 0)
                {
                    IsParametersLoading = true;
                    // Get Controller Alarms
                    await this.PopulateActiveAlarms(this.mControllerId,this.mConTechId,this.mIsControllerNexGen);

                    // With no requested id, the first active alarm is used. A requested id is
                    // looked up among the active alarms first, then among the controller's alarm
                    // history.
                    if (mSelectedAlarmId == 0)
                    {
                        if (this.ActiveAlarmsByController != null && this.ActiveAlarmsByController.Count() != 0)
                        {
                            this.mSelectedAlarm = this.ActiveAlarmsByController.FirstOrDefault();
                            mSelectedAlarmId = this.mSelectedAlarm.AlarmID;
                        }
                    }
                    else
                    {
                        // The ?. covers the case where no active alarms have been loaded into the
                        // collection.
                        this.mSelectedAlarm = this.ActiveAlarmsByController?.FirstOrDefault(a => a.AlarmID == mSelectedAlarmId);

                        if (this.mSelectedAlarm == null)
                        {
                            await this.PopulateHistoricalAlarms(this.mControllerId, this.mConTechId, this.mIsControllerNexGen);
                            if (this.HistoricalAlarmsByController != null && this.HistoricalAlarmsByController.Count > 0)
                            {
                                this.mSelectedAlarm = this.HistoricalAlarmsByController.FirstOrDefault(ha => ha.AlarmID == mSelectedAlarmId);
                            }
                        }
                    }

                    // A resolved alarm enables the alarm-specific actions, and it sets the graphed
                    // parameter only if none is set app-wide yet.
                    if (this.mSelectedAlarm != null)
                    {
                        this.SelectedAlarmName = this.mSelectedAlarm.AlarmName;
                        this.HasAlarmDetails = true;
                        if (!App.ParameterIdForData.HasValue)
                        {
                            App.ParameterIdForData = this.SelectedAlarm.ParameterID;
                        }

                        this.PopulateLiteConfiguratorVisibility();
                    }
                    else
                    {
                        // With no alarm, the actions overlay is enabled immediately and only graph
                        // and parameter data are loaded.
                        this.isDataLoaded = true;
                        this.HasAlarmDetails = false;
                    }

                    // Cleared here, then set again inside RefreshAlarmDetails while the graph
                    // loads.
                    IsParametersLoading = false;
                    // Action visibility is computed once, after HasAlarmDetails and the SAC flag
                    // have their final values.
                    this.ShowHideAlarmDetailsOptions();
                    // Alarm labels and the graph load first and the parameters second. When no
                    // parameter matches, the parameter step's no-data label is the one left shown.
                    await this.SelectedAlarmData();

                    // Get All Parameters by Controller id
                    await this.PopulateControllerParameters();
                }

                if (App.Instance.IsEmailAttachment)
                {
                    // Completes the screenshot email started in SendEmailToCustomerScreen, then
                    // clears the flag so the next visit does not send it again.
                    this.SendEmail();
                    App.Instance.IsEmailAttachment = false;
                }
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }

            // Cleared on both the connected and the offline paths.
            this.IsLoading = false;
        }

        /// <summary>
        /// Navigating to parameter handler.
        /// </summary>
        /// <param name="parameters">Parameters available for ViewModel.</param>
        public override void OnNavigatingTo(Prism.Navigation.INavigationParameters parameters)
        {
            // Only defers to the base handler.
            base.OnNavigatingTo(parameters);
        }
        #endregion
    }
}
