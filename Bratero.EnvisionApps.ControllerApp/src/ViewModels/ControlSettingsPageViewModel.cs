/*
 * Drives the page where a user views and edits the settings of one control loop on one controller.
 * OnNavigatedTo reads the controller, loop, alarm and facility keys from navigation, derives the
 * controller type and starts PopulateConfiguration. That method fills ControlParameters and sets
 * each parameter's enabled state, visibility and caption for the controller type and loop. The
 * schedule rows, slave count and feed-now choice are all derived from the same ControlLoopSettings
 * object. SaveControlSettings validates limits per controller type and, when anything changed,
 * copies the edited values into the stored controller configuration and marks the loop Pending. It
 * then navigates back with the same keys that OnNavigatedTo reads.
 */
namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using Bratero.EnvisionApps.ControllerApp.Dependencies;
    using Bratero.EnvisionApps.ControllerApp.Helpers;
    using Bratero.EnvisionApps.ControllerApp.Models;
    using Bratero.EnvisionApps.ControllerApp.Resources;
    using Microsoft.AppCenter.Crashes;
    using Prism.Commands;
    using Prism.Mvvm;
    using Prism.Navigation;
    using Xamarin.Forms;
    using LiteConfigurator = Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;

    /// <summary>
    /// Control settings page view model.
    /// </summary>
    public class ControlSettingsPageViewModel : ViewModelBase, INavigationAware, INavigatedAware
    {
        /// <summary>
        /// The controller id.
        /// </summary>
        private int mControllerId;

        /// <summary>
        /// The con tech id.
        /// </summary>
        private int mConTechId;

        /// <summary>
        /// The favorite image.
        /// </summary>
        private string mFavoriteImage;

        /// <summary>
        /// Selected control loop.
        /// </summary>
        private ControlLoopType mSelectedControlLoop;

        /// <summary>
        /// Selected schedule.
        /// </summary>
        private string mSelectedSchedule;

        /// <summary>
        /// The selected facility id.
        /// </summary>
        private int mSelectedFacilityId;

        /// <summary>
        /// The selected alarm.
        /// </summary>
        private Alarm mSelectedAlarm;

        /// <summary>
        /// The controller configuration.
        /// </summary>
        private ControllerConfiguration mControllerConfiguration;

        /// <summary>
        /// The control loop setting.
        /// </summary>
        private ControlLoopSetting mControlLoopSetting;

        /// <summary>
        /// The manual control loop setting.
        /// </summary>
        private ControlLoopSetting mManualControlLoopSetting;

        /// <summary>
        /// The control parameters.
        /// </summary>
        private ObservableCollection<ControlParameter> mControlParameters;

        /// <summary>
        /// The controller type.
        /// </summary>
        private LiteConfigurator.ControllerType mControllerType;

        /// <summary>
        /// Rows shown in the schedule list. PopulateSchedule builds each entry from a TimerSchedule
        /// and RemoveSchedule removes entries, and the row count sets ListviewHeight.
        /// </summary>
        private ObservableCollection<Schedule> mSelectedTimerSchedule;
        private IControllersViewModel mControllerViewModel;
        private IAlarmsViewModel mAlarmsViewModel;
        /// <summary>
        /// Answers the facility favorite check that OnNavigatedTo uses to pick FavoriteImage when
        /// no alarm was passed in.
        /// </summary>
        private IFacilitiesViewModel mFacilitiesViewModel;
        /// <summary>
        /// Supplies the loop settings, the manual control setting and the full controller
        /// configuration that SaveControlSettings updates.
        /// </summary>
        private IConfigurationViewModel mConfigurationViewModel;
        /// <summary>
        /// Set by ValidateLimits and the per-controller validators just before they return false,
        /// and shown by SaveControlSettings in its failure alert.
        /// </summary>
        private string limitsErrorMessage;

        /// <summary>
        /// Number of selected product output devices in the slave details. UpdateSlaveCount sets it
        /// together with ActiveSlaveCountColor.
        /// </summary>
        private int mSlaveCount;
        /// <summary>
        /// Height of the schedule list, kept at 57 per row: three rows give 171, and removing one
        /// gives 114.
        /// </summary>
        private int mListviewHeight;
        private Color mActiveSlaveCountColor;
        /// <summary>
        /// mIsNextGenController, mControllerPlatform and mConTechId come in through navigation and
        /// feed GetControllerType. PrepareNavigationParameters passes them back unchanged.
        /// </summary>
        private bool mIsNextGenController;
        private bool mIsScheduleVisible;
        private bool mIsVisibleUOMSetting;
        /// <summary>
        /// Set by SaveControlSettings when any ListSchedule item in any timer schedule reports
        /// IsChanged. It counts as a change even when no TimerSchedule itself is flagged.
        /// </summary>
        private bool mIsSlugScheduleChanged;
        /// <summary>
        /// Backing field for HasManualControlPendingChanges. PopulateConfiguration sets it true
        /// only when the manual control request status reads Pending.
        /// </summary>
        private bool mIsHasManualControlPendingChanges;
        private int? mControllerPlatform;
        /// <summary>
        /// Backing list for FeedNows, rebuilt with two fresh entries on every read of that
        /// property.
        /// </summary>
        private ObservableCollection<FeedNow> mFeedNow;
        private FeedNow mSelectedFeedNow;
        /// <summary>
        /// Set by PopulateSchedule once the schedule section is shown: false for Hero controllers,
        /// true for every other type.
        /// </summary>
        private bool mIsVisibleAddScheduleOccurence;
        /// <summary>
        /// True when the controller is Hero and the loop type name is Timer, as decided at the end
        /// of OnNavigatedTo.
        /// </summary>
        private bool mIsHeroControllerTimerLoop;
        /// <summary>
        /// A list copy of the loop's TimerSchedules, filled for Hero Timer loops. Its first entry
        /// decides whether the feed-now field is enabled.
        /// </summary>
        private List<TimerSchedule> mSelectedTimerAllSchedule;
        /// <summary>
        /// True when the Hero timer product label contains Biocide or Timed Schedule.
        /// </summary>
        private bool mIsTimerBiocide;

        /// <summary>
        /// Compared with the loop's ControlMethodName to select the Hero caption branch in
        /// PopulateConfiguration.
        /// </summary>
        private const string CassadySmallCoolingControlMethod_BleedAndFeed = "BleedAndFeed";
        /// <summary>
        /// Blowdown and WaterMeter are matched with Contains against the ExtensionInput value. The
        /// caption strings that follow become the captions of the proportional factor output and
        /// drop rate fields.
        /// </summary>
        private const string ControlParameter_Blowdown = "Blowdown";
        private const string ControlParameter_Caption_BlowdownRelayRunsFor = "If blowdown relay runs for";
        private const string ControlParameter_Caption_RunsForOutput = "Then inhibitor pump runs for";
        private const string ControlParameter_WaterMeter = "WaterMeter";
        private const string ControlParameter_ForEvery = "For every";

        private const string ControlParameter_InhibitorPumpRunsFor = "Inhibitor pump runs for";

        /// <summary>
        /// Caption of the drop rate field when ExtensionInput contains neither Blowdown nor
        /// WaterMeter.
        /// </summary>
        private const string RunsForOutput = "Runs For Output";
        /// <summary>
        /// Substring searched for in the Hero timer product label to set IsTimerBiocide.
        /// </summary>
        private const string Biocide = "Biocide";
        /// <summary>
        /// Numeric form of mControllerType, set at the end of OnNavigatedTo and exposed through
        /// ControllerTypeInt.
        /// </summary>
        private int mControllerTypeInt;
        /// <summary>
        /// Appended straight after the Every word in the schedule text, so an Every of Week yields
        /// Weekly every. The ordinal word from ForEveryNthInWord and a space follow it.
        /// </summary>
        private const string ForEvery = "ly every";

        /// <summary>
        /// Gets or sets the selected control loop.
        /// </summary>
        /// <value>The selected control loop.</value>
        public ControlLoopType SelectedControlLoop
        {
            get
            {
                return this.mSelectedControlLoop;
            }

            set
            {
                // Raises a change notification on every assignment, even when the same loop is
                // assigned again.
                this.mSelectedControlLoop = value;
                this.RaisePropertyChanged(nameof(this.SelectedControlLoop));
            }
        }

        /// <summary>
        /// Gets or sets the manual control loop setting.
        /// </summary>
        /// <value>The manual control loop setting.</value>
        public ControlLoopSetting ManualControlLoopSetting
        {
            get
            {
                return this.mManualControlLoopSetting;
            }

            set
            {
                this.mManualControlLoopSetting = value;
                this.RaisePropertyChanged(nameof(this.ManualControlLoopSetting));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ControlSettingsPageViewModel"/> is visible UOM setting.
        /// </summary>
        /// <value><c>true</c> if is visible UOM setting; otherwise, <c>false</c>.</value>
        public bool IsVisibleUOMSetting
        {
            get { return this.mIsVisibleUOMSetting; }
            set { this.mIsVisibleUOMSetting = value; this.RaisePropertyChanged(nameof(this.IsVisibleUOMSetting)); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ControlSettingsPageViewModel"/> has manual control pending changes.
        /// </summary>
        /// <value><c>true</c> if has manual control pending changes; otherwise, <c>false</c>.</value>
        public bool HasManualControlPendingChanges
        {
            get
            {
                return this.mIsHasManualControlPendingChanges;
            }

            set
            {
                this.mIsHasManualControlPendingChanges = value;
                this.RaisePropertyChanged(nameof(this.HasManualControlPendingChanges));
            }
        }

        /// <summary>
        /// Gets or sets the selected schedule.
        /// </summary>
        /// <value>The selected schedule.</value>
        public string SelectedSchedule
        {
            get
            {
                return this.mSelectedSchedule;
            }

            set
            {
                this.mSelectedSchedule = value;
                this.RaisePropertyChanged(nameof(this.SelectedSchedule));
            }
        }

        /// <summary>
        /// Gets or sets the selected timer schedule.
        /// </summary>
        /// <value>The selected timer schedule.</value>
        public ObservableCollection<Schedule> SelectedTimerSchedule
        {
            get
            {
                // Created on first read, so PopulateSchedule and RemoveSchedule can call Clear,
                // Add and Remove without a null check. Assigning null makes the next read return a
                // new empty list.
                if (this.mSelectedTimerSchedule == null)
                {
                    this.mSelectedTimerSchedule = new ObservableCollection<Schedule>();
                }

                return this.mSelectedTimerSchedule;
            }

            set
            {
                this.mSelectedTimerSchedule = value;
                this.RaisePropertyChanged(nameof(this.SelectedTimerSchedule));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is schedule visible.
        /// </summary>
        /// <value><c>true</c> if this instance is schedule visible; otherwise, <c>false</c>.</value>
        public bool IsScheduleVisible
        {
            get
            {
                return this.mIsScheduleVisible;
            }

            set
            {
                this.mIsScheduleVisible = value;
                this.RaisePropertyChanged(nameof(this.IsScheduleVisible));
            }
        }

        /// <summary>
        /// Gets or sets the platform controller configuration.
        /// </summary>
        /// <value>The platform controller configuration.</value>
        public ControllerConfiguration PlatformControllerConfiguration
        {
            get
            {
                return this.mControllerConfiguration;
            }

            set
            {
                // SetProperty stores the value and raises the notification only when it differs
                // from the current one.
                this.SetProperty(ref this.mControllerConfiguration, value, nameof(this.PlatformControllerConfiguration));
            }
        }

        /// <summary>
        /// Gets or sets the control loop settings.
        /// </summary>
        /// <value>The control loop settings.</value>
        public ControlLoopSetting ControlLoopSettings
        {
            get
            {
                return this.mControlLoopSetting;
            }

            set
            {
                this.mControlLoopSetting = value;
                this.RaisePropertyChanged(nameof(this.ControlLoopSettings));
            }
        }

        /// <summary>
        /// Gets or sets the control parameters.
        /// </summary>
        /// <value>The control parameters.</value>
        public ObservableCollection<ControlParameter> ControlParameters
        {
            get
            {
                return this.mControlParameters;
            }

            set
            {
                // Assigned once per load in PopulateConfiguration. Many members read this
                // collection at fixed positions, so it must keep the order and length of the
                // loaded parameter list.
                this.mControlParameters = value;
                this.RaisePropertyChanged(nameof(this.ControlParameters));
            }
        }

        /// <summary>
        /// Gets or sets the count.
        /// </summary>
        /// <value>The count.</value>
        public int SlaveCount
        {
            get
            {
                return this.mSlaveCount;
            }

            set
            {
                this.mSlaveCount = value;
                this.RaisePropertyChanged(nameof(this.SlaveCount));
            }
        }

        /// <summary>
        /// Gets or sets the height of the listview.
        /// </summary>
        /// <value>The height of the listview.</value>
        public int ListviewHeight
        {
            get
            {
                return this.mListviewHeight;
            }

            set
            {
                this.mListviewHeight = value;
                this.RaisePropertyChanged(nameof(this.ListviewHeight));
            }
        }

        /// <summary>
        /// Gets or sets the active slave count color.
        /// </summary>
        /// <value>The active slave count color.</value>
        public Color ActiveSlaveCountColor
        {
            get => this.mActiveSlaveCountColor;
            set
            {
                // Colors are compared before storing, so assigning the same color again raises no
                // notification.
                if (this.mActiveSlaveCountColor != value)
                {
                    this.mActiveSlaveCountColor = value;
                    this.RaisePropertyChanged(nameof(this.ActiveSlaveCountColor));
                }
            }
        }

        /// <summary>
        /// Gets or sets the favorite image.
        /// </summary>
        /// <value>The favorite image.</value>
        public string FavoriteImage
        {
            get => this.mFavoriteImage;
            set
            {
                // SetProperty returns true only when the image path actually changed, and only
                // then does the notification below run.
                if (SetProperty(ref this.mFavoriteImage, value, nameof(this.FavoriteImage)))
                {
                    this.RaisePropertyChanged(nameof(FavoriteImage));
                }
            }
        }

        /// <summary>
        /// Gets or sets schedule in types yearly/monthly/weekly/daily.
        /// </summary>
        /// <value>The selected timer schedule.</value>
        public List<TimerSchedule> SelectedTimerAllSchedule
        {
            get
            {
                return this.mSelectedTimerAllSchedule;
            }

            set
            {
                this.mSelectedTimerAllSchedule = value;
                this.RaisePropertyChanged(nameof(this.SelectedTimerAllSchedule));
            }
        }

        /// <summary>
        /// Gets or sets the type for the controller.
        /// </summary>
        /// <value>
        /// The type of the controller.
        /// </value>
        public int ControllerTypeInt
        {
            get { return this.mControllerTypeInt; }
            set { this.mControllerTypeInt = value; this.RaisePropertyChanged(nameof(this.ControllerTypeInt)); }
        }

        /// <summary>
        /// Gets the populate configuration command.
        /// </summary>
        /// <value>The populate configuration command.</value>
        public DelegateCommand PopulateConfigurationCommand { get; }

        /// <summary>
        /// Gets the save control settings command.
        /// </summary>
        /// <value>The save control settings command.</value>
        public DelegateCommand SaveControlSettingsCommand { get; }

        /// <summary>
        /// Gets the show slave command.
        /// </summary>
        /// <value>The show slave command.</value>
        public DelegateCommand ShowSlaveCommand { get; }

        /// <summary>
        /// Gets the show add occurence command.
        /// </summary>
        /// <value>The show add occurence command.</value>
        public DelegateCommand ShowAddScheduleOccurenceCommand { get; }

        /// <summary>
        /// Receives the Schedule row the user acted on. RemoveSchedule matches it against the
        /// stored schedules by start and end hour and minute.
        /// </summary>
        public DelegateCommand<Schedule> RemoveScheduleCommand { get; }

        /// <summary>
        /// Receives the Schedule row, but EditSchedule only checks it for null before opening the
        /// add-occurrence page with the current navigation parameters.
        /// </summary>
        public DelegateCommand<Schedule> EditScheduleCommand { get; }

        /// <summary>
        /// Gets the feed now.
        /// </summary>
        /// <value>The feed now.</value>
        public ObservableCollection<FeedNow> FeedNows
        {
            get
            {
                // A new collection with new entries is built on each read, so two reads never
                // return the same instances. The selection is therefore looked up by Id rather
                // than by reference.
                this.mFeedNow = new ObservableCollection<FeedNow>();
                this.mFeedNow.Add(new FeedNow() { Id = (int)FeedNowOption.NoFeedNow, Name = "Cancel feed now" });
                this.mFeedNow.Add(new FeedNow() { Id = (int)FeedNowOption.HasFeedNow, Name = "Start feed now" });
                return this.mFeedNow;
            }
        }

        /// <summary>
        /// Gets or sets the selected feed now.
        /// </summary>
        /// <value>The selected feed now.</value>
        public FeedNow SelectedFeedNow
        {
            get => this.mSelectedFeedNow;
            set
            {
                this.mSelectedFeedNow = value;

                // A null assignment is replaced by the entry whose Id equals the integer in the
                // IsFeedNow parameter. int.Parse throws if that value is not a whole number.
                if (this.mSelectedFeedNow == null && this.FeedNows != null)
                {
                    this.mSelectedFeedNow = this.FeedNows.FirstOrDefault(i => i.Id == int.Parse(this.ControlParameters[(int)ControlParameterForHeroController.IsFeedNow].ParameterValue));
                }

                // Writes the chosen Id back into the IsFeedNow parameter as text. The selection
                // thereby lands in the parameter objects that SaveControlSettings later copies.
                if (this.ControlParameters != null && this.mSelectedFeedNow != null)
                {
                    this.ControlParameters[(int)ControlParameterForHeroController.IsFeedNow].ParameterValue = this.mSelectedFeedNow.Id.ToString();
                }

                this.RaisePropertyChanged(nameof(this.SelectedFeedNow));
            }
        }

        /// <summary>
        /// Gets the show feed now picker command.
        /// </summary>
        /// <value>The show feed now picker command.</value>
        public DelegateCommand<object> ShowFeedNowPickerCommand { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is visible add schedule occurence.
        /// </summary>
        /// <value><c>true</c> if this instance is visible add schedule occurence; otherwise, <c>false</c>.</value>
        public bool IsVisibleAddScheduleOccurence
        {
            get
            {
                return this.mIsVisibleAddScheduleOccurence;
            }

            set
            {
                this.mIsVisibleAddScheduleOccurence = value;
                this.RaisePropertyChanged(nameof(this.IsVisibleAddScheduleOccurence));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is hero controller timer loop.
        /// </summary>
        /// <value><c>true</c> if this instance is hero controller timer loop; otherwise, <c>false</c>.</value>
        public bool IsHeroControllerTimerLoop
        {
            get
            {
                return this.mIsHeroControllerTimerLoop;
            }

            set
            {
                this.mIsHeroControllerTimerLoop = value;
                this.RaisePropertyChanged(nameof(this.IsHeroControllerTimerLoop));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is timer biocide.
        /// </summary>
        /// <value><c>true</c> if this instance is timer biocide; otherwise, <c>false</c>.</value>
        public bool IsTimerBiocide
        {
            get { return this.mIsTimerBiocide; }
            set
            {
                this.mIsTimerBiocide = value;
                this.RaisePropertyChanged(nameof(this.IsTimerBiocide));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlSettingsPageViewModel"/> class.
        /// </summary>
        /// <param name="navigationService">Navigation service.</param>
        /// <param name="controllerViewModel">Controller vire model.</param>
        /// <param name="alarmsViewModel">Alarms vire model.</param>
        /// <param name="facilitiesViewModel">Facilities view model.</param>
        /// <param name="userProfileViewModel">User profile view model.</param>
        /// <param name="customNavigationHelper">Custom navigation helper.</param>
        /// <param name="configurationViewModel">Configuration view model.</param>
        public ControlSettingsPageViewModel(INavigationService navigationService, IControllersViewModel controllerViewModel, IAlarmsViewModel alarmsViewModel, IFacilitiesViewModel facilitiesViewModel, IUserProfileViewModel userProfileViewModel, ICustomNavigationHelper customNavigationHelper, IConfigurationViewModel configurationViewModel)
            : base(navigationService, customNavigationHelper, "Control Settings Screen")
        {
            // OnNavigatedTo stores this title in App.Instance.CurrentPage, and a later
            // OnNavigatedTo compares that value with Control Loop List.
            this.Title = "Control Loop Settings";
            this.mControllerViewModel = controllerViewModel;
            this.mAlarmsViewModel = alarmsViewModel;
            this.mFacilitiesViewModel = facilitiesViewModel;
            this.mConfigurationViewModel = configurationViewModel;
            // Both commands wrap async methods. Execute on a DelegateCommand does not await the
            // lambda, so callers continue while the load or save is still running.
            this.PopulateConfigurationCommand = new DelegateCommand(async () =>
            {
                await this.PopulateConfiguration();
            });
            this.SaveControlSettingsCommand = new DelegateCommand(async () =>
            {
                await this.SaveControlSettings();
            });
            // Both navigation commands clear and rebuild the navigation parameters before leaving,
            // so the next page receives this loop's controller, facility and alarm keys.
            this.ShowSlaveCommand = new DelegateCommand(this.OnSlaveSelected);
            this.ShowAddScheduleOccurenceCommand = new DelegateCommand(this.OnScheduleOccurenceSelected);
            // Schedule row actions are routed to RemoveSchedule and EditSchedule with the tapped
            // row as the argument.
            this.RemoveScheduleCommand = new DelegateCommand<Schedule>((Schedule ScheduleItem) =>
            {
                this.RemoveSchedule(ScheduleItem);
            });
            this.EditScheduleCommand = new DelegateCommand<Schedule>((Schedule ScheduleItem) =>
            {
                this.EditSchedule(ScheduleItem);
            });
            // The UOM setting starts visible, and the timer biocide flag starts false until
            // PopulateConfiguration reads the product label.
            this.IsVisibleUOMSetting = true;
            this.IsTimerBiocide = false;
            // The feed-now command receives the Picker itself as its parameter and only moves
            // focus to it.
            this.ShowFeedNowPickerCommand = new DelegateCommand<object>(this.ShowFeedNowPicker);
        }

        /// <summary>
        /// Populates the configuration.
        /// </summary>
        /// <returns>The configuration.</returns>
        private async Task PopulateConfiguration()
        {
            // Loading needs a data connection. Without one, the user sees the no-internet alert
            // and nothing is loaded.
            if (await App.IsDataConnected())
            {
                // The work runs through AlarmsServiceClientHelper.PerformActionAsync. The first
                // lambda does the load and returns true; the second, which takes an exception,
                // clears IsLoading and shows the failure toast.
                await AlarmsServiceClientHelper.PerformActionAsync(
                                                      () =>
                                                      {
                                                          this.IsLoading = true;
                                                          // Nothing is loaded until OnNavigatedTo has set both
                                                          // a selected loop and a nonzero controller id.
                                                          // IsLoading is still set and cleared either way.
                                                          if (this.SelectedControlLoop != null && this.mControllerId != 0)
                                                          {
                                                              this.ControlLoopSettings = this.mConfigurationViewModel.GetControlLoopSettingByControlLoopIdControllerId(this.mControllerId, this.SelectedControlLoop, this.mControllerType);
                                                              // A null result skips every parameter adjustment,
                                                              // the slave count and the schedule rebuild below.
                                                              if (this.ControlLoopSettings != null)
                                                              {
                                                                  // The new collection holds the same ControlParameter
                                                                  // objects as ControlLoopSettings.Parameters.
                                                                  // Enabling, hiding or editing an item here therefore
                                                                  // also changes the list that SaveControlSettings
                                                                  // reads and copies.
                                                                  this.ControlParameters = new ObservableCollection<ControlParameter>(this.ControlLoopSettings.Parameters);
                                                                  // The manual control setting is loaded alongside the
                                                                  // loop so the page can warn when its request status
                                                                  // is Pending.
                                                                  this.ManualControlLoopSetting = this.mConfigurationViewModel.GetManualControlLoopSettingByControllerId(this.mControllerId);

                                                                  if (this.ManualControlLoopSetting != null)
                                                                  {
                                                                      if (this.ManualControlLoopSetting.ManualControlDetails != null)
                                                                      {
                                                                          if (this.ManualControlLoopSetting.RequestStatusId != null)
                                                                          {
                                                                              // Only a status string equal to the Pending enum
                                                                              // name sets the flag and shows the pending-changes
                                                                              // alert. Any other status, or a null status, clears
                                                                              // the flag. With no manual control details, the flag
                                                                              // keeps its earlier value.
                                                                              if (this.ManualControlLoopSetting.RequestStatusId.Equals(LiteConfigurator.RequestStatus.Pending.ToString()))
                                                                              {
                                                                                  this.HasManualControlPendingChanges = true;
                                                                                  App.Instance.DisplayAlert(AppResources.txtManualPendingChangesAlert, AppResources.txtOk, null);
                                                                              }
                                                                              else
                                                                              {
                                                                                  this.HasManualControlPendingChanges = false;
                                                                              }
                                                                          }
                                                                          else
                                                                          {
                                                                              this.HasManualControlPendingChanges = false;
                                                                          }
                                                                      }
                                                                  }

                                                                  // For Hero Timer loops, the week-start, timer zone,
                                                                  // index 57 and weekly date fields are made
                                                                  // read-only. The day and interval fields are then
                                                                  // enabled or disabled from the stored boolean
                                                                  // values.
                                                                  if (this.mControllerType == LiteConfigurator.ControllerType.Hero &&
                                                                        this.SelectedControlLoop.ControlLoopTypeName.Equals("Timer"))
                                                                  {
                                                                      this.ControlParameters[(int)ControlParameterForHeroController.SundayEnable].IsEnabled = false;
                                                                      this.ControlParameters[(int)ControlParameterForHeroController.StartOnSundayForTimedEveryWeek].IsEnabled = false;
                                                                      this.ControlParameters[(int)ControlParameterForHeroController.StartOnMondayForTimedEveryWeek].IsEnabled = false;
                                                                      this.ControlParameters[(int)ControlParameterForHeroController.CheckTimerZone].IsEnabled = false;
                                                                      this.ControlParameters[(int)ControlParameterForHeroController.TimerZone].IsEnabled = false;
                                                                      this.ControlParameters[57].IsEnabled = false;

                                                                      // A null StartOn value is replaced with the text
                                                                      // false so the bool.Parse calls below receive a
                                                                      // parseable value; bool.Parse throws on null.
                                                                      this.ControlParameters[(int)ControlParameterForHeroController.StartOnSundayForTimedEveryWeek].ParameterValue = this.ControlParameters[(int)ControlParameterForHeroController.StartOnSundayForTimedEveryWeek].ParameterValue == null ?
                                                                          "false" :
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.StartOnSundayForTimedEveryWeek].ParameterValue;
                                                                      this.ControlParameters[(int)ControlParameterForHeroController.StartOnMondayForTimedEveryWeek].ParameterValue = this.ControlParameters[(int)ControlParameterForHeroController.StartOnMondayForTimedEveryWeek].ParameterValue == null ?
                                                                          "false" :
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.StartOnMondayForTimedEveryWeek].ParameterValue;

                                                                      this.ControlParameters[(int)ControlParameterForHeroController.WeeklyDailyStartDate].IsEnabled = false;
                                                                      this.ControlParameters[(int)ControlParameterForHeroController.WeeklyDailyEndDate].IsEnabled = false;

                                                                      // Mon and Sun follow SundayEnable: a stored True
                                                                      // enables both and a stored False disables both.
                                                                      // bool.Parse accepts true and false in any letter
                                                                      // case and throws on other text.
                                                                      if (!bool.Parse(this.ControlParameters[(int)ControlParameterForHeroController.SundayEnable].ParameterValue))
                                                                      {
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.Mon].IsEnabled = false;
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.Sun].IsEnabled = false;
                                                                      }
                                                                      else
                                                                      {
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.Mon].IsEnabled = true;
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.Sun].IsEnabled = true;
                                                                      }

                                                                      // DaysBetweenFirstTimerDay stays enabled when either
                                                                      // StartOnMondayForTimedEveryWeek or CheckTimerZone
                                                                      // is true. It is disabled only when both are false.
                                                                      if (!bool.Parse(this.ControlParameters[(int)ControlParameterForHeroController.StartOnMondayForTimedEveryWeek].ParameterValue)
                                                                          && !bool.Parse(this.ControlParameters[(int)ControlParameterForHeroController.CheckTimerZone].ParameterValue))
                                                                      {
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.DaysBetweenFirstTimerDay].IsEnabled = false;
                                                                      }
                                                                      else
                                                                      {
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.DaysBetweenFirstTimerDay].IsEnabled = true;
                                                                      }

                                                                      // DaysBetweenLastTimerDay follows the same rule,
                                                                      // with the parameter at index 57 in place of
                                                                      // CheckTimerZone.
                                                                      if (!bool.Parse(this.ControlParameters[(int)ControlParameterForHeroController.StartOnMondayForTimedEveryWeek].ParameterValue)
                                                                          && !bool.Parse(this.ControlParameters[57].ParameterValue))
                                                                      {
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.DaysBetweenLastTimerDay].IsEnabled = false;
                                                                      }
                                                                      else
                                                                      {
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.DaysBetweenLastTimerDay].IsEnabled = true;
                                                                      }

                                                                      // Contains is case-sensitive, so only a label
                                                                      // holding Biocide or Timed Schedule in exactly this
                                                                      // case sets IsTimerBiocide.
                                                                      if (this.ControlParameters[(int)ControlParameterForHeroController.TimerProductLabel].ParameterValue.Contains(Biocide) ||
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.TimerProductLabel].ParameterValue.Contains("Timed Schedule"))
                                                                      {
                                                                          this.IsTimerBiocide = true;
                                                                      }
                                                                      else
                                                                      {
                                                                          this.IsTimerBiocide = false;
                                                                      }
                                                                  }
                                                                  else if (this.mControllerType == LiteConfigurator.ControllerType.Hero &&
                                                                         this.SelectedControlLoop.ControlMethodName.Equals(CassadySmallCoolingControlMethod_BleedAndFeed))
                                                                  {
                                                                      // For Hero bleed-and-feed loops, the field captions
                                                                      // follow the ExtensionInput text. Blowdown is tried
                                                                      // first, then WaterMeter; for example, a value
                                                                      // containing WaterMeter gives For every and
                                                                      // Inhibitor pump runs for. Any other value gets For
                                                                      // every and Runs For Output.
                                                                      if (this.ControlParameters[(int)ControlParameterForHeroController.ExtensionInput].ParameterValue.Contains(ControlParameter_Blowdown))
                                                                      {
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.ProportionalFactorOutput].Caption = ControlParameter_Caption_BlowdownRelayRunsFor;
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.ProportionalFactorDropRate].Caption = ControlParameter_Caption_RunsForOutput;
                                                                      }
                                                                      else if (this.ControlParameters[(int)ControlParameterForHeroController.ExtensionInput].ParameterValue.Contains(ControlParameter_WaterMeter))
                                                                      {
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.ProportionalFactorOutput].Caption = ControlParameter_ForEvery;
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.ProportionalFactorDropRate].Caption = ControlParameter_InhibitorPumpRunsFor;
                                                                      }
                                                                      else
                                                                      {
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.ProportionalFactorOutput].Caption = ControlParameter_ForEvery;
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.ProportionalFactorDropRate].Caption = RunsForOutput;
                                                                      }
                                                                  }
                                                                  else
                                                                  {
                                                                      // Every loop that is neither a Hero Timer loop nor a
                                                                      // Hero bleed-and-feed loop gets these timer fields
                                                                      // enabled, including the parameters at indices 57
                                                                      // and 56.
                                                                      this.ControlParameters[(int)ControlParameterForHeroController.SundayEnable].IsEnabled = true;
                                                                      this.ControlParameters[(int)ControlParameterForHeroController.StartOnSundayForTimedEveryWeek].IsEnabled = true;
                                                                      this.ControlParameters[(int)ControlParameterForHeroController.StartOnMondayForTimedEveryWeek].IsEnabled = true;
                                                                      this.ControlParameters[(int)ControlParameterForHeroController.CheckTimerZone].IsEnabled = true;
                                                                      this.ControlParameters[(int)ControlParameterForHeroController.TimerZone].IsEnabled = true;
                                                                      this.ControlParameters[57].IsEnabled = true;
                                                                      this.ControlParameters[(int)ControlParameterForHeroController.WeeklyDailyStartDate].IsEnabled = true;
                                                                      this.ControlParameters[(int)ControlParameterForHeroController.WeeklyDailyEndDate].IsEnabled = true;
                                                                      this.ControlParameters[56].IsEnabled = true;
                                                                  }

                                                                  if (this.mControllerType == LiteConfigurator.ControllerType.Hero ||
                                                                      this.mControllerType == LiteConfigurator.ControllerType.Lite)
                                                                  {
                                                                      // For Hero and Lite inhibitor loops, parameter 13 is
                                                                      // hidden when the product's first analog input tag
                                                                      // starts with i_cf or i_trb. The trailing IsVisible
                                                                      // test applies to the whole condition, so a
                                                                      // parameter already hidden stays hidden.
                                                                      if (this.SelectedControlLoop.ControlLoopTypeName.Equals("Inhibitor"))
                                                                      {
                                                                          if (this.SelectedControlLoop.ProductDetail != null &&
                                                                          this.SelectedControlLoop.ProductDetail.AnalogInputTagName1 != null &&
                                                                          (this.SelectedControlLoop.ProductDetail.AnalogInputTagName1.StartsWith("i_cf") ||
                                                                          this.SelectedControlLoop.ProductDetail.AnalogInputTagName1.StartsWith("i_trb")) || this.ControlParameters[13].IsVisible == false)
                                                                          {
                                                                              this.ControlParameters[13].IsVisible = false;
                                                                          }
                                                                          else
                                                                          {
                                                                              this.ControlParameters[13].IsVisible = true;
                                                                          }
                                                                      }
                                                                  }

                                                                  // Hide the product label seettings, if product is avaiable.
                                                                  if (this.SelectedControlLoop.ProductDetail?.ProductName != null)
                                                                  {
                                                                      this.ControlParameters[(int)ControlParameterForHeroController.ProductLabel].IsVisible = false;
                                                                  }

                                                                  // These update bound properties and the
                                                                  // SelectedTimerSchedule collection, so they are
                                                                  // queued onto the UI thread. They run later, not
                                                                  // before the lines that follow.
                                                                  Device.BeginInvokeOnMainThread(() =>
                                                                  {
                                                                      this.UpdateSlaveCount();
                                                                      this.PopulateSchedule();
                                                                  });
                                                              }

                                                              if (this.mControllerType == LiteConfigurator.ControllerType.Hero)
                                                              {
                                                                  if (this.ControlLoopSettings.ControlLoopType.ControlLoopTypeName == "Timer")
                                                                  {
                                                                      // SelectedTimerAllSchedule receives a list copy of
                                                                      // the loop's TimerSchedules. The test below reads
                                                                      // its first entry, so the list must hold at least
                                                                      // one schedule.
                                                                      this.SelectedTimerAllSchedule = this.ControlLoopSettings.TimerSchedules.ToList();
                                                                      // Because && binds tighter than ||, the feed-now
                                                                      // field is disabled when the first schedule has
                                                                      // changed, or when its monthly weekday part exists
                                                                      // and has changed. Otherwise it is enabled.
                                                                      if (this.SelectedTimerAllSchedule[0].IsChanged ||
                                                                      this.SelectedTimerAllSchedule[0].StartWeekDaysMonthly != null &&
                                                                      this.SelectedTimerAllSchedule[0].StartWeekDaysMonthly.IsChanged)
                                                                      {
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.IsFeedNow].IsEnabled = false;
                                                                      }
                                                                      else
                                                                      {
                                                                          this.ControlParameters[(int)ControlParameterForHeroController.IsFeedNow].IsEnabled = true;
                                                                      }

                                                                      // Assigning SelectedFeedNow also writes its Id back
                                                                      // into the IsFeedNow parameter through the property
                                                                      // setter. A null match makes the setter look the
                                                                      // value up again.
                                                                      this.SelectedFeedNow = this.FeedNows?.FirstOrDefault(i => i.Id == int.Parse(this.ControlParameters[(int)ControlParameterForHeroController.IsFeedNow].ParameterValue));
                                                                  }
                                                              }
                                                          }

                                                          // IsLoading is cleared and true is returned on every
                                                          // path that does not throw, including when no loop
                                                          // was loaded.
                                                          this.IsLoading = false;
                                                          return true;
                                                      },
                                                      (ex) =>
                                                      {
                                                          this.IsLoading = false;
                                                          this.ShowToastMessage(AppResources.txtFailureMessage);
                                                      },
                                                      null);
            }
            else
            {
                // Without a data connection only the alert is shown, and ControlLoopSettings keeps
                // whatever it held before.
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
            }
        }

        /// <summary>
        /// Updates the slave count.
        /// </summary>
        private void UpdateSlaveCount()
        {
            // Runs only when the loop has slave details with a device list; otherwise SlaveCount
            // and the color keep their earlier values. Two selected devices give the Red resource
            // color and a count of 2; none give White and 0.
            if (this.ControlLoopSettings != null && this.ControlLoopSettings.SlaveDetails != null && this.ControlLoopSettings.SlaveDetails.SelectedProductOutputDevices != null)
            {
                this.ActiveSlaveCountColor = this.ControlLoopSettings.SlaveDetails.SelectedProductOutputDevices.Count > 0 ? (Color)Application.Current.Resources["Red"] : (Color)Application.Current.Resources["White"];
                this.SlaveCount = this.ControlLoopSettings.SlaveDetails.SelectedProductOutputDevices.Count;
            }
        }

        /// <summary>
        /// Populates the schedule.
        /// </summary>
        private void PopulateSchedule()
        {
            // Rebuilds the schedule rows from ControlLoopSettings.TimerSchedules. With no loaded
            // settings it changes nothing.
            if (this.ControlLoopSettings != null)
            {
                // The section is shown only when timer schedules exist and the TimerSchedule
                // parameter is visible. The check reads ControlParameters by position, so
                // ControlParameters must be loaded whenever ControlLoopSettings is.
                if (this.ControlLoopSettings.TimerSchedules != null && this.ControlParameters[(int)ControlParameterForHeroController.TimerSchedule].IsVisible)
                {
                    this.IsScheduleVisible = true;
                    // Rows are cleared first so that a second call, such as the one OnNavigatedTo
                    // makes after returning from another page, does not duplicate them.
                    this.SelectedTimerSchedule.Clear();
                    foreach (TimerSchedule schedule in this.ControlLoopSettings.TimerSchedules)
                    {
                        // On Ngc and Hero controllers each TimerSchedule becomes one row built
                        // from its day and Every fields. Other controllers get one row for each
                        // item in ListSchedule.
                        if (this.mControllerType == LiteConfigurator.ControllerType.Ngc ||
                            this.mControllerType == LiteConfigurator.ControllerType.Hero)
                        {
                            StringBuilder dayValues = new StringBuilder();

                            // DayValues, when present, are joined as given. Otherwise the monthly
                            // weekday names are cut to three letters, so Monday and Wednesday
                            // become Mon,Wed. Substring(0, 3) throws on a name shorter than three
                            // characters.
                            if (schedule.DayValues != null)
                            {
                                dayValues.Append(string.Join(",", schedule.DayValues));
                            }
                            else if (schedule.StartWeekDaysMonthly != null)
                            {
                                if (schedule.StartWeekDaysMonthly.WeekDays != null)
                                {
                                    foreach (string day in schedule.StartWeekDaysMonthly.WeekDays)
                                    {
                                        dayValues.AppendFormat(
                                            "{0}{1}",
                                            day.Substring(0, 3),
                                            ",");
                                    }

                                    // This drops the trailing comma. It runs only after the loop,
                                    // and only when at least one day was appended.
                                    if (dayValues.Length > 0)
                                    {
                                        dayValues.Remove(
                                            dayValues.Length - 1,
                                            1);
                                    }
                                }
                            }

                            // On Ngc and Hero controllers, a schedule with a null Every adds no
                            // row.
                            if (schedule.Every != null)
                            {
                                string everyNthOption = string.Empty;
                                // Every is compared in lower case, so Week and WEEK both match. A
                                // week takes its ordinal from EveryNth and a month from
                                // StartWeekDaysMonthly.EveryNth; any other Every value adds no
                                // ordinal part.
                                if (schedule.Every.ToLower() == "week")
                                {
                                    everyNthOption = ForEvery + this.ForEveryNthInWord(schedule.EveryNth) + " ";
                                }
                                else if (schedule.Every.ToLower() == "month")
                                {
                                    if (schedule.StartWeekDaysMonthly != null)
                                    {
                                        everyNthOption = ForEvery + this.ForEveryNthInWord(schedule.StartWeekDaysMonthly.EveryNth) + " ";
                                    }
                                }

                                // Example: Every Week, EveryNth 0, days Mon,Wed, from 8:00 to
                                // 9:30. The ordinal is empty, giving Weekly every Mon,Wed 8 : 0 -
                                // 9 : 30. Hours and minutes print without zero padding.
                                string txtSchedule = schedule.Every + everyNthOption + dayValues + " " + schedule.StartHour + " : " + schedule.StartMinute + " - " + schedule.EndHour + " : " + schedule.EndMinute;
                                this.SelectedTimerSchedule.Add(new Schedule(schedule.StartHour, schedule.StartMinute, schedule.EndHour, schedule.EndMinute, txtSchedule));
                            }
                        }
                        else
                        {
                            foreach (LiteConfigurator.Schedule scheduleItem in schedule.ListSchedule)
                            {
                                // FeedInterval and FeedFrequency print as stored, followed by each
                                // item's times, so an item running from 6:00 to 6:15 ends with 6 :
                                // 0 - 6 : 15.
                                string txtSchedule = schedule.FeedInterval + " " + schedule.FeedFrequency + " " + scheduleItem.StartingHour + " : " + scheduleItem.StartingMinute + " - " + scheduleItem.EndingHour + " : " + scheduleItem.EndingMinute;
                                this.SelectedTimerSchedule.Add(new Schedule(scheduleItem.StartingHour, scheduleItem.StartingMinute, scheduleItem.EndingHour, scheduleItem.EndingMinute, txtSchedule));
                            }
                        }

                        // The height is recomputed after each TimerSchedule, so once the loop ends
                        // it matches the final row count at 57 per row.
                        this.ListviewHeight = this.SelectedTimerSchedule.Count * 57;
                    }

                    // Hero controllers hide the add-occurrence entry; all other controller types
                    // show it.
                    this.IsVisibleAddScheduleOccurence = this.mControllerType != LiteConfigurator.ControllerType.Hero;
                }
                else
                {
                    this.IsScheduleVisible = false;
                }
            }
        }

        /// <summary>
        /// Maps 1 to 4 to first through fourth and 5 to last. Any other value, including 0 and
        /// negatives, gives an empty string, and the schedule text then has no ordinal word.
        /// </summary>
        private string ForEveryNthInWord(int everyNth)
        {
            string everyNthNumberInWord = string.Empty;
            switch (everyNth)
            {
                case 1:
                    everyNthNumberInWord = "first";
                    break;
                case 2:
                    everyNthNumberInWord = "second";
                    break;
                case 3:
                    everyNthNumberInWord = "third";
                    break;
                case 4:
                    everyNthNumberInWord = "fourth";
                    break;
                case 5:
                    everyNthNumberInWord = "last";
                    break;
                default:
                    everyNthNumberInWord = string.Empty;
                    break;
            }

            return everyNthNumberInWord;
        }

        /// <summary>
        /// Removes a tapped row from the stored schedules and from the display list. Stored entries
        /// are matched by start and end hour and minute, not by object identity.
        /// </summary>
        private void RemoveSchedule(Schedule schedule)
        {
            if (this.ControlLoopSettings != null && this.ControlLoopSettings.TimerSchedules != null)
            {
                // On Ngc each TimerSchedule is one row, so only the first TimerSchedule with the
                // same four time values is removed, even when several match.
                if (this.mControllerType == LiteConfigurator.ControllerType.Ngc)
                {
                    List<TimerSchedule> deleteScheduleHero = this.ControlLoopSettings.TimerSchedules.Where(c => c.StartHour == schedule.StartingHour && c.StartMinute == schedule.StartingMinute && c.EndHour == schedule.EndingHour && c.EndMinute == schedule.EndingMinute).ToList();

                    if (deleteScheduleHero.Any())
                    {
                        this.ControlLoopSettings.TimerSchedules.Remove(deleteScheduleHero[0]);
                    }
                }
                else
                {
                    // All other controller types, Hero included, store rows in each
                    // TimerSchedule's ListSchedule. Every item with the same four time values is
                    // removed from every TimerSchedule. The tapped object itself is then removed
                    // by reference, which does nothing if it is not in the list.
                    foreach (TimerSchedule timerSchedule in this.ControlLoopSettings.TimerSchedules)
                    {
                        if (timerSchedule.ListSchedule != null && timerSchedule.ListSchedule.Any())
                        {
                            List<Schedule> deleteScheduleItems = timerSchedule.ListSchedule.Where(c => c.StartingHour == schedule.StartingHour && c.StartingMinute == schedule.StartingMinute && c.EndingHour == schedule.EndingHour && c.EndingMinute == schedule.EndingMinute).ToList();

                            foreach (Schedule item in deleteScheduleItems)
                            {
                                timerSchedule.ListSchedule.Remove(item);
                            }

                            timerSchedule.ListSchedule.Remove(schedule);
                        }
                    }
                }

                // The display list loses the row by reference and the height shrinks by 57, so
                // three rows at 171 become two at 114.
                this.SelectedTimerSchedule.Remove(schedule);
                this.ListviewHeight = this.SelectedTimerSchedule.Count * 57;
            }
            else
            {
                // With no loaded settings or no timer schedules, the schedule section is hidden
                // instead.
                this.IsScheduleVisible = false;
            }
        }

        private void EditSchedule(Schedule schedule)
        {
            // Editing opens the add-occurrence page only for Hero controllers. For Timer loops it
            // opens only while the IsFeedNow parameter still equals its original value; for
            // non-Timer Hero loops it opens whenever the null checks pass. The row itself is not
            // passed on, only the usual navigation parameters.
            if (this.ControlLoopSettings != null && this.ControlLoopSettings.TimerSchedules != null && schedule != null && this.mControllerType == LiteConfigurator.ControllerType.Hero
                && ((this.ControlLoopSettings.Parameters[(int)ControlParameterForHeroController.IsFeedNow].OriginalValue
                == this.ControlLoopSettings.Parameters[(int)ControlParameterForHeroController.IsFeedNow].ParameterValue)
                || !this.SelectedControlLoop.ControlLoopTypeName.Equals("Timer")))
            {
                this.OnScheduleOccurenceSelected();
            }
        }

        /// <summary>
        /// Calculates the slug end time.
        /// </summary>
        private void CalculateSlugEndTime()
        {
            // Sets the end time of the first item of the first slug schedule from the slug
            // parameters. Non-slug schedules and any later items are left as they are.
            if (this.ControlLoopSettings.TimerSchedules != null && this.ControlLoopSettings.TimerSchedules.Any())
            {
                List<TimerSchedule> modelSchedules = this.ControlLoopSettings.TimerSchedules.Where(c => c.IsSlugSchedule == true).ToList();

                if (modelSchedules != null && modelSchedules.Any() && modelSchedules[0].ListSchedule != null)
                {
                    if (modelSchedules[0].ListSchedule.Any())
                    {
                        int slugFeedIntervalMin = 0;
                        int slugFeedTimeMin = 0;
                        int slugFeedTimeSec = 0;

                        // Each enable flag is read with TryParse, so an empty or non-boolean value
                        // counts as false and the matching amount stays 0.
                        bool isSlugFeedIntervalEnabled;
                        bool.TryParse(this.ControlLoopSettings.Parameters[(int)ControlParameterForHeroController.SlugFeedIntervalEnable].ParameterValue, out isSlugFeedIntervalEnabled);
                        bool isGalSlugEnabled;
                        bool.TryParse(this.ControlLoopSettings.Parameters[(int)ControlParameterForHeroController.GallonSlugFeedTimeEnable].ParameterValue, out isGalSlugEnabled);
                        bool isSlugTimeSecEnabled;
                        bool.TryParse(this.ControlLoopSettings.Parameters[(int)ControlParameterForHeroController.SundayEnable].ParameterValue, out isSlugTimeSecEnabled);

                        if (isSlugFeedIntervalEnabled)
                        {
                            int.TryParse(this.ControlLoopSettings.Parameters[(int)ControlParameterForHeroController.SlugFeedInterval].ParameterValue, out slugFeedIntervalMin);
                        }

                        if (isGalSlugEnabled)
                        {
                            int.TryParse(this.ControlLoopSettings.Parameters[(int)ControlParameterForHeroController.SlugFeedTime].ParameterValue, out slugFeedTimeMin);
                        }

                        if (isSlugTimeSecEnabled)
                        {
                            int.TryParse(this.ControlLoopSettings.Parameters[(int)ControlParameterForHeroController.SlugDosageSetpoint].ParameterValue, out slugFeedTimeSec);
                        }

                        // All three amounts are added and treated as minutes. For example, 45, 30
                        // and 0 give 75 minutes, so EndingHour is 1 and EndingMinute 15.
                        // TimeSpan.Hours drops whole days, so 1500 minutes gives 1 and 0. A sum
                        // above 32767 makes Convert.ToInt16 throw OverflowException.
                        TimeSpan totalSlugFeedTime = TimeSpan.FromMinutes(Convert.ToInt16(slugFeedIntervalMin + slugFeedTimeMin + slugFeedTimeSec));
                        modelSchedules[0].ListSchedule[0].EndingHour = totalSlugFeedTime.Hours;
                        modelSchedules[0].ListSchedule[0].EndingMinute = totalSlugFeedTime.Minutes;
                    }
                }
            }
        }

        /// <summary>
        /// Validates the limits.
        /// </summary>
        /// <returns><c>true</c>, if limits was validated, <c>false</c> otherwise.</returns>
        private bool ValidateLimits()
        {
            // With no parameters loaded, validation fails.
            if (this.ControlParameters != null && this.ControlParameters.Any())
            {
                // OBC inhibitor loops and every NGC loop use their own validators. The checks
                // below cover all remaining cases, including OBC loops that are not inhibitor
                // loops.
                if (this.mControllerType == LiteConfigurator.ControllerType.Obc && this.SelectedControlLoop.ControlLoopTypeName.Equals("Inhibitor"))
                {
                    return this.ValidateLimitsObcControllerInhibitorLoop();
                }

                if (this.mControllerType == LiteConfigurator.ControllerType.Ngc)
                {
                    // NGC loops split on the text of the parameter at index 2: exactly TRASAR uses
                    // the TRASAR validator, and any other value uses the non-TRASAR one.
                    if (this.ControlParameters[2].ParameterValue == "TRASAR")
                    {
                        return this.ValidateLimitsNgcControllerTRASARControlSignal();
                    }

                    return this.ValidateLimitsNgcControllerNonTRASARControlSignal();
                }

                // TryParse leaves 0 when a value is missing or not a number, so an empty field
                // takes part in the comparisons below as 0.
                double highAlertLimit, lowAlertLimit;
                double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.HighAlert].ParameterValue, out highAlertLimit);
                double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.LowAlert].ParameterValue, out lowAlertLimit);

                double setpoint;
                double lowFailsafe;
                double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.Setpoint].ParameterValue, out setpoint);
                double setPointHyst;
                double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.SetpointHyst].ParameterValue, out setPointHyst);
                double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.LowFailsafe].ParameterValue, out lowFailsafe);

                // For Hero, when both proportional factor fields are visible and enabled, drop
                // rate divided by output must lie between 0.01 and 2 inclusive. For example, 1
                // over 4 gives 0.25 and passes, while 5 over 2 gives 2.5 and fails. An output of 0
                // with a positive drop rate gives infinity and fails.
                if (this.mControllerType == LiteConfigurator.ControllerType.Hero && this.ControlParameters[(int)ControlParameterForHeroController.ProportionalFactorDropRate].IsVisible &&
                            this.ControlParameters[(int)ControlParameterForHeroController.ProportionalFactorOutput].IsVisible &&
                            this.ControlParameters[(int)ControlParameterForHeroController.ProportionalFactorDropRate].IsEnabled &&
                            this.ControlParameters[(int)ControlParameterForHeroController.ProportionalFactorOutput].IsEnabled)
                {
                    double productFactorDropRate, proportionalFactorOutput;
                    double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.ProportionalFactorDropRate].ParameterValue, out productFactorDropRate);
                    double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.ProportionalFactorOutput].ParameterValue, out proportionalFactorOutput);

                    double proportionalCalculation = productFactorDropRate / proportionalFactorOutput;
                    if (proportionalCalculation < 0.01 || proportionalCalculation > 2)
                    {
                        this.limitsErrorMessage = AppResources.txtProportionalFactorRunsForOutputForEvery;
                        return false;
                    }
                }

                // The remaining checks run only when the low failsafe or the low alert is zero or
                // above. With both negative, validation passes at once.
                if (lowFailsafe >= 0 || lowAlertLimit >= 0)
                {
                    // Alert order is checked when either alert is nonzero. The low alert must be
                    // below the high alert while both alert fields are enabled, so low 10 with
                    // high 10 fails.
                    if (highAlertLimit != 0 || lowAlertLimit != 0)
                    {
                        if (lowAlertLimit >= highAlertLimit &&
                            this.ControlParameters[(int)ControlParameterForHeroController.HighAlert].IsEnabled &&
                            this.ControlParameters[(int)ControlParameterForHeroController.LowAlert].IsEnabled)
                        {
                            this.limitsErrorMessage = AppResources.txtHighLowAlertValidationAlert;
                            return false;
                        }
                    }

                    // OBC loops stop after the alert order check and pass. Other types go on to
                    // the setpoint and failsafe checks.
                    if (this.mControllerType != LiteConfigurator.ControllerType.Obc)
                    {
                        // With setpoint and hysteresis visible, the high alert must be above
                        // setpoint plus hysteresis and the low alert below setpoint minus
                        // hysteresis. With setpoint 100 and hysteresis 5, a high alert of 105 or a
                        // low alert of 95 fails.
                        if (this.ControlParameters[(int)ControlParameterForHeroController.Setpoint].IsVisible &&
                            this.ControlParameters[(int)ControlParameterForHeroController.SetpointHyst].IsVisible)
                        {
                            if (highAlertLimit <= setpoint + setPointHyst && this.ControlParameters[(int)ControlParameterForHeroController.HighAlert].IsEnabled)
                            {
                                this.limitsErrorMessage = AppResources.txtHighAlertValidationAlert;
                                return false;
                            }
                            else if (lowAlertLimit >= setpoint - setPointHyst &&
                                    this.ControlParameters[(int)ControlParameterForHeroController.LowAlert].IsEnabled)
                            {
                                this.limitsErrorMessage = AppResources.txtLowAlertValidationAlert;

                                return false;
                            }

                            // With both failsafe fields visible, the high alert must stay below
                            // the high failsafe and the low failsafe below the low alert. Each
                            // check applies only when both fields involved are enabled; a high
                            // alert of 120 with a high failsafe of 120 fails.
                            if (this.ControlParameters[(int)ControlParameterForHeroController.HighFailsafe].IsVisible &&
                                this.ControlParameters[(int)ControlParameterForHeroController.LowFailsafe].IsVisible)
                            {
                                double highFailsafeLimit, lowFailsafeLimit;
                                double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.HighFailsafe].ParameterValue, out highFailsafeLimit);
                                double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.LowFailsafe].ParameterValue, out lowFailsafeLimit);

                                if (highAlertLimit >= highFailsafeLimit && this.ControlParameters[(int)ControlParameterForHeroController.HighAlert].IsEnabled &&
                                    this.ControlParameters[(int)ControlParameterForHeroController.HighFailsafe].IsEnabled)
                                {
                                    this.limitsErrorMessage = AppResources.txtHighFailSafeAlertValidationAlert;
                                    return false;
                                }

                                if (lowFailsafeLimit >= lowAlertLimit && this.ControlParameters[(int)ControlParameterForHeroController.LowAlert].IsEnabled &&
                                this.ControlParameters[(int)ControlParameterForHeroController.LowFailsafe].IsEnabled)
                                {
                                    this.limitsErrorMessage = AppResources.txtLowFailSafeAlertValidationAlert;
                                    return false;
                                }

                                // When the setpoint fields are visible but the failsafe fields are
                                // not, the alert checks above decide alone, and validation passes
                                // after this block.
                                return true;
                            }

                            return true;
                        }
                        else
                        {
                            // Without visible setpoint fields, only the failsafe ordering is
                            // checked, using the same two rules as in the branch above.
                            if (this.ControlParameters[(int)ControlParameterForHeroController.HighFailsafe].IsVisible && this.ControlParameters[(int)ControlParameterForHeroController.LowFailsafe].IsVisible)
                            {
                                double highFailsafeLimit, lowFailsafeLimit;
                                double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.HighFailsafe].ParameterValue, out highFailsafeLimit);
                                double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.LowFailsafe].ParameterValue, out lowFailsafeLimit);

                                if (highAlertLimit >= highFailsafeLimit && this.ControlParameters[(int)ControlParameterForHeroController.HighAlert].IsEnabled &&
                                this.ControlParameters[(int)ControlParameterForHeroController.HighFailsafe].IsEnabled)
                                {
                                    this.limitsErrorMessage = AppResources.txtHighFailSafeAlertValidationAlert;
                                    return false;
                                }

                                if (lowFailsafeLimit >= lowAlertLimit && this.ControlParameters[(int)ControlParameterForHeroController.LowAlert].IsEnabled &&
                                this.ControlParameters[(int)ControlParameterForHeroController.LowFailsafe].IsEnabled)
                                {
                                    this.limitsErrorMessage = AppResources.txtLowFailSafeAlertValidationAlert;
                                    return false;
                                }

                                return true;
                            }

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

            // Reached only when ControlParameters is null or empty.
            return false;
        }

        /// <summary>
        /// Validates the limits NGC Controller TRASAR Control Signal
        /// </summary>
        /// <returns><c>true</c>, if limits was validated, <c>false</c> otherwise.</returns>
        private bool ValidateLimitsNgcControllerTRASARControlSignal()
        {
            // Alert values are read at the NGC inhibitor enum positions. Setpoint, TRASAR and
            // feeder limit values are read at the Hero enum positions and index 55. Every check
            // skips a value of 0, so zero acts as unset, and the first failing check sets the
            // message and returns.
            double highAlert, lowAlert;
            double.TryParse(this.ControlParameters[(int)ControlParameterForNgcControllerInhibitorControlLoop.AlertHigh].ParameterValue, out highAlert);
            double.TryParse(this.ControlParameters[(int)ControlParameterForNgcControllerInhibitorControlLoop.AlertLow].ParameterValue, out lowAlert);

            double lowSetpoint, setPointHyst, maxSetpointFeederLimit, minSetpointFeederLimit, trasarHighFailsafe, trasarSetpointHyst;
            double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.Setpoint].ParameterValue, out lowSetpoint);
            double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.SetpointHyst].ParameterValue, out setPointHyst);
            double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.TrasarHighFailsafe].ParameterValue, out trasarHighFailsafe);
            double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.TrasarSetpointHyst].ParameterValue, out trasarSetpointHyst);
            double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.MaxSetPointFeederLimit].ParameterValue, out maxSetpointFeederLimit);
            double.TryParse(this.ControlParameters[55].ParameterValue, out minSetpointFeederLimit);

            // The low alert must be below the high alert: low 20 with high 20 fails when both
            // alert fields are enabled.
            if (lowAlert != 0 && highAlert != 0 && lowAlert >= highAlert &&
                this.ControlParameters[(int)ControlParameterForNgcControllerInhibitorControlLoop.AlertLow].IsEnabled && this.ControlParameters[(int)ControlParameterForNgcControllerInhibitorControlLoop.AlertHigh].IsEnabled)
            {
                this.limitsErrorMessage = AppResources.txtHighLowAlertValidationAlert;
                return false;
            }

            // The TRASAR setpoint hysteresis must be below the low alert, and the high alert must
            // be below the TRASAR high failsafe. Each of these checks uses a different message.
            if (lowAlert != 0 && trasarSetpointHyst != 0 && trasarSetpointHyst >= lowAlert && this.ControlParameters[(int)ControlParameterForNgcControllerInhibitorControlLoop.AlertLow].IsEnabled && this.ControlParameters[(int)ControlParameterForHeroController.TrasarSetpointHyst].IsEnabled)
            {
                this.limitsErrorMessage = AppResources.txtHighLowAlertValidationAlert;
                return false;
            }

            if (highAlert != 0 && trasarHighFailsafe != 0 && highAlert >= trasarHighFailsafe && this.ControlParameters[(int)ControlParameterForNgcControllerInhibitorControlLoop.AlertHigh].IsEnabled && this.ControlParameters[(int)ControlParameterForHeroController.TrasarHighFailsafe].IsEnabled)
            {
                this.limitsErrorMessage = AppResources.txtHighFailSafeAlertValidationAlert;
                return false;
            }

            // Either the TRASAR hysteresis reaching the TRASAR high failsafe, or the value at
            // index 55 reaching the max setpoint feeder limit, fails with the high-low alert
            // message.
            if ((trasarSetpointHyst != 0 && trasarHighFailsafe != 0 && trasarSetpointHyst >= trasarHighFailsafe && this.ControlParameters[(int)ControlParameterForHeroController.TrasarSetpointHyst].IsEnabled && this.ControlParameters[(int)ControlParameterForHeroController.TrasarHighFailsafe].IsEnabled) ||
                (minSetpointFeederLimit != 0 && maxSetpointFeederLimit != 0 && minSetpointFeederLimit >= maxSetpointFeederLimit && this.ControlParameters[55].IsEnabled && this.ControlParameters[(int)ControlParameterForHeroController.MaxSetPointFeederLimit].IsEnabled))
            {
                this.limitsErrorMessage = AppResources.txtHighLowAlertValidationAlert;
                return false;
            }

            // Setpoint 50 with hysteresis 5 requires a high alert above 55 and a low alert below
            // 45, so a high alert of 55 fails.
            if (highAlert != 0 && lowSetpoint != 0 && setPointHyst != 0 && highAlert <= lowSetpoint + setPointHyst && this.ControlParameters[(int)ControlParameterForNgcControllerInhibitorControlLoop.AlertHigh].IsEnabled)
            {
                this.limitsErrorMessage = AppResources.txtHighAlertValidationAlert;
                return false;
            }

            if (lowAlert != 0 && lowSetpoint != 0 && setPointHyst != 0 && lowAlert >= lowSetpoint - setPointHyst && this.ControlParameters[(int)ControlParameterForHeroController.LowAlert].IsEnabled)
            {
                this.limitsErrorMessage = AppResources.txtLowAlertValidationAlert;

                return false;
            }

            // With no high alert set, the TRASAR high failsafe must reach setpoint plus
            // hysteresis: setpoint 50, hysteresis 5 and a failsafe of 52 fail.
            if (highAlert == 0 && lowSetpoint != 0 && setPointHyst != 0 && trasarHighFailsafe < lowSetpoint + setPointHyst && this.ControlParameters[(int)ControlParameterForHeroController.HighFailsafe].IsEnabled)
            {
                this.limitsErrorMessage = AppResources.txtHighFailSafeValidationAlert;
                return false;
            }

            // With no low alert set, a nonzero TRASAR hysteresis must not exceed setpoint minus
            // hysteresis: 46 against 45 fails, while 45 passes.
            if (lowAlert == 0 && lowSetpoint != 0 && setPointHyst != 0 && trasarSetpointHyst != 0 && trasarSetpointHyst > lowSetpoint - setPointHyst && this.ControlParameters[(int)ControlParameterForHeroController.LowFailsafe].IsEnabled)
            {
                this.limitsErrorMessage = AppResources.txtLowFailSafeValidationAlert;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the limits NGC Controller Non TRASAR Control Signal
        /// </summary>
        /// <returns><c>true</c>, if limits was validated, <c>false</c> otherwise.</returns>
        private bool ValidateLimitsNgcControllerNonTRASARControlSignal()
        {
            // Follows the same structure as the TRASAR validator, but uses the ordinary high and
            // low alerts and failsafes, all read at the Hero enum positions. Zero still means
            // unset for each check.
            double highAlert, lowAlert;
            double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.HighAlert].ParameterValue, out highAlert);
            double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.LowAlert].ParameterValue, out lowAlert);

            double lowSetpoint, setPointHyst, highFailSafe, lowFailSafe;
            double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.Setpoint].ParameterValue, out lowSetpoint);
            double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.SetpointHyst].ParameterValue, out setPointHyst);
            double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.HighFailsafe].ParameterValue, out highFailSafe);
            double.TryParse(this.ControlParameters[(int)ControlParameterForHeroController.LowFailsafe].ParameterValue, out lowFailSafe);

            // The ordering rules apply in turn: low alert below high alert, low failsafe below low
            // alert, high alert below high failsafe, and low failsafe below high failsafe.
            if (highAlert != 0 && lowAlert != 0 && lowAlert >= highAlert &&
                this.ControlParameters[(int)ControlParameterForHeroController.HighAlert].IsEnabled && this.ControlParameters[(int)ControlParameterForHeroController.LowAlert].IsEnabled)
            {
                this.limitsErrorMessage = AppResources.txtHighLowAlertValidationAlert;
                return false;
            }

            if (lowAlert != 0 && lowFailSafe != 0 && lowFailSafe >= lowAlert && this.ControlParameters[(int)ControlParameterForHeroController.LowAlert].IsEnabled && this.ControlParameters[(int)ControlParameterForHeroController.LowFailsafe].IsEnabled)
            {
                this.limitsErrorMessage = AppResources.txtHighLowAlertValidationAlert;
                return false;
            }

            if (highAlert != 0 && highFailSafe != 0 && highAlert >= highFailSafe && this.ControlParameters[(int)ControlParameterForHeroController.HighAlert].IsEnabled && this.ControlParameters[(int)ControlParameterForHeroController.HighFailsafe].IsEnabled)
            {
                this.limitsErrorMessage = AppResources.txtHighFailSafeAlertValidationAlert;
                return false;
            }

            if (lowFailSafe != 0 && highFailSafe != 0 && lowFailSafe >= highFailSafe && this.ControlParameters[(int)ControlParameterForHeroController.HighFailsafe].IsEnabled && this.ControlParameters[(int)ControlParameterForHeroController.LowFailsafe].IsEnabled)
            {
                this.limitsErrorMessage = AppResources.txtHighLowAlertValidationAlert;
                return false;
            }

            // Alerts must sit outside the setpoint band: setpoint 7 with hysteresis 0.5 requires a
            // high alert above 7.5 and a low alert below 6.5.
            if (highAlert != 0 && lowSetpoint != 0 && setPointHyst != 0 && highAlert <= lowSetpoint + setPointHyst && this.ControlParameters[(int)ControlParameterForHeroController.HighAlert].IsEnabled)
            {
                this.limitsErrorMessage = AppResources.txtHighAlertValidationAlert;
                return false;
            }

            if (lowAlert != 0 && lowSetpoint != 0 && setPointHyst != 0 && lowAlert >= lowSetpoint - setPointHyst && this.ControlParameters[(int)ControlParameterForHeroController.LowAlert].IsEnabled)
            {
                this.limitsErrorMessage = AppResources.txtLowAlertValidationAlert;

                return false;
            }

            // With no high alert, the high failsafe must reach setpoint plus hysteresis. With no
            // low alert, a nonzero low failsafe must not exceed setpoint minus hysteresis, so 6.6
            // fails against 6.5.
            if (highAlert == 0 && lowSetpoint != 0 && setPointHyst != 0 && highFailSafe < lowSetpoint + setPointHyst && this.ControlParameters[(int)ControlParameterForHeroController.HighFailsafe].IsEnabled)
            {
                this.limitsErrorMessage = AppResources.txtHighFailSafeValidationAlert;
                return false;
            }

            if (lowAlert == 0 && lowSetpoint != 0 && setPointHyst != 0 && lowFailSafe != 0 && lowFailSafe > lowSetpoint - setPointHyst && this.ControlParameters[(int)ControlParameterForHeroController.LowFailsafe].IsEnabled)
            {
                this.limitsErrorMessage = AppResources.txtLowFailSafeValidationAlert;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the limits obc controller inhibitor loop.
        /// </summary>
        /// <returns><c>true</c>, if limits obc controller inhibitor loop was validated, <c>false</c> otherwise.</returns>
        private bool ValidateLimitsObcControllerInhibitorLoop()
        {
            // The low alert must be below the high alert, and the alkalinity minimum below the
            // maximum. Values are read at the NGC inhibitor enum positions, while the alert
            // fields' enabled flags are read at the Hero enum positions.
            double highAlertLimit, lowAlertLimit, alkalinityMaxLimit, alkalinityMinLimit;
            bool isValidateAlertLimit = false, isValidateAlkalinityLimit = false;
            double.TryParse(this.ControlParameters[(int)ControlParameterForNgcControllerInhibitorControlLoop.AlertHigh].ParameterValue, out highAlertLimit);
            double.TryParse(this.ControlParameters[(int)ControlParameterForNgcControllerInhibitorControlLoop.AlertLow].ParameterValue, out lowAlertLimit);

            double.TryParse(this.ControlParameters[(int)ControlParameterForNgcControllerInhibitorControlLoop.AlkalinityMax].ParameterValue, out alkalinityMaxLimit);
            double.TryParse(this.ControlParameters[(int)ControlParameterForNgcControllerInhibitorControlLoop.AlkalinityMin].ParameterValue, out alkalinityMinLimit);

            // Each rule is checked only when its lower value is above 0 and both fields are
            // enabled. A low alert of 10 with a high alert of 8 fails; a low alert of 0 or less
            // skips the check.
            if (lowAlertLimit > 0)
            {
                if (lowAlertLimit >= highAlertLimit && this.ControlParameters[(int)ControlParameterForHeroController.HighAlert].IsEnabled
                                    && this.ControlParameters[(int)ControlParameterForHeroController.LowAlert].IsEnabled)
                {
                    isValidateAlertLimit = false;
                }
                else
                {
                    isValidateAlertLimit = true;
                }
            }
            else
            {
                isValidateAlertLimit = true;
            }

            if (alkalinityMinLimit > 0)
            {
                if (alkalinityMinLimit >= alkalinityMaxLimit && this.ControlParameters[(int)ControlParameterForNgcControllerInhibitorControlLoop.AlkalinityMax].IsEnabled
                    && this.ControlParameters[(int)ControlParameterForNgcControllerInhibitorControlLoop.AlkalinityMin].IsEnabled)
                {
                    isValidateAlkalinityLimit = false;
                }
                else
                {
                    isValidateAlkalinityLimit = true;
                }
            }
            else
            {
                isValidateAlkalinityLimit = true;
            }

            // A failure of either rule returns false with the same high-low alert message; both
            // passing returns true.
            if (isValidateAlertLimit)
            {
                if (isValidateAlkalinityLimit)
                {
                    return true;
                }
                else
                {
                    this.limitsErrorMessage = AppResources.txtHighLowAlertValidationAlert;
                    return false;
                }
            }

            this.limitsErrorMessage = AppResources.txtHighLowAlertValidationAlert;
            return false;
        }

        /// <summary>
        /// Saves the control settings.
        /// </summary>
        /// <returns>The control settings.</returns>
        private async Task SaveControlSettings()
        {
            // When the limits fail, limitsErrorMessage is shown and the user stays on the page
            // with nothing copied.
            if (this.ValidateLimits())
            {
                // Any parameter that is showing a field error also blocks saving and triggers the
                // min-max alert.
                if (this.ControlLoopSettings.Parameters.Where(c => c.ErrorMessageVisible == true).Count() > 0)
                {
                    App.Instance.DisplayAlert(AppResources.txtLimitsMaxMinValueAlert, AppResources.txtOk, null);
                }
                else
                {
                    // The loop stops at the first ListSchedule holding a changed item and leaves
                    // the flag true. A list with no changed item, or a null list, sets the flag
                    // false. An empty TimerSchedules list skips the loop, so the flag keeps its
                    // previous value.
                    if (this.ControlLoopSettings.TimerSchedules != null)
                    {
                        foreach (List<Schedule> scheduleItems in this.ControlLoopSettings.TimerSchedules.Select(c => c.ListSchedule).ToList())
                        {
                            if (scheduleItems != null && scheduleItems.Where(s => s.IsChanged == true).Count() > 0)
                            {
                                this.mIsSlugScheduleChanged = true;
                                break;
                            }
                            else
                            {
                                this.mIsSlugScheduleChanged = false;
                            }
                        }
                    }

                    // Values are copied only when the slave details, a parameter, a timer schedule
                    // or a slug schedule item reports a change. Otherwise the page goes straight
                    // back.
                    if ((this.ControlLoopSettings.SlaveDetails != null && this.ControlLoopSettings.SlaveDetails.IsChanged) ||
                         this.ControlLoopSettings.Parameters.Where(c => c.IsChanged == true).Count() > 0 ||
                         (this.ControlLoopSettings.TimerSchedules != null && (this.ControlLoopSettings.TimerSchedules.Where(c => c.IsChanged == true).Count() > 0 ||
                          this.mIsSlugScheduleChanged)))
                    {
                        // The full controller configuration is fetched, and the matching loop
                        // entries of the returned configuration are updated below.
                        this.PlatformControllerConfiguration = this.mConfigurationViewModel.GetControllerConfiguration();

                        if (this.PlatformControllerConfiguration != null && this.mSelectedControlLoop != null)
                        {
                            List<ControlLoopSetting> configControlLoopSettings = null;

                            // There are three ways to find the stored loop. OBC standalone slug
                            // feeders match on type id, method name and product id. When type id
                            // and method name match more than one stored loop, the first analog
                            // input tag and product id narrow the search. Otherwise type id and
                            // method name suffice.
                            if (this.mSelectedControlLoop.ControlLoopTypeId == LiteConfigurator.ControlLoopTypes.STANDALONE_SLUG_FEEDER.ToString() &&
                                this.mSelectedControlLoop.ProductDetail != null && this.mControllerType == LiteConfigurator.ControllerType.Obc)
                            {
                                // For OBC SSF the product id is different
                                configControlLoopSettings = this.PlatformControllerConfiguration.ControlLoopSettings.Where(c => c.ControlLoopType != null &&
                                c.ControlLoopType.ControlLoopTypeId == this.mSelectedControlLoop.ControlLoopTypeId &&
                                c.ControlLoopType.ControlMethodName == this.mSelectedControlLoop.ControlMethodName &&
                                c.ControlLoopType.ProductDetail.ProductId == this.mSelectedControlLoop.ProductDetail.ProductId).ToList();
                            }
                            else if (this.PlatformControllerConfiguration.ControlLoopSettings.Where(c => c.ControlLoopType != null &&
                                c.ControlLoopType.ControlLoopTypeId == this.mSelectedControlLoop.ControlLoopTypeId &&
                                c.ControlLoopType.ControlMethodName == this.mSelectedControlLoop.ControlMethodName).Count() > 1)
                            {
                                // For HERO SSF the ControlLoopTypeId and ControlMethodName is common for two feed pumps therefore need to check the analogInputTagName1
                                configControlLoopSettings = this.PlatformControllerConfiguration.ControlLoopSettings.Where(c => c.ControlLoopType != null &&
                                c.ControlLoopType.ControlLoopTypeId == this.mSelectedControlLoop.ControlLoopTypeId &&
                                c.ControlLoopType.ControlMethodName == this.mSelectedControlLoop.ControlMethodName &&
                                c.ControlLoopType.ProductDetail.AnalogInputTagName1 == this.mSelectedControlLoop.ProductDetail.AnalogInputTagName1 &&
                                c.ControlLoopType.ProductDetail.ProductId == this.mSelectedControlLoop.ProductDetail.ProductId).ToList();
                            }
                            else
                            {
                                configControlLoopSettings = this.PlatformControllerConfiguration.ControlLoopSettings.Where(c => c.ControlLoopType != null && c.ControlLoopType.ControlLoopTypeId == this.mSelectedControlLoop.ControlLoopTypeId && c.ControlLoopType.ControlMethodName == this.mSelectedControlLoop.ControlMethodName).ToList();
                            }

                            // ControlLoopSequence indexes into this filtered list, so it must be
                            // within the list's count for the loop being saved.
                            if (configControlLoopSettings != null && configControlLoopSettings.Any())
                            {
                                // Each parameter copies its value and original value onto the
                                // first stored parameter with the same ParameterName.
                                foreach (ControlParameter parameter in this.ControlLoopSettings.Parameters)
                                {
                                    List<ControlParameter> matchingControlParameter = new List<ControlParameter>();
                                        matchingControlParameter.AddRange(configControlLoopSettings[this.mSelectedControlLoop.ControlLoopSequence].Parameters.Where(c => c.ParameterName == parameter.ParameterName).ToList());
                                    if (matchingControlParameter.Any())
                                    {
                                        matchingControlParameter[0].ParameterValue = parameter.ParameterValue;
                                        matchingControlParameter[0].OriginalValue = parameter.OriginalValue;
                                    }
                                    else if (!string.IsNullOrEmpty(parameter.ParameterValue) && parameter.IsVisible)
                                    {
                                        // A parameter with no match in the stored loop is added
                                        // only when it has a value and is visible. It goes to the
                                        // filtered entry at ControlLoopSequence, the same entry
                                        // used for matching.
                                        configControlLoopSettings[this.mSelectedControlLoop.ControlLoopSequence].Parameters.Add(parameter);
                                    }
                                }

                                // CalculateSlugEndTime updates
                                // this.ControlLoopSettings.TimerSchedules, and that list is then
                                // set on the stored loop together with the slave details.
                                this.CalculateSlugEndTime();
                                configControlLoopSettings[this.mSelectedControlLoop.ControlLoopSequence].SlaveDetails = this.ControlLoopSettings.SlaveDetails;
                                configControlLoopSettings[this.mSelectedControlLoop.ControlLoopSequence].TimerSchedules = this.ControlLoopSettings.TimerSchedules;
                                // The stored loop is marked Pending using the enum name as text,
                                // the same form PopulateConfiguration compares for the manual
                                // control request.
                                configControlLoopSettings[this.mSelectedControlLoop.ControlLoopSequence].ControlLoopType.RequestStatusId = LiteConfigurator.RequestStatus.Pending.ToString();
                            }
                        }
                    }

                    // Navigation parameters are rebuilt before going back, so the previous page
                    // receives the same controller, loop and alarm keys this page read.
                    this.ClearNavigationParameters();
                    this.PrepareNavigationParameters();
                    this.GoBackCommand.Execute();
                }
            }
            else
            {
                App.Instance.DisplayAlert(this.limitsErrorMessage, AppResources.txtOk, null);
            }
        }

        /// <summary>
        /// Prepares the navigation parameters.
        /// </summary>
        private void PrepareNavigationParameters()
        {
            // Writes the keys that OnNavigatedTo reads, taken from the fields it set.
            // FacilityDisplayText and ControllerNameSerialNumber come from the navigation bar
            // titles.
            this.SetNavigationParameter("SelectedControlLoop", this.SelectedControlLoop);
            this.SetNavigationParameter("ControllerId", this.mControllerId);
            this.SetNavigationParameter("FacilityId", this.mSelectedFacilityId);
            this.SetNavigationParameter("FacilityDisplayText", this.NavigationBarTitle);
            this.SetNavigationParameter("ControllerNameSerialNumber", this.NavigationBarExtendedTitle);
            this.SetNavigationParameter("ControllerTechId", this.mConTechId);
            this.SetNavigationParameter("IsNextGenController", this.mIsNextGenController);
            this.SetNavigationParameter("ControllerPlatform", this.mControllerPlatform);

            // Push notifications are switched off through the app-wide flag each time parameters
            // are prepared.
            App.IsPushNotificationEnabled = false;

            // SelectedAlarm is always written, as null when no alarm came in.
            if (this.mSelectedAlarm != null)
            {
                this.SetNavigationParameter("SelectedAlarm", this.mSelectedAlarm);
            }
            else
            {
                this.SetNavigationParameter("SelectedAlarm", null);
            }
        }

        private void OnSlaveSelected()
        {
            // Opens SlavePage with this loop's parameters. On return, OnNavigatedTo refreshes the
            // slave count and schedule rows unless App.Instance.CurrentPage reads Control Loop
            // List.
            this.ClearNavigationParameters();
            this.PrepareNavigationParameters();
            this.NavigateTo("SlavePage", null);
        }

        private void OnScheduleOccurenceSelected()
        {
            // Opens AddScheduleOccurencePage. Both the add command and EditSchedule use this.
            this.ClearNavigationParameters();
            this.PrepareNavigationParameters();
            this.NavigateTo("AddScheduleOccurencePage", null);
        }

        /// <summary>
        /// Shows the feed now picker.
        /// </summary>
        /// <param name="obj">Object<see cref="object"/></param>
        private void ShowFeedNowPicker(object obj)
        {
            // The parameter must be a Picker: the cast throws for any other non-null object, and
            // null does nothing.
            if (obj != null)
            {
                Picker feedNowPicker = (Picker)obj;
                feedNowPicker.Focus();
            }
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // When arriving from any page other than the loop list, the already loaded settings
            // are redisplayed first. The value compared is the CurrentPage stored before this page
            // overwrites it below.
            if (App.Instance.CurrentPage != "Control Loop List")
            {
                this.UpdateSlaveCount();
                this.PopulateSchedule();
            }

            App.Instance.CurrentPage = this.Title;

            // On Android the keyboard is hidden through the platform IKeyboardInteractions
            // service.
            if (Device.RuntimePlatform == "Android")
            {
                DependencyService.Get<IKeyboardInteractions>().HideKeyboard();
            }

            // A missing or zero ControllerId keeps the id this page already had.
            if (this.GetNavigationParameter("ControllerId") != null && (int)this.GetNavigationParameter("ControllerId") != 0)
            {
                this.mControllerId = (int)this.GetNavigationParameter("ControllerId");
            }

            // ControllerTechId, FacilityDisplayText, ControllerNameSerialNumber and
            // IsNextGenController must be present, because unboxing or calling ToString on a null
            // result throws.
            this.mConTechId = (int)this.GetNavigationParameter("ControllerTechId");
            this.NavigationBarTitle = this.GetNavigationParameter("FacilityDisplayText").ToString();
            this.NavigationBarExtendedTitle = this.GetNavigationParameter("ControllerNameSerialNumber").ToString();

            this.mIsNextGenController = (bool)this.GetNavigationParameter("IsNextGenController");
            this.mControllerPlatform = (int?)this.GetNavigationParameter("ControllerPlatform");
            // Every later branch on Hero, Ngc, Obc or Lite depends on this value, so it is set
            // before the load starts.
            this.mControllerType = this.GetControllerType(this.mConTechId, this.mIsNextGenController, this.mControllerPlatform);

            // A null SelectedControlLoop keeps the loop that was already selected.
            if ((ControlLoopType)this.GetNavigationParameter("SelectedControlLoop") != null)
            {
                this.SelectedControlLoop = (ControlLoopType)this.GetNavigationParameter("SelectedControlLoop");
            }

            if (this.SelectedControlLoop != null && this.mControllerId != 0)
            {
                // The load starts here but is not awaited, so the favorite image and Hero timer
                // flag below may be set before the settings arrive.
                this.PopulateConfigurationCommand.Execute();
            }

            // The favorite image comes from the alarm when one was passed in. Otherwise it comes
            // from the facility's favorite state when a nonzero FacilityId was passed. With
            // neither, the image is left unchanged.
            if ((Alarm)this.GetNavigationParameter("SelectedAlarm") != null)
            {
                this.mSelectedAlarm = (Alarm)this.GetNavigationParameter("SelectedAlarm");
                this.FavoriteImage = this.mSelectedAlarm.IsFavorite == true ? (string)Application.Current.Resources["imgFavoriteWhite"] : (string)Application.Current.Resources["imgAddFavorite"];
            }
            else if (this.GetNavigationParameter("FacilityId") != null && (int)this.GetNavigationParameter("FacilityId") != 0)
            {
                this.mSelectedFacilityId = (int)this.GetNavigationParameter("FacilityId");
                this.FavoriteImage = this.mFacilitiesViewModel.IsFacilityAFavorite(this.mSelectedFacilityId) == true ? (string)Application.Current.Resources["imgFavoriteWhite"] : (string)Application.Current.Resources["imgAddFavorite"];
            }

            // SelectedControlLoop is read here without a null check when the controller is Hero,
            // so any navigation to a Hero controller must carry a loop.
            if (this.mControllerType.Equals(LiteConfigurator.ControllerType.Hero) &&
                this.SelectedControlLoop.ControlLoopTypeName == "Timer")
            {
                this.IsHeroControllerTimerLoop = true;
            }
            else
            {
                this.IsHeroControllerTimerLoop = false;
            }

            this.ControllerTypeInt = (int)this.mControllerType;
        }

        /// <summary>
        /// Called when [navigating to].
        /// </summary>
        /// <param name="parameters">Parameters.</param>
        public void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
        }
    }
}
