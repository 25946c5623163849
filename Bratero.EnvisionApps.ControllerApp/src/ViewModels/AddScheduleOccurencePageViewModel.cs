using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Telerik.XamarinForms.Primitives;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Plugin.InputKit.Shared.Controls;
using PrismApplicationBase = Prism.PrismApplicationBase;
using ControlLoopType = Bratero.EnvisionApps.ControllerApp.Models.ControlLoopType;
using ControlLoopSetting = Bratero.EnvisionApps.ControllerApp.Models.ControlLoopSetting;
using ControllerConfiguration = Bratero.EnvisionApps.ControllerApp.Models.ControllerConfiguration;
using ControlParameter = Bratero.EnvisionApps.ControllerApp.Models.ControlParameter;
using StartWeekDaysMonthly = Bratero.EnvisionApps.ControllerApp.Models.StartWeekDaysMonthly;
using TimerSchedule = Bratero.EnvisionApps.ControllerApp.Models.TimerSchedule;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// Add Schedule Occurence Page View Model
    /// </summary>
    public class AddScheduleOccurencePageViewModel : ViewModelBase, INavigationAware
    {
        #region Private Variable

        /// <summary>
        /// The starting hour
        /// </summary>
        private int mStartingHour;

        /// <summary>
        /// The starting minute
        /// </summary>
        private int mStartingMinute;

        /// <summary>
        /// The ending hour
        /// </summary>
        private int mEndingHour;

        /// <summary>
        /// The ending minute
        /// </summary>
        private int mEndingMinute;

        /// <summary>
        /// The every nth
        /// </summary>
        private int mEveryNth;

        /// <summary>
        /// The is enable
        /// </summary>
        private bool mIsEnable;
        /// <summary>
        /// The is slug visiblity
        /// </summary>
        private bool mIsSlugVisible;

        /// <summary>
        /// The is ng c control visiblity
        /// </summary>
        private bool mIsNGCControlsVisible;

        /// <summary>
        /// The is nx c control visiblity
        /// </summary>
        private bool mIsNXCControlsVisible;

        /// <summary>
        /// The selected feed interval name
        /// </summary>
        private string mSelectedFeedIntervalName;

        /// <summary>
        /// The selected feed frequency name
        /// </summary>
        private string mSelectedFeedFrequencyName;

        /// <summary>
        /// The every
        /// </summary>
        private string mEvery;

        /// <summary>
        /// The is slug selected
        /// </summary>
        private bool mIsSlugSelected;

        /// <summary>
        /// The button text color
        /// </summary>
        private Color mButtonTextColor;

        /// <summary>
        /// The button background color
        /// </summary>
        private Color mButtonBackgroundColor;

        /// <summary>
        /// The selected feed interval
        /// </summary>
        private FeedInterval mSelectedFeedInterval;

        /// <summary>
        /// The feed frequency
        /// </summary>
        private FeedFrequency mSelectedFeedFrequency;

        /// <summary>
        /// The configuration view model
        /// </summary>
        private readonly IConfigurationViewModel mConfigurationViewModel;

        /// <summary>
        /// The selected control loop
        /// </summary>
        private ControlLoopType mSelectedControlLoop;

        /// <summary>
        /// The control loop setting
        /// </summary>
        private ControlLoopSetting mControlLoopSetting;

        /// <summary>
        /// The control parameters
        /// </summary>
        private ObservableCollection<ControlParameter> mControlParameters;

        /// <summary>
        /// The feed intervals
        /// </summary>
        private ObservableCollection<FeedInterval> mFeedIntervals;

        /// <summary>
        /// The feed frequencies
        /// </summary>
        private ObservableCollection<FeedFrequency> mFeedFrequencies;

        /// <summary>
        /// The day values
        /// </summary>
        private Dictionary<int, string> mDayValues;

        /// <summary>
        /// The timer schedule
        /// </summary>
        private List<TimerSchedule> mTimerSchedule;

        /// <summary>
        /// The controller type
        /// </summary>
        private ControllerType mControllerType;

        /// <summary>
        /// The start week days monthly
        /// </summary>
        private StartWeekDaysMonthly mStartWeekDaysMonthly;

        /// <summary>
        /// The is sunday selected
        /// </summary>
        private bool mIsSundaySelected;

        /// <summary>
        /// The is monday selected
        /// </summary>
        private bool mIsMondaySelected;

        /// <summary>
        /// The is tuesday selected
        /// </summary>
        private bool mIsTuesdaySelected;

        /// <summary>
        /// The is wednesday selected
        /// </summary>
        private bool mIsWednesdaySelected;

        /// <summary>
        /// The is thursday selected
        /// </summary>
        private bool mIsThursdaySelected;

        /// <summary>
        /// The is friday selected
        /// </summary>
        private bool mIsFridaySelected;

        /// <summary>
        /// The is saturday selected
        /// </summary>
        private bool mIsSaturdaySelected;

        /// <summary>
        /// The is show hide product dosage
        /// </summary>
        private bool mIsShowHideProductDosage;

        /// <summary>
        /// The Is Hero controller
        /// </summary>
        private bool mIsHeroController;

        /// <summary>
        /// The Hero daily interval timer flag
        /// </summary>
        private bool mIsHeroDailyIntervalTimer;

        /// <summary>
        /// Feed now changed flag
        /// </summary>
        private bool mIsFeedNowChanged;

        /// <summary>
        /// Feed Duration Seconds
        /// </summary>
        private int mDurationSeconds;
        #endregion


        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether this instance is sunday selected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is sunday selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsSundaySelected
        {
            get
            {
                return mIsSundaySelected;
            }
            set
            {
                mIsSundaySelected = value;
                RaisePropertyChanged("IsSundaySelected");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is monday selected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is monday selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsMondaySelected
        {
            get
            {
                return mIsMondaySelected;
            }
            set
            {
                mIsMondaySelected = value;
                RaisePropertyChanged("IsMondaySelected");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is tuesday selected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is tuesday selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsTuesdaySelected
        {
            get
            {
                return mIsTuesdaySelected;
            }
            set
            {
                mIsTuesdaySelected = value;
                RaisePropertyChanged("IsTuesdaySelected");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is wednesday selected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is wednesday selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsWednesdaySelected
        {
            get
            {
                return mIsWednesdaySelected;
            }
            set
            {
                mIsWednesdaySelected = value;
                RaisePropertyChanged("IsWednesdaySelected");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is thursday selected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is thursday selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsThursdaySelected
        {
            get
            {
                return mIsThursdaySelected;
            }
            set
            {
                mIsThursdaySelected = value;
                RaisePropertyChanged("IsThursdaySelected");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is friday selected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is friday selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsFridaySelected
        {
            get
            {
                return mIsFridaySelected;
            }
            set
            {
                mIsFridaySelected = value;
                RaisePropertyChanged("IsFridaySelected");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is saturday selected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is saturday selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsSaturdaySelected
        {
            get
            {
                return mIsSaturdaySelected;
            }
            set
            {
                mIsSaturdaySelected = value;
                RaisePropertyChanged("IsSaturdaySelected");
            }
        }

        /// <summary>
        /// Gets or sets the every nth.
        /// </summary>
        /// <value>
        /// The every nth.
        /// </value>
        public int EveryNth
        {
            get
            {
                return mEveryNth;
            }

            set
            {
                if (SetProperty(ref mEveryNth, value))
                {
                    RaisePropertyChanged("EveryNth");
                }
            }
        }

        /// <summary>
        /// Gets or sets the starting hour.
        /// </summary>
        /// <value>
        /// The starting hour.
        /// </value>
        public int StartingHour
        {
            get
            {
                return mStartingHour;
            }

            set
            {
                if (SetProperty(ref mStartingHour, value))
                {
                    this.RaisePropertyChanged("StartingHour");
                    // Setting the start time recalculates the end time for the products that
                    // derive it, so the start must be set before any end time the caller wants
                    // kept; setting the end afterwards overrides the calculated value.
                    this.CalculateSpecificControlLoopEndTime();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is enable.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is enable; otherwise, <c>false</c>.
        /// </value>
        public bool IsEnable
        {
            get
            {
                return mIsEnable;
            }

            set
            {
                mIsEnable = value;
                RaisePropertyChanged("IsEnable");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is slug visible.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is slug visible; otherwise, <c>false</c>.
        /// </value>
        public bool IsSlugVisible
        {
            get
            {
                return mIsSlugVisible;
            }

            set
            {
                mIsSlugVisible = value;
                RaisePropertyChanged("IsSlugVisible");
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether this instance is N G C controls visiblity.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is N G C controls visiblity; otherwise, <c>false</c>.
        /// </value>
        public bool IsNGCControlsVisible
        {
            get
            {
                return mIsNGCControlsVisible;
            }

            set
            {
                mIsNGCControlsVisible = value;
                RaisePropertyChanged("IsNGCControlsVisible");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is N X C controls visiblity.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is N X C controls visiblity; otherwise, <c>false</c>.
        /// </value>
        public bool IsNXCControlsVisible
        {
            get
            {
                return mIsNXCControlsVisible;
            }

            set
            {
                mIsNXCControlsVisible = value;
                RaisePropertyChanged("IsNXCControlsVisible");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is slug selected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is slug selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsSlugSelected
        {
            get
            {
                return mIsSlugSelected;
            }

            set
            {
                if (SetProperty(ref mIsSlugSelected, value))
                {
                    RaisePropertyChanged("IsSlugSelected");
                }
            }
        }

        /// <summary>
        /// Gets or sets the starting minute.
        /// </summary>
        /// <value>
        /// The starting minute.
        /// </value>
        public int StartingMinute
        {
            get
            {
                return mStartingMinute;
            }

            set
            {
                if (SetProperty(ref mStartingMinute, value))
                {
                    this.RaisePropertyChanged("StartingMinute");
                    // Same as the starting hour: every change to the start minute re-derives the
                    // end time for those products.
                    this.CalculateSpecificControlLoopEndTime();
                }
            }
        }

        /// <summary>
        /// Gets or sets the ending hour.
        /// </summary>
        /// <value>
        /// The ending hour.
        /// </value>
        public int EndingHour
        {
            get
            {
                return mEndingHour;
            }

            set
            {
                if (SetProperty(ref mEndingHour, value))
                {
                    this.RaisePropertyChanged("EndingHour");
                }
            }
        }

        /// <summary>
        /// Gets or sets the ending minute.
        /// </summary>
        /// <value>
        /// The ending minute.
        /// </value>
        public int EndingMinute
        {
            get
            {
                return mEndingMinute;
            }

            set
            {
                if (SetProperty(ref mEndingMinute, value))
                {
                    this.RaisePropertyChanged("EndingMinute");
                }
            }
        }

        /// <summary>
        /// Gets or sets the control loop setting.
        /// </summary>
        /// <value>
        /// The control loop setting.
        /// </value>
        public ControlLoopSetting ControlLoopSetting
        {
            get
            {
                return mControlLoopSetting;
            }

            set
            {
                mControlLoopSetting = value;
                this.RaisePropertyChanged("ControlLoopSetting");
            }
        }

        /// <summary>
        /// Gets or sets the day values.
        /// </summary>
        /// <value>
        /// The day values.
        /// </value>
        public Dictionary<int, string> DayValues
        {
            get
            {
                return mDayValues;
            }

            set
            {
                mDayValues = value;
                this.RaisePropertyChanged("DayValues");
            }
        }

        /// <summary>
        /// Gets or sets the feed intervals.
        /// </summary>
        /// <value>
        /// The feed intervals.
        /// </value>
        public ObservableCollection<FeedInterval> FeedIntervals
        {
            get
            {
                return mFeedIntervals;
            }

            set
            {
                mFeedIntervals = value;
                RaisePropertyChanged("FeedIntervals");
            }
        }

        /// <summary>
        /// Gets or sets the feed frequencies.
        /// </summary>
        /// <value>
        /// The feed frequencies.
        /// </value>
        public ObservableCollection<FeedFrequency> FeedFrequencies
        {
            get
            {
                return mFeedFrequencies;
            }

            set
            {
                mFeedFrequencies = value;
                RaisePropertyChanged("FeedFrequencies");
            }
        }

        /// <summary>
        /// Gets or sets the control parameters.
        /// </summary>
        /// <value>
        /// The control parameters.
        /// </value>
        public ObservableCollection<ControlParameter> ControlParameters
        {
            get
            {
                return mControlParameters;
            }

            set
            {
                mControlParameters = value;
                RaisePropertyChanged("ControlParameters");
            }
        }

        /// <summary>
        /// Gets or sets the selected type of the feed.
        /// </summary>
        /// <value>
        /// The selected type of the feed.
        /// </value>
        public FeedInterval SelectedFeedInterval
        {
            get { return mSelectedFeedInterval; }
            set
            {
                mSelectedFeedInterval = value;
                RaisePropertyChanged("SelectedFeedInterval");
            }
        }

        /// <summary>
        /// Gets or sets the type of the selected feed.
        /// </summary>
        /// <value>
        /// The type of the selected feed.
        /// </value>
        public FeedFrequency SelectedFeedFrequency
        {
            get { return mSelectedFeedFrequency; }
            set
            {
                mSelectedFeedFrequency = value;
                RaisePropertyChanged("SelectedFeedFrequency");
            }
        }

        /// <summary>
        /// Gets or sets the start week days monthly.
        /// </summary>
        /// <value>
        /// The start week days monthly.
        /// </value>
        public StartWeekDaysMonthly SelectedStartWeekDaysMonthly
        {
            get { return mStartWeekDaysMonthly; }
            set
            {
                mStartWeekDaysMonthly = value;
                RaisePropertyChanged("StartWeekDaysMonthly");
            }
        }


        /// <summary>
        /// Gets or sets the selected type of the feed.
        /// </summary>
        /// <value>
        /// The selected type of the feed.
        /// </value>
        public List<TimerSchedule> SelectedTimerSchedule
        {
            get { return mTimerSchedule; }
            set
            {
                mTimerSchedule = value;
                RaisePropertyChanged("SelectedTimerSchedule");
            }
        }

        /// <summary>
        /// Gets or sets the name of the selected type of the feed.
        /// </summary>
        /// <value>
        /// The name of the selected type of the feed.
        /// </value>
        public string SelectedFeedIntervalName
        {
            get { return mSelectedFeedIntervalName; }
            set
            {
                mSelectedFeedIntervalName = value;
                RaisePropertyChanged("SelectedFeedIntervalName");
            }
        }

        /// <summary>
        /// Gets or sets the name of the selected type of the feed.
        /// </summary>
        /// <value>
        /// The name of the selected type of the feed.
        /// </value>
        public string SelectedFeedFrequencyName
        {
            get { return mSelectedFeedFrequencyName; }
            set
            {
                mSelectedFeedFrequencyName = value;
                RaisePropertyChanged("SelectedFeedFrequencyName");
            }
        }

        /// <summary>
        /// Gets or sets the color of the button text.
        /// </summary>
        /// <value>
        /// The color of the button text.
        /// </value>
        public Color ButtonTextColor
        {
            get
            {
                return mButtonTextColor;
            }

            set
            {
                if (SetProperty(ref mButtonTextColor, value))
                {
                    RaisePropertyChanged("ButtonTextColor");
                }
            }
        }

        /// <summary>
        /// Gets or sets the color of the button background.
        /// </summary>
        /// <value>
        /// The color of the button background.
        /// </value>
        public Color ButtonBackgroundColor
        {
            get
            {
                return mButtonBackgroundColor;
            }

            set
            {
                if (SetProperty(ref mButtonBackgroundColor, value))
                {
                    RaisePropertyChanged("ButtonBackgroundColor");
                }
            }
        }

        /// <summary>
        /// Gets or sets the every.
        /// </summary>
        /// <value>
        /// The every.
        /// </value>
        public string Every
        {
            get
            {
                return mEvery;
            }

            set
            {
                mEvery = value;
                RaisePropertyChanged("Every");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this is show hide product dosage.
        /// </summary>
        /// <value>
        /// True if this is show hide product dosage; otherwise, false.
        /// </value>
        public bool IsShowHideProductDosage
        {
            get
            {
                return mIsShowHideProductDosage;
            }

            set
            {
                mIsShowHideProductDosage = value;
                RaisePropertyChanged("IsShowHideProductDosage");
            }
        }

        /// <summary>
        /// Returns is hero controller.
        /// </summary>
        /// <value>
        /// True if this is a hero controller; otherwise, false.
        /// </value>
        public bool IsHeroController
        {
            get
            {
                return mIsHeroController;
            }

            set
            {
                mIsHeroController = value;
                RaisePropertyChanged("IsHeroController");
            }
        }

        /// <summary>
        /// Hero Daily Interval Timer Check
        /// </summary>
        public bool IsHeroDailyIntervalTimer
        {
            get
            {
                return mIsHeroDailyIntervalTimer;
            }

            set
            {
                mIsHeroDailyIntervalTimer = value;
                RaisePropertyChanged("IsHeroDailyIntervalTimer");
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether this is Feed Now Option Selected
        /// </summary>
        /// <value>
        /// True if Feed Now Option Selected; otherwise, false.
        /// </value>
        public bool IsFeedNowChanged
        {
            get
            {
                return mIsFeedNowChanged;
            }
            set
            {
                mIsFeedNowChanged = value;
                RaisePropertyChanged("IsFeedNowChanged");

            }
        }


        /// <summary>
        /// Gets or sets the time the control loop would be on for. For UB3 controls this is in seconds.
        /// Default value is 0 seconds.
        /// </summary>
        public int DurationSeconds
        {
            get { return mDurationSeconds; }
            set
            {
                if (SetProperty(ref mDurationSeconds, value))
                {
                    this.RaisePropertyChanged("DurationSeconds");
                }
            }
        }

        #endregion

        #region DelegateCommand - To handle button actions

        /// <summary>
        /// Gets the populate selected schedule command.
        /// </summary>
        /// <value>
        /// The populate selected schedule command.
        /// </value>
        public DelegateCommand PopulateSelectedScheduleCommand { get; }

        /// <summary>
        /// Gets the populate NGC schedule occurence command.
        /// </summary>
        /// <value>
        /// The populate NGC schedule occurence command.
        /// </value>
        public DelegateCommand PopulateNGCScheduleCommand { get; }


        /// <summary>
        /// Gets the populate Cassady Small cooling Daily interval timer schedule occurence command.
        /// </summary>
        /// <value>
        /// The populate Cassady Small cooling daily interval timer schedule occurence command.
        /// </value>
        public DelegateCommand PopulateCassadySmallCoolingScheduleCommand { get; }

        /// <summary>
        /// Gets the add schedule command.
        /// </summary>
        /// <value>
        /// The add schedule command.
        /// </value>
        public DelegateCommand AddScheduleCommand { get; }

        /// <summary>
        /// Gets the get feed frequency command.
        /// </summary>
        /// <value>
        /// The get feed frequency command.
        /// </value>
        public DelegateCommand GetFeedFrequencyCommand { get; }

        /// <summary>
        /// Gets the get feed interval command.
        /// </summary>
        /// <value>
        /// The get feed interval command.
        /// </value>
        public DelegateCommand GetFeedIntervalCommand { get; }

        /// <summary>
        /// Gets the show feed frequency picker command.
        /// </summary>
        /// <value>
        /// The show feed frequency picker command.
        /// </value>
        public DelegateCommand<object> ShowFeedFrequencyPickerCommand { get; }

        /// <summary>
        /// Gets the show feed interval picker command.
        /// </summary>
        /// <value>
        /// The show feed interval picker command.
        /// </value>
        public DelegateCommand<object> ShowFeedIntervalPickerCommand { get; }

        /// <summary>
        /// Gets the feed frequency selected command.
        /// </summary>
        /// <value>
        /// The feed frequency selected command.
        /// </value>
        public DelegateCommand<object> FeedFrequencySelectedCommand { get; }

        /// <summary>
        /// Gets the slug selected command.
        /// </summary>
        /// <value>
        /// The slug selected command.
        /// </value>
        public DelegateCommand<object> SlugSelectedCommand { get; }


        /// <summary>
        /// Gets the schedule click command.
        /// </summary>
        /// <value>
        /// The schedule click command.
        /// </value>
        public Command<object> ScheduleClickCommand { get; }

        /// <summary>
        /// Gets the monthly schedule selected command.
        /// </summary>
        /// <value>
        /// The monthly schedule selected command.
        /// </value>
        public DelegateCommand<object> MonthlyScheduleSelectedCommand { get; }

        /// <summary>
        /// Gets the weekly schedule selected command.
        /// </summary>
        /// <value>
        /// The weekly schedule selected command.
        /// </value>
        public DelegateCommand<object> WeeklyScheduleSelectedCommand { get; }

        /// <summary>
        /// Gets the day button clicked command.
        /// </summary>
        /// <value>
        /// The day button clicked command.
        /// </value>
        public DelegateCommand<object> DayButtonclickCommand { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="AddScheduleOccurencePageViewModel" /> class.
        /// </summary>
        /// <param name="navigationService">The navigation service.</param>
        /// <param name="controllerViewModel">The controller view model.</param>
        /// <param name="alarmsViewModel">The alarms view model.</param>
        /// <param name="facilitiesViewModel">The facilities view model.</param>
        /// <param name="userProfileViewModel">The user profile view model.</param>
        /// <param name="customNavigationHelper">The custom navigation helper</param>
        /// <param name="configurationViewModel">The configuration view model.</param>
		public AddScheduleOccurencePageViewModel(INavigationService navigationService, IControllersViewModel controllerViewModel, IAlarmsViewModel alarmsViewModel, IFacilitiesViewModel facilitiesViewModel, IUserProfileViewModel userProfileViewModel, ICustomNavigationHelper customNavigationHelper, IConfigurationViewModel configurationViewModel)
    : base(navigationService, customNavigationHelper, "Manual Control Screen")
        {
            Title = "Add Schedule Occurence";
            this.mConfigurationViewModel = configurationViewModel;

            PopulateSelectedScheduleCommand = new DelegateCommand(PopulateSelectedScheduleOccurence);
            ShowFeedIntervalPickerCommand = new DelegateCommand<object>(ShowFeedIntervalPicker);
            ShowFeedFrequencyPickerCommand = new DelegateCommand<object>(ShowFeedFrequencyPicker);

            GetFeedFrequencyCommand = new DelegateCommand(() =>
            {
                PopulateFeedFrequencies();
            });

            GetFeedIntervalCommand = new DelegateCommand(() =>
            {
                PopulateFeedIntervals();
            });

            AddScheduleCommand = new DelegateCommand(() =>
            {
                AddScheduleDetails();
            });

            SlugSelectedCommand = new DelegateCommand<object>(OnSlugTimerSelected);
            ScheduleClickCommand = new Command<object>(ScheduleClick);
            MonthlyScheduleSelectedCommand = new DelegateCommand<object>(OnScheduleSelected);
            WeeklyScheduleSelectedCommand = new DelegateCommand<object>(OnWeeklyScheduleSelected);
            DayButtonclickCommand = new DelegateCommand<object>(OnDaySelected);
            PopulateNGCScheduleCommand = new DelegateCommand(PopulateNGCScheduleOccurence);
            PopulateCassadySmallCoolingScheduleCommand = new DelegateCommand(PopulateCassadySmallCoolingScheduleOccurence);
            this.IsShowHideProductDosage = false;
        }

        /// <summary>
        /// Called when [slug timer selected].
        /// </summary>
        /// <param name="obj">The object.</param>
        private void OnSlugTimerSelected(Object obj)
        {
            // The command parameter must be a Binding whose Source is the radio group, or the
            // casts throw.
            var result = ((Binding)obj).Source;

            // Index 0 is a regular feed; any other index is a slug.
            if (((RadioButtonGroupView)result).SelectedIndex == 0)
            {
                IsSlugSelected = false;
            }
            else
            {
                IsSlugSelected = true;
            }

            PopulateSelectedScheduleOccurence();
        }

        /// <summary>
        /// Schedules the click.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void ScheduleClick(object parameter)
        {
            if (parameter != null)
            {
                // Resets every day button in the grid to the unselected colours and then clears
                // the selection, so the UI and DayValues stay in step.
                IEnumerable<RadButton> buttons = ((Grid)parameter).Children.OfType<RadButton>();

                foreach (RadButton c in buttons)
                {
                    c.TextColor = ((Color)PrismApplicationBase.Current.Resources["Grey2"]);
                    c.BackgroundColor = ((Color)PrismApplicationBase.Current.Resources["White"]);
                }
            }

            DayValues = new Dictionary<int, string>();
        }

        /// <summary>
        /// Called when [schedule selected].
        /// </summary>
        /// <param name="obj">The object.</param>
        private void OnScheduleSelected(Object obj)
        {
            Binding binding = (Binding)obj;
            // The selected radio index is 0-based, so the first option means every 1st.
            EveryNth = ((RadioButtonGroupView)binding.Source).SelectedIndex + 1;
        }

        /// <summary>
        /// Called when [weekly schedule selected].
        /// </summary>
        /// <param name="obj">The object.</param>
        private void OnWeeklyScheduleSelected(Object obj)
        {
            Binding binding = (Binding)obj;

            if (((RadioButtonGroupView)binding.Source).SelectedIndex == 0)
            {
                Every = AppResources.txtDay;
                EveryNth = 1;
                SelectedStartWeekDaysMonthly = null;
            }

            else if (((RadioButtonGroupView)binding.Source).SelectedIndex == 1)
            {
                Every = AppResources.txtWeekly;
                EveryNth = 1;
                SelectedStartWeekDaysMonthly = null;
            }

            else if (((RadioButtonGroupView)binding.Source).SelectedIndex == 2)
            {
                Every = AppResources.txtMonthly;
                EveryNth = 1;
                SelectedStartWeekDaysMonthly = new StartWeekDaysMonthly(0, TimerSchedule.RecurrenceDay.None.ToString());
            }

            // The times are reset after a repeat change. Setting the start to 0 can trigger a
            // calculated end time, and the end fields are then reset to 0 after it.
            StartingHour = 0;
            StartingMinute = 0;
            EndingHour = 0;
            EndingMinute = 0;
        }

        /// <summary>
        /// Called when [day selected].
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void OnDaySelected(object parameter)
        {
            if (parameter != null)
            {
                RadButton btnDays = ((RadButton)parameter);

                if (DayValues != null)
                {
                    // The button's AutomationId must hold the day's integer, which is both the key
                    // in DayValues and the RecurrenceDay value; a non-numeric id throws. Tapping a
                    // selected day removes it.
                    if (!DayValues.ContainsKey(Convert.ToInt32(btnDays.AutomationId)))
                    {
                        // Unless the controller is Hero, monthly allows only one day, so a second
                        // tap is refused. Every is compared to the enum name here but to the
                        // localized text elsewhere; these only match when the text equals
                        // "Monthly".
                        if (Every.Equals(TimerSchedule.RecurrenceFrequency.Monthly.ToString()) && !IsHeroController)
                        {
                            if (DayValues != null && DayValues.Any())
                            {
                                ShowToastMessage(AppResources.txtMonthlyAlert);
                                return;
                            }
                        }

                        DayValues.Add(Convert.ToInt32(btnDays.AutomationId), ((TimerSchedule.RecurrenceDay)Convert.ToInt32(btnDays.AutomationId)).ToString());

                        btnDays.TextColor = ((Color)PrismApplicationBase.Current.Resources["White"]);
                        btnDays.BackgroundColor = ((Color)PrismApplicationBase.Current.Resources["BlueDark"]);

                        if (Every.Equals(TimerSchedule.RecurrenceFrequency.Monthly.ToString()))
                        {
                            if (DayValues != null && DayValues.Any())
                            {
                                // The monthly start uses the EveryNth at the time of the tap, so
                                // the week must be chosen before the day for it to be used.
                                SelectedStartWeekDaysMonthly = new StartWeekDaysMonthly(EveryNth, ((TimerSchedule.RecurrenceDay)Convert.ToInt32(btnDays.AutomationId)).ToString());
                            }
                        }

                        else
                        {
                            SelectedStartWeekDaysMonthly = null;
                        }
                    }
                    else
                    {
                        DayValues.Remove(Convert.ToInt32(btnDays.AutomationId));
                        btnDays.TextColor = ((Color)PrismApplicationBase.Current.Resources["Grey2"]);
                        btnDays.BackgroundColor = ((Color)PrismApplicationBase.Current.Resources["White"]);

                        SelectedStartWeekDaysMonthly = null;
                    }
                }
            }
        }

        /// <summary>
        /// Populates the feed intervals.
        /// </summary>
        private void PopulateFeedIntervals()
        {
            FeedIntervals = new ObservableCollection<FeedInterval>();

            FeedIntervals.Add(new FeedInterval(0, AppResources.txtEvery));
            FeedIntervals.Add(new FeedInterval(1, AppResources.txtEvery2nd));
            FeedIntervals.Add(new FeedInterval(2, AppResources.txtEvery3rd));
            FeedIntervals.Add(new FeedInterval(3, AppResources.txtEvery4th));

            if (FeedIntervals.Any())
            {
                SelectedFeedInterval = FeedIntervals.FirstOrDefault();

                if (SelectedFeedInterval != null)
                {
                    this.SelectedFeedIntervalName = SelectedFeedInterval.TimerTypeName;
                }
            }
        }

        /// <summary>
        /// Populates the feed frequencies.
        /// </summary>
        private void PopulateFeedFrequencies()
        {
            FeedFrequencies = new ObservableCollection<FeedFrequency>();

            foreach (FeedFrequencyValues item in Enum.GetValues(typeof(FeedFrequencyValues)))
            {
                FeedFrequencies.Add(new FeedFrequency((int)item, item.ToString()));
            }

            // Fixed day groups follow the enum values, with ids 8 to 12; they assume the enum does
            // not use these numbers.
            FeedFrequencies.Add(new FeedFrequency(8, "Tues/Thur"));
            FeedFrequencies.Add(new FeedFrequency(9, "M/W/F"));
            FeedFrequencies.Add(new FeedFrequency(10, "M/T/W/T/F"));
            FeedFrequencies.Add(new FeedFrequency(11, "Mon/Thurs"));
            FeedFrequencies.Add(new FeedFrequency(12, "Tues/Fri"));

            if (FeedFrequencies.Any())
            {
                SelectedFeedFrequency = FeedFrequencies.FirstOrDefault();

                if (SelectedFeedFrequency != null)
                {
                    SelectedFeedFrequencyName = SelectedFeedFrequency.FeedFrequencyName;
                }
            }
        }

        /// <summary>
        /// Shows the type of the feed.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void ShowFeedIntervalPicker(object obj)
        {
            if (obj != null)
            {
                Picker picker = (Picker)obj;
                picker.Focus();

                // A handler is attached every time the picker is shown and never removed, so after
                // several openings one change runs the handler several times.
                picker.SelectedIndexChanged += TimerSchedulePicker_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Shows the feed frequency.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void ShowFeedFrequencyPicker(object obj)
        {
            if (obj != null)
            {
                Picker picker = (Picker)obj;
                picker.Focus();

                picker.SelectedIndexChanged += FeedFrequencyPicker_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Feeds the type picker selected index changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void FeedFrequencyPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            Picker picker = (Picker)sender;

            if (picker != null)
            {
                if (picker.SelectedIndex >= 0)
                {
                    SelectedFeedFrequency = (FeedFrequency)picker.SelectedItem;
                    SelectedFeedFrequencyName = SelectedFeedFrequency.FeedFrequencyName;
                }
            }
        }

        /// <summary>
        /// Timers the schedule picker selected index changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void TimerSchedulePicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            Picker picker = (Picker)sender;

            if (picker != null)
            {
                if (picker.SelectedIndex >= 0)
                {
                    SelectedFeedInterval = (FeedInterval)picker.SelectedItem;
                    this.SelectedFeedIntervalName = SelectedFeedInterval.TimerTypeName;
                }
            }
        }

        /// <summary>
        /// Adds the schedule details.
        /// </summary>
        private async void AddScheduleDetails()
        {
            // This flag is set to true on every navigation to the page and cleared only for a
            // daily interval timer loop, which instead goes straight to updating the first
            // schedule.
            if (this.IsHeroDailyIntervalTimer)
            {
                // For UB3UL regular feeds, a start of 0:00 is refused and the start must come
                // strictly before the end on the same day, so a schedule cannot cross midnight.
                // All other cases only need a non-zero start hour, plus a non-zero end hour for
                // regular feeds.
                if (ControlLoopSetting != null && ControlLoopSetting.TimerSchedules != null && !IsSlugSelected && mControllerType == ControllerType.UB3UL)
                {
                    if (StartingHour == 0 && StartingMinute == 0)
                    {
                        ShowToastMessage(AppResources.txtTimerStartTimeAlert);
                        return;
                    }
                    else if (new TimeSpan(StartingHour, StartingMinute, 0) >= new TimeSpan(EndingHour, EndingMinute, 0))
                    {
                        ShowToastMessage(AppResources.txtTimerStartAndEndHourAlert);
                        return;
                    }
                }
                else
                {
                    if (StartingHour == 0)
                    {
                        ShowToastMessage(AppResources.txtTimerStartHourAlert);
                        return;
                    }
                    else if (!IsSlugSelected && EndingHour == 0)
                    {
                        ShowToastMessage(AppResources.txtTimerEndHourAlert);
                        return;
                    }
                }

                // NGC needs at least one selected day. A null day map skips this check.
                if (mControllerType == ControllerType.Ngc && DayValues != null && DayValues.Count == 0)
                {
                    ShowToastMessage(AppResources.txtDaysAlert);
                    return;
                }

                if (mControllerType == ControllerType.UB3UL)
                {
                    // UB3UL needs days only for weekly or monthly repeats; daily repeats run
                    // without them.
                    if (Every == AppResources.txtWeekly || Every == AppResources.txtMonthly)
                    {
                        if (DayValues != null && DayValues.Count == 0)
                        {
                            ShowToastMessage(AppResources.txtDaysAlert);
                            return;
                        }
                    }
                }

                if (ControlLoopSetting != null)
                {
                    // When no schedule list exists yet, it is created here, and the new list is
                    // what the checks below look at.
                    if (ControlLoopSetting.TimerSchedules == null)
                    {
                        ControlLoopSetting.TimerSchedules = new List<TimerSchedule>();

                        if (mControllerType == ControllerType.Ngc)
                        {
                            AddNGCSlugSchedule();
                        }
                        else
                        {
                            TimerSchedule timerSchedule = new TimerSchedule();
                            timerSchedule.FeedFrequency = SelectedFeedFrequencyName;
                            timerSchedule.FeedInterval = SelectedFeedIntervalName;

                            List<Models.Schedule> listSchedule = new List<Models.Schedule>();
                            listSchedule.Add(new Models.Schedule(StartingHour, StartingMinute, EndingHour, EndingMinute));
                            timerSchedule.ListSchedule = listSchedule;

                            if (IsSlugSelected)
                            {
                                timerSchedule.IsSlugSchedule = true;
                                if (mControllerType == ControllerType.CM)
                                {
                                    if (ControlLoopSetting.TimerSchedules != null)
                                    {
                                        // For CM, a slug schedule is added only if the list
                                        // already holds a slug schedule with no time slots. The
                                        // list was just created empty, so this branch always shows
                                        // the alert.
                                        if (ControlLoopSetting.TimerSchedules.Any(c => c.IsSlugSchedule == true && c.ListSchedule.Count == 0))
                                        {
                                            ControlLoopSetting.TimerSchedules.Add(timerSchedule);
                                        }
                                        else
                                        {
                                            ShowToastMessage(AppResources.txtSlugScheduleAlert);
                                        }
                                    }
                                }
                                else
                                {
                                    ControlLoopSetting.TimerSchedules.Add(timerSchedule);
                                }
                            }

                            else
                            {
                                timerSchedule.IsSlugSchedule = false;
                                ControlLoopSetting.TimerSchedules.Add(timerSchedule);
                            }
                        }


                    }
                    else if (IsSlugSelected)
                    {
                        if (mControllerType == ControllerType.CM)
                        {
                            if (ControlLoopSetting.TimerSchedules != null)
                            {
                                // For CM, slot times are added only if a slug schedule with an
                                // empty slot list already exists.
                                if (ControlLoopSetting.TimerSchedules.Any(c => c.IsSlugSchedule == true && c.ListSchedule.Count == 0))
                                {
                                    AddSlugSchedule();
                                }
                                else
                                {
                                    ShowToastMessage(AppResources.txtSlugScheduleAlert);
                                }
                            }
                        }
                        else if (mControllerType == ControllerType.Ngc)
                        {
                            AddNGCSlugSchedule();
                        }
                        else
                        {
                            AddSlugSchedule();
                        }
                    }
                    else
                    {
                        if (mControllerType == ControllerType.Ngc)
                        {
                            AddNGCSlugSchedule();
                        }
                        else if (mControllerType == ControllerType.UB3UL)
                        {
                            UpdateCassadySmallCoolingSchedule();
                        }
                        else
                        {
                            (from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == false select c).Select(c =>
                             {
                                 c.FeedFrequency = SelectedFeedFrequencyName;
                                 return c;
                             }).ToList<TimerSchedule>();


                            (from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == false select c).Select(c =>
                              {
                                  c.FeedInterval = SelectedFeedIntervalName;
                                  return c;
                              }).ToList<TimerSchedule>();

                            // Only the first regular schedule gets the new time slot; this throws
                            // when the list holds no regular schedule.
                            if ((from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == false select c).ToList<TimerSchedule>()[0].ListSchedule != null)
                            {
                                (from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == false select c).ToList<TimerSchedule>()[0].ListSchedule.Add(new Models.Schedule(StartingHour, StartingMinute, EndingHour, EndingMinute));
                            }
                            else
                            {
                                List<Models.Schedule> listSchedule = new List<Models.Schedule>();
                                listSchedule.Add(new Models.Schedule(StartingHour, StartingMinute, EndingHour, EndingMinute));

                                (from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == false select c).ToList<TimerSchedule>()[0].ListSchedule = listSchedule;
                            }
                        }
                    }
                }
            }

            else
            {
                UpdateCassadySmallCoolingSchedule();
            }

            // The page navigates back after every path that does not return early, including the
            // CM case that only shows the alert.
            await NavigateBackAsync();
        }

        /// <summary>
        /// Adds the NGC slug schedule.
        /// </summary>
        private void AddNGCSlugSchedule()
        {
            TimerSchedule timerSchedule = new TimerSchedule();
            timerSchedule.ScheduleId = 0;
            timerSchedule.EveryNth = EveryNth;
            timerSchedule.Every = Every;
            timerSchedule.StartHour = StartingHour;
            timerSchedule.StartMinute = StartingMinute;
            timerSchedule.EndHour = EndingHour;
            timerSchedule.EndMinute = EndingMinute;

            timerSchedule.ListSchedule = new List<Models.Schedule>();

            if (DayValues != null)
            {
                // Only the day names are stored; the numeric keys used by the day buttons are
                // dropped.
                timerSchedule.DayValues = DayValues.Values.ToList<string>();
            }

            if (SelectedStartWeekDaysMonthly != null)
            {
                timerSchedule.StartWeekDaysMonthly = SelectedStartWeekDaysMonthly;
            }

            if (IsSlugSelected)
                timerSchedule.IsSlugSchedule = true;
            else
                timerSchedule.IsSlugSchedule = false;

            ControlLoopSetting.TimerSchedules.Add(timerSchedule);
        }

        /// <summary>
        /// Adds the slug schedule.
        /// </summary>
        private void AddSlugSchedule()
        {
            if (ControlLoopSetting != null && ControlLoopSetting.TimerSchedules != null)
            {
                if (mControllerType == ControllerType.Ngc)
                {
                    (from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == true select c).Select(c =>
                   {
                       c.EveryNth = EveryNth;
                       return c;
                   }).ToList<TimerSchedule>();

                    (from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == true select c).Select(c =>
                    {
                        c.Every = Every;
                        return c;
                    }).ToList<TimerSchedule>();

                    (from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == true select c).Select(c =>
                    {
                        c.StartHour = StartingHour;
                        return c;
                    }).ToList<TimerSchedule>();

                    (from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == true select c).Select(c =>
                    {
                        c.StartMinute = StartingMinute;
                        return c;
                    }).ToList<TimerSchedule>();

                    (from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == true select c).Select(c =>
                    {
                        c.EndHour = EndingHour;
                        return c;
                    }).ToList<TimerSchedule>();

                    (from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == true select c).Select(c =>
                    {
                        c.EndMinute = EndingMinute;
                        return c;
                    }).ToList<TimerSchedule>();

                    // Both branches end by assigning a copy of the selected day names; the empty
                    // list in the else branch is replaced right away. A null DayValues throws
                    // here.
                    if ((from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == true select c).ToList<TimerSchedule>()[0].DayValues != null)
                    {
                        (from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == true select c).ToList<TimerSchedule>()[0].DayValues = DayValues.Values.ToList<string>();
                    }
                    else
                    {
                        (from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == true select c).ToList<TimerSchedule>()[0].DayValues = new List<string>();
                        (from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == true select c).ToList<TimerSchedule>()[0].DayValues = DayValues.Values.ToList<string>();
                    }

                    if (SelectedStartWeekDaysMonthly != null)
                    {
                        (from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == true select c).Select(c =>
                        {
                            c.StartWeekDaysMonthly = SelectedStartWeekDaysMonthly;
                            return c;
                        }).ToList<TimerSchedule>();
                    }
                }

                else
                {
                    (from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == true select c).Select(c =>
                    {
                        c.FeedFrequency = SelectedFeedFrequencyName;
                        return c;
                    }).ToList<TimerSchedule>();


                    (from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == true select c).Select(c =>
                    {
                        c.FeedInterval = SelectedFeedIntervalName;
                        return c;
                    }).ToList<TimerSchedule>();


                    // An existing slot list grows by one slot, and a null list is replaced by a
                    // new list with this slot, so earlier slots are kept.
                    if ((from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == true select c).ToList<TimerSchedule>()[0].ListSchedule != null)
                    {
                        (from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == true select c).ToList<TimerSchedule>()[0].ListSchedule.Add(new Models.Schedule(StartingHour, StartingMinute, EndingHour, EndingMinute));
                        return;
                    }
                    else
                    {
                        List<Models.Schedule> listSchedule = new List<Models.Schedule>();
                        listSchedule.Add(new Models.Schedule(StartingHour, StartingMinute, EndingHour, EndingMinute));

                        (from c in ControlLoopSetting.TimerSchedules where c.IsSlugSchedule == true select c).ToList<TimerSchedule>()[0].ListSchedule = listSchedule;
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// Updates the cassady small cooling schedule.
        /// </summary>
        private void UpdateCassadySmallCoolingSchedule()
        {
            // For Dailytimer Schedule
            if (this.IsHeroDailyIntervalTimer)
            {
                if (ControlLoopSetting != null && ControlLoopSetting.TimerSchedules != null)
                {
                    // Day
                    if (Every == AppResources.txtDay)
                    {
                        ControlLoopSetting.TimerSchedules[0].Every = "day";
                        ControlLoopSetting.TimerSchedules[0].StartWeekDaysMonthly = null;
                        ControlLoopSetting.TimerSchedules[0].DayValues = null;
                        ControlLoopSetting.TimerSchedules[0].EveryNth = 1;
                    }
                    else if (Every == AppResources.txtWeekly)
                    {
                        // Day names are stored in lower case and cut to three letters, for example
                        // "Monday" becomes "mon", the same form SelectDays reads back. Each name
                        // must have at least three characters, or Substring throws.
                        ControlLoopSetting.TimerSchedules[0].DayValues = DayValues.Values.Select(x => x.Substring(0, 3).ToLower()).ToList();
                        ControlLoopSetting.TimerSchedules[0].EveryNth = this.EveryNth;
                        ControlLoopSetting.TimerSchedules[0].Every = "week";
                        ControlLoopSetting.TimerSchedules[0].StartWeekDaysMonthly = null;
                    }
                    else if (Every == AppResources.txtMonthly)
                    {
                        if (ControlLoopSetting.TimerSchedules[0].StartWeekDaysMonthly == null)
                        {
                            // In monthly mode the week days and the nth value go into
                            // StartWeekDaysMonthly, and the schedule's own EveryNth is held at 1.
                            ControlLoopSetting.TimerSchedules[0].StartWeekDaysMonthly = new StartWeekDaysMonthly();
                        }

                        ControlLoopSetting.TimerSchedules[0].StartWeekDaysMonthly.WeekDays = DayValues.Values.Select(x => x.Substring(0, 3).ToLower()).ToList();
                        ControlLoopSetting.TimerSchedules[0].StartWeekDaysMonthly.EveryNth = this.EveryNth;
                        ControlLoopSetting.TimerSchedules[0].Every = "month";
                        ControlLoopSetting.TimerSchedules[0].DayValues = null;
                        ControlLoopSetting.TimerSchedules[0].EveryNth = 1;
                    }
                }
            }
            // For Feed Now timer Schedule
            else
            {
                // The feed now timer repeats every EveryNth minutes, with no days.
                ControlLoopSetting.TimerSchedules[0].EveryNth = this.EveryNth;
                ControlLoopSetting.TimerSchedules[0].Every = "minute";
                ControlLoopSetting.TimerSchedules[0].StartWeekDaysMonthly = null;
                ControlLoopSetting.TimerSchedules[0].DayValues = null;
            }
            ControlLoopSetting.TimerSchedules[0].StartHour = StartingHour;
            ControlLoopSetting.TimerSchedules[0].EndHour = EndingHour;
            ControlLoopSetting.TimerSchedules[0].StartMinute = StartingMinute;
            ControlLoopSetting.TimerSchedules[0].EndMinute = EndingMinute;
            ControlLoopSetting.TimerSchedules[0].DurationSeconds = this.DurationSeconds;
        }


        /// <summary>
        /// Populates the NGC schedule occurence.
        /// </summary>
        private void PopulateNGCScheduleOccurence()
        {
            ButtonTextColor = ((Color)PrismApplicationBase.Current.Resources["Grey2"]);
            ButtonBackgroundColor = ((Color)PrismApplicationBase.Current.Resources["White"]);
            this.IsShowHideProductDosage = false;
            if (ControlLoopSetting != null && ControlLoopSetting.TimerSchedules != null)
            {
                // The slug option is shown only when the parameter at position 21 is visible, so
                // the parameter list must have at least 22 entries.
                if (ControlLoopSetting.Parameters[21].IsVisible)
                {
                    IsSlugVisible = true;
                }

                else
                {
                    IsSlugVisible = false;
                }

                DayValues = new Dictionary<int, string>();
                Every = AppResources.txtWeekly;
                EveryNth = 1;

                if (IsSlugSelected)
                {
                    IsEnable = false;
                }

                else
                {
                    IsEnable = true;
                }
            }

            // A ProductDetail is required here; this throws when no control loop was passed in.
            // For the two products with derived end times, time editing is turned off, which
            // overrides the slug setting above.
            if (mSelectedControlLoop.ProductDetail.ProductName == "73650S" || mSelectedControlLoop.ProductDetail.ProductName == "7639s")
            {
                this.CalculateSpecificControlLoopEndTime();
                IsEnable = false;
            }

            else
            {
                IsEnable = true;
            }
        }

        /// <summary>
        /// Populates the cassady small cooling schedule occurence.
        /// </summary>
        private void PopulateCassadySmallCoolingScheduleOccurence()
        {
            ButtonTextColor = ((Color)PrismApplicationBase.Current.Resources["Grey2"]);
            ButtonBackgroundColor = ((Color)PrismApplicationBase.Current.Resources["White"]);
            this.IsShowHideProductDosage = false;
            if (ControlLoopSetting != null && ControlLoopSetting.TimerSchedules != null)
            {
                // A daily interval timer loop only loads its times, nth value and duration, and it
                // clears the daily flag so saving takes the feed now path.
                if (ControlLoopSetting.ControlLoopType.ControlMethodName == "DailyIntervalTimer" && ControlLoopSetting.TimerSchedules.Any())
                {
                    IsNGCControlsVisible = false;
                    this.EveryNth = ControlLoopSetting.TimerSchedules[0].EveryNth;
                    this.IsHeroDailyIntervalTimer = false;
                    IsEnable = true;
                    SelectedTimerSchedule = ControlLoopSetting.TimerSchedules.ToList();

                    if (SelectedTimerSchedule != null && SelectedTimerSchedule.Any())
                    {
                        StartingHour = SelectedTimerSchedule[0].StartHour;
                        EndingHour = SelectedTimerSchedule[0].EndHour;
                        StartingMinute = SelectedTimerSchedule[0].StartMinute;
                        EndingMinute = SelectedTimerSchedule[0].EndMinute;
                        DurationSeconds = SelectedTimerSchedule[0].DurationSeconds;
                    }
                }
                else
                {
                    this.IsSlugVisible = false;
                    DayValues = new Dictionary<int, string>();
                    Every = AppResources.txtDay;
                    this.EveryNth = 1;
                    IsEnable = true;
                    SelectedTimerSchedule = ControlLoopSetting.TimerSchedules.ToList();

                    if (SelectedTimerSchedule != null && SelectedTimerSchedule.Any())
                    {
                        if (SelectedTimerSchedule[0].Every != null)
                        {
                            // A stored repeat type is matched either to the localized text or to
                            // an English part of it, so both "week" and the text of
                            // AppResources.txtWeekly map to weekly. An unknown value keeps daily.
                            if (AppResources.txtDay.ToLower() == SelectedTimerSchedule[0].Every.ToLower() || SelectedTimerSchedule[0].Every.Contains("day"))
                            {
                                Every = AppResources.txtDay;
                            }

                            else if (AppResources.txtWeekly.ToLower() == SelectedTimerSchedule[0].Every.ToLower() || SelectedTimerSchedule[0].Every.Contains("week"))
                            {
                                Every = AppResources.txtWeekly;
                            }
                            else if (AppResources.txtMonthly.ToLower() == SelectedTimerSchedule[0].Every.ToLower() || SelectedTimerSchedule[0].Every.Contains("month"))
                            {
                                Every = AppResources.txtMonthly;
                            }
                        }

                        if (Every == AppResources.txtWeekly)
                        {
                            EveryNth = SelectedTimerSchedule[0].EveryNth;
                            // DayValues is rebuilt from the stored names. A stored day that
                            // SelectDays does not recognise gets the key 0, and a second such day
                            // throws on a duplicate key; a null DayValues list throws here.
                            foreach (string day in SelectedTimerSchedule[0].DayValues)
                            {
                                int value = SelectDays(day.ToLower().Substring(0, 3));
                                DayValues.Add(value, day);
                            }
                        }

                        else if (Every == AppResources.txtMonthly)
                        {
                            // In monthly mode, EveryNth comes from StartWeekDaysMonthly, which
                            // must be present.
                            EveryNth = SelectedTimerSchedule[0].StartWeekDaysMonthly.EveryNth;
                            foreach (string day in SelectedTimerSchedule[0].StartWeekDaysMonthly.WeekDays)
                            {
                                int value = SelectDays(day.ToLower().Substring(0, 3));
                                DayValues.Add(value, day);
                            }
                        }

                        StartingHour = SelectedTimerSchedule[0].StartHour;
                        EndingHour = SelectedTimerSchedule[0].EndHour;
                        StartingMinute = SelectedTimerSchedule[0].StartMinute;
                        EndingMinute = SelectedTimerSchedule[0].EndMinute;
                    }
                }
            }
        }

        /// <summary>
        /// Selects the days.
        /// </summary>
        /// <param name="DayValues">The day values.</param>
        /// <returns>Int value of selected Days</returns>
        private int SelectDays(string DayValues)
        {
            int value = 0;
            switch (DayValues.ToLower())
            {
                case "sun":
                    IsSundaySelected = true;
                    value = 1;
                    break;

                case "mon":
                    IsMondaySelected = true;
                    value = 2;
                    break;

                case "tue":
                    IsTuesdaySelected = true;
                    value = 4;
                    break;

                case "wed":
                    IsWednesdaySelected = true;
                    value = 8;
                    break;

                case "thu":
                    IsThursdaySelected = true;
                    value = 16;
                    break;

                case "fri":
                    IsFridaySelected = true;
                    value = 32;
                    break;

                case "sat":
                    IsSaturdaySelected = true;
                    value = 64;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Calculates the specific control loop end time.
        /// </summary>
        public void CalculateSpecificControlLoopEndTime()
        {
            // Both product checks compare exact, case-sensitive names, so "7639s" and "73650S"
            // must match the product name as stored, including case.
            if (mSelectedControlLoop?.ProductDetail?.ProductName == "7639s")
            {
                // For this product the end time is always start plus a fixed 3 minutes. Example:
                // 10:58 becomes 11:01. A start at 23:58 wraps to 0:01 because TimeSpan.Hours drops
                // the day.
                TimeSpan endTime = TimeSpan.FromHours(Convert.ToInt16(this.StartingHour)) + TimeSpan.FromMinutes(Convert.ToInt16(this.StartingMinute)) + TimeSpan.FromMinutes(Convert.ToInt16(3));
                this.EndingHour = endTime.Hours;
                this.EndingMinute = endTime.Minutes;
            }

            if (mSelectedControlLoop?.ProductDetail?.ProductName == "73650S")
            {
                this.IsShowHideProductDosage = true;

                // A missing parameter leaves its value null, and any null or empty value skips the
                // end time calculation, so the ending time is left as it was.
                string systemVolume = ControlLoopSetting.Parameters.FirstOrDefault(i => i.ParameterName == "SystemVolume")?.ParameterValue;
                string productDousage = ControlLoopSetting.Parameters.FirstOrDefault(i => i.ParameterName == "ProductDosage")?.ParameterValue;
                string pumpRate = ControlLoopSetting.Parameters.FirstOrDefault(i => i.ParameterName == "PumpRate")?.ParameterValue;
                string productConcentration = ControlLoopSetting.Parameters.FirstOrDefault(i => i.ParameterName == "ProductConcentration")?.ParameterValue;

                if (!string.IsNullOrEmpty(systemVolume) && !string.IsNullOrEmpty(productDousage) && !string.IsNullOrEmpty(pumpRate) && !string.IsNullOrEmpty(productConcentration))
                {
                    // Dose in ppm times system volume, divided by 1,000,000, gives the amount of
                    // product needed; dividing by concentration/100 turns that into volume of the
                    // as-supplied product, and dividing by pump rate times 60 gives minutes.
                    // Example: dosage 100, volume 50000, concentration 50, pump rate 10 gives 5 /
                    // 0.5 / 10 * 60 = 60 minutes. The unit of pump rate is not fixed here, only
                    // that the result is read as minutes.
                    double durationMinutes = ((Convert.ToDouble(productDousage) * Convert.ToDouble(systemVolume)) / 1000000) / (Convert.ToDouble(productConcentration) / 100) / Convert.ToDouble(pumpRate) * 60;

                    // The duration is truncated to a short, so fractional minutes are dropped and
                    // a result above 32767 minutes throws an OverflowException. The sum can pass
                    // midnight; TimeSpan.Hours then drops whole days, so a start of 23:30 plus 60
                    // minutes ends at 0:30.
                    TimeSpan endTime = TimeSpan.FromHours(Convert.ToInt16(this.StartingHour)) + TimeSpan.FromMinutes(Convert.ToInt16(this.StartingMinute)) + TimeSpan.FromMinutes(Convert.ToInt16(durationMinutes));
                    this.EndingHour = endTime.Hours;
                    this.EndingMinute = endTime.Minutes;
                }
            }
        }

        /// <summary>
        /// Populates the selected schedule occurence.
        /// </summary>
        private void PopulateSelectedScheduleOccurence()
        {
            if (ControlLoopSetting != null && ControlLoopSetting.TimerSchedules != null && ControlLoopSetting.Parameters.Any())
            {
                // Parameters.Any() only protects against an empty list; with fewer than 22
                // parameters the index below still throws.
                if (ControlLoopSetting.Parameters[21].IsVisible)
                {
                    IsSlugVisible = true;
                }

                else
                {
                    IsSlugVisible = false;
                }


                if (IsSlugSelected)
                {
                    // The slug path selects slug schedules, derives its end from the stage
                    // durations, and turns off time editing; the regular path clears the end time
                    // for fresh entry.
                    SelectedTimerSchedule = ControlLoopSetting.TimerSchedules.Where(c => c.IsSlugSchedule == true).ToList<TimerSchedule>();

                    if (SelectedTimerSchedule != null && SelectedTimerSchedule.Any())
                    {
                        SelectedFeedFrequencyName = SelectedTimerSchedule[0].FeedFrequency;
                        SelectedFeedIntervalName = SelectedTimerSchedule[0].FeedInterval;

                        if (FeedFrequencies != null)
                        {
                            SelectedFeedFrequency = FeedFrequencies.FirstOrDefault(c => c.FeedFrequencyName == SelectedTimerSchedule[0].FeedFrequency);
                        }

                        if (FeedIntervals != null)
                        {
                            SelectedFeedInterval = FeedIntervals.FirstOrDefault(c => c.TimerTypeName == SelectedTimerSchedule[0].FeedInterval);
                        }
                    }

                    CalculateSlugEndTime();

                    IsEnable = false;
                }

                else
                {
                    SelectedTimerSchedule = ControlLoopSetting.TimerSchedules.Where(c => c.IsSlugSchedule == false).ToList<TimerSchedule>();
                    if (SelectedTimerSchedule != null && SelectedTimerSchedule.Any())
                    {
                        SelectedFeedFrequencyName = SelectedTimerSchedule[0].FeedFrequency;
                        SelectedFeedIntervalName = SelectedTimerSchedule[0].FeedInterval;

                        if (FeedFrequencies != null && SelectedTimerSchedule[0].FeedFrequency != null)
                        {
                            SelectedFeedFrequency = FeedFrequencies.FirstOrDefault(c => c.FeedFrequencyName == SelectedTimerSchedule[0].FeedFrequency);
                        }

                        // This checks FeedFrequency for null before looking up FeedInterval.
                        if (FeedIntervals != null && SelectedTimerSchedule[0].FeedFrequency != null)
                        {
                            SelectedFeedInterval = FeedIntervals.FirstOrDefault(c => c.TimerTypeName == SelectedTimerSchedule[0].FeedInterval);
                        }
                    }

                    EndingHour = 0;
                    EndingMinute = 0;
                    IsEnable = true;
                }


            }
        }

        /// <summary>
        /// Calculates the slug end time.
        /// </summary>
        private void CalculateSlugEndTime()
        {
            int bleachDuration = 0;
            int rinseDuration = 0;
            int dryDuration = 0;

            bool IsEnableBleach;
            bool IsEnableRinse;
            bool IsEnableDry;

            // The stage flags and durations are read by fixed position in the parameter list. The
            // list must keep this order and have at least 46 entries, or this throws.
            bool.TryParse(ControlLoopSetting.Parameters[28].ParameterValue, out IsEnableBleach);
            bool.TryParse(ControlLoopSetting.Parameters[33].ParameterValue, out IsEnableRinse);
            bool.TryParse(ControlLoopSetting.Parameters[43].ParameterValue, out IsEnableDry);

            if (IsEnableBleach)
            {
                int.TryParse(ControlLoopSetting.Parameters[30].ParameterValue, out bleachDuration);
            }

            if (IsEnableRinse)
            {
                int.TryParse(ControlLoopSetting.Parameters[35].ParameterValue, out rinseDuration);
            }

            if (IsEnableDry)
            {
                int.TryParse(ControlLoopSetting.Parameters[45].ParameterValue, out dryDuration);
            }

            // The three stage durations are added as minutes, only for the stages whose enable
            // flag parses as true. A missing or unparsable value counts as 0. Example: 30 + 15 +
            // 20 = 65 minutes gives an end time of 1:05. The end time is this total alone, not
            // added to the start time.
            TimeSpan endTime = TimeSpan.FromMinutes(Convert.ToInt16(bleachDuration + rinseDuration + dryDuration));
            EndingHour = endTime.Hours;
            EndingMinute = endTime.Minutes;
        }

        /// <summary>
        /// Called when navigated away from this viewModel.
        /// </summary>
        /// <param name="parameters">The navigation parameters.</param>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        /// <summary>
        /// Called when navigated to a new viewModel, once the transition animation has completed.
        /// </summary>
        /// <param name="parameters">The navigation parameters.</param>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
			base.OnNavigatedTo(parameters);

            App.Instance.CurrentPage = Title;

            if (Device.RuntimePlatform == "Android")
            {
                DependencyService.Get<IKeyboardInteractions>().HideKeyboard();
            }

            // These casts throw if ControllerId, ControllerTechId or IsNextGenController was not
            // passed in navigation.
            int controllerId = (int)GetNavigationParameter("ControllerId");
            int controllerTechId = (int)GetNavigationParameter("ControllerTechId");
            bool isNextGenController = (bool)GetNavigationParameter("IsNextGenController");

            if ((ControlLoopType)GetNavigationParameter("SelectedControlLoop") != null)
            {
                mSelectedControlLoop = (ControlLoopType)GetNavigationParameter("SelectedControlLoop");
            }

            int? controllerPlatform = (int?)GetNavigationParameter("ControllerPlatform");

            mControllerType = this.GetControllerType(controllerTechId, isNextGenController, controllerPlatform);

            if (mControllerType == ControllerType.Ngc || mControllerType == ControllerType.UB3UL)
            {
                IsNGCControlsVisible = true;
                IsNXCControlsVisible = false;
            }

            else
            {
                IsNGCControlsVisible = false;
                IsNXCControlsVisible = true;
            }

            // The picker lists must exist before the populate commands below, which look up the
            // saved names in them.
            GetFeedFrequencyCommand.Execute();
            GetFeedIntervalCommand.Execute();

            if (mSelectedControlLoop != null && controllerId != 0)
            {
                ControlLoopSetting = mConfigurationViewModel.GetControlLoopSettingByControlLoopIdControllerId(controllerId, mSelectedControlLoop, mControllerType);
                // The controller type decides which populate path runs; flags are reset first so
                // that values from an earlier visit do not carry over.
                ControlParameters = new ObservableCollection<ControlParameter>(ControlLoopSetting.Parameters);
                IsSlugSelected = false;
                IsHeroController = false;
                IsFeedNowChanged = false;
                this.IsHeroDailyIntervalTimer = true;
                if (mControllerType.Equals(ControllerType.Ngc))
                {
                    PopulateNGCScheduleCommand.Execute();
                }

                else if (mControllerType.Equals(ControllerType.UB3UL))
                {
                    IsHeroController = true;
                    PopulateCassadySmallCoolingScheduleCommand.Execute();
                }

                else
                {
                    PopulateSelectedScheduleCommand.Execute();
                }
            }
        }

        /// <summary>
        /// Called when navigating to a new viewModel.
        /// </summary>
        /// <param name="parameters">The navigation parameters.</param>
        public override void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
        }

        #endregion
    }
}
