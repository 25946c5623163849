/*
 * Drives a page that shows one controller's active alarms and alarm history. Both lists are loaded
 * through the web API into the shared alarms view model and exposed as bindable collections.
 * OnNavigatedTo takes the facility, controller, technology and notification values from navigation
 * parameters, notification payloads or App.UrlSchemaParameters, then fires both refresh commands.
 * The active-alarm refresh runs facilities, controllers, alarms, an optional notification
 * acknowledgement and assets in sequence, because each later step reads fields the earlier one
 * sets. The command handlers copy this controller state into navigation parameters for the
 * follow-on pages, and a refresh event subscribed in the constructor and removed in Destroy lets
 * other code reload both lists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.ControllerApp.Views;
using Bratero.EnvisionApps.Library.AppCore;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using GalaSoft.MvvmLight;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Prism;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// All About Alarms History and active alaram list page
    /// </summary>
    public class AlarmsByControllerListPageViewModel : ViewModelBase, INavigationAware, INavigatedAware
    {
        #region Fields
        /// <summary>
        /// Holds one of two image resources, "imgFavoriteWhite" or "imgAddFavorite";
        /// ShowFavoriteImage switches between them by comparing against the first.
        /// </summary>
        private string mFavoriteImage;
        /// <summary>
        /// Set from the "ControllerTimeZoneName" parameter or from the matched controller in
        /// PopulateControllers, and passed on to every follow-on page.
        /// </summary>
        private string mControllerTimeZoneName;

        /// <summary>
        /// Set to true only by PopulateAssestsByControllerSerialNumber when the facility has asset
        /// parameters; nothing in this class sets it back to false.
        /// </summary>
        private bool mIsActionLogVisible;
        /// <summary>
        /// Starts false in the constructor and is switched on after a refresh once the controller
        /// is a SAC controller or the action log is available.
        /// </summary>
        private bool mIsEllipsisVisible;
        /// <summary>
        /// Starts as an empty string, so the detail and action log pages receive "" rather than
        /// null until a controller match or navigation parameter supplies a serial number.
        /// </summary>
        private string mControllerSerialNumber = string.Empty;

        /// <summary>
        /// Active Alaram List
        /// </summary>
        private ObservableCollection<Models.Alarm> mActiveAlarms;

        /// <summary>
        /// Alaram History List
        /// </summary>
        private ObservableCollection<Models.Alarm> mAlarmHistory;
        /// <summary>
        /// Facilitys
        /// </summary>
        private ObservableCollection<Facility> mDefaultFacilities;
        /// <summary>
        /// Passed to App.Instance.PopulateFacilitiesList when facilities have to be loaded.
        /// </summary>
        private IUserProfileViewModel mUserProfileViewModel;
        /// <summary>
        /// Controllers
        /// </summary>
        public ObservableCollection<Controller> mDefaultControllers;
        /// <summary>
        /// LoadActiveAlarms
        /// </summary>
        private bool mLoadingActiveAlarms;
        /// <summary>
        /// LoadAlarmHistory
        /// </summary>
        private bool mLoadingAlarmHistory;
        /// <summary>
        /// RefreshActiveAlarms
        /// </summary>
        private bool mIsRefreshActiveAlarms;
        /// <summary>
        /// RefreshAlarmsHistory
        /// </summary>
        private bool mIsRefreshAlarmsHistory;
        /// <summary>
        /// NextGenController
        /// </summary>
        private bool mIsNextGenController;
        /// <summary>
        /// HasAlarmHistory
        /// </summary>
        private bool mHasAlarmsHistory;
        /// <summary>
        /// HasActiveAlarms
        /// </summary>
        private bool mHasActiveAlarms;
        /// <summary>
        /// mControllerId
        /// </summary>
        private int mSelectedControllerId;
        /// <summary>
        /// mFacilityId
        /// </summary>
        private int mSelectedFacilityId;
        /// <summary>
        /// AcknowledgeNotification resources
        /// </summary>
        private bool mNotificationFlag;
        /// <summary>
        /// Zero means no type has been read; OnNavigatedTo falls back to 3 in that case. It is
        /// parsed with Int16.Parse, so values outside -32768 to 32767 throw OverflowException.
        /// </summary>
        private short mNotificationType;
        /// <summary>
        /// Zero means no notification to acknowledge; RefreshActiveAlarmData calls
        /// NotificationAcknowledge only when this and mNotificationType are both non-zero.
        /// </summary>
        private int mContAlarmLogId;
        /// <summary>
        /// Instance to send the message
        /// </summary> 
        private IEventAggregator mEventAggregator;
        /// <summary>
        /// Kept in a field so Destroy can pass the same delegate instance to Unsubscribe; Prism's
        /// default Subscribe holds the delegate weakly, so the field also keeps it from being
        /// collected while the page lives.
        /// </summary>
        private readonly Action mRefreshAlarmsAction;
        /// <summary>
        /// Controller Technology Id
        /// </summary>
        private ControllerTechnologyType mSelectedControllerTechnologyId;
        /// <summary>
        /// Source of the controller list and the favourite check; the view model state it holds is
        /// filled by App.Instance.PopulateControllerList.
        /// </summary>
        private IControllersViewModel mControllersViewModel;
        /// <summary>
        /// Queried for facilities after App.Instance.PopulateFacilitiesList fills it.
        /// </summary>
        private IFacilitiesViewModel mFacilitiesViewModel;
        /// <summary>
        /// Cache keyed by controller id; the Populate methods add fetched alarms here and then
        /// rebuild the bound collections from what it returns.
        /// </summary>
        private IAlarmsViewModel mAlarmsViewModel;
        /// <summary>
        /// Cache of asset parameters keyed by facility id, used to decide whether the action log
        /// entry is shown.
        /// </summary>
        private IRecommendationsViewModel mRecommendationsViewModel;
        /// <summary>
        /// Stays null until the "ControllerPlatform" parameter or a matched controller supplies a
        /// value, and is passed unchanged to the alarm detail page.
        /// </summary>
        private int? mControllerPlatform = null;
        #endregion

        #region Properties
        /// <summary>
        /// Instance for tabview.
        /// </summary>
        public TabViewItem SelectedTabViewItem { get; set; }

        /// <summary>
        /// Gets or sets the notification image.
        /// </summary>
        /// <value>The notification image.</value>
        public string FavoriteImage
        {
            // Bound by the view to pick the favourite icon.
            get { return mFavoriteImage; }
            // SetProperty updates the field and returns true only when the value changed, so the
            // extra notification is raised only on a real change.
            set { if (SetProperty(ref mFavoriteImage, value)) { RaisePropertyChanged(nameof(FavoriteImage)); } }
        }

        /// <summary>
        /// TimeZone name of the controller.
        /// </summary>
        public string ControllerAlarmTimeZoneName
        {
            // Bound by the view to label alarm times.
            get { return mControllerTimeZoneName; }
            // Notifies only when the time zone name actually changes, as SetProperty reports.
            set { if (SetProperty(ref mControllerTimeZoneName, value)) { RaisePropertyChanged(nameof(ControllerAlarmTimeZoneName)); } }
        }

        /// <summary>
        ///  Command to Show the Favourite Image
        /// </summary>
        public DelegateCommand ShowFavoriteImageCommand { get; }
        /// <summary>
        /// Refreshing of Active Alarms
        /// </summary>
        public DelegateCommand<object> RefreshActiveAlarmCommand { get; }
        /// <summary>
        /// Refreshing of Alarm History
        /// </summary>
        public DelegateCommand<object> RefreshAlarmHistoryCommand { get; }
        /// <summary>
        /// Command to Show the ChatPage
        /// </summary>
        public DelegateCommand<Alarm> ShowChatPageCommand { get; }
        /// <summary>
        /// Command to Show the SACLongPage
        /// </summary>
        public DelegateCommand<Alarm> ShowSacLogCommand { get; }
        /// <summary>
        /// Command to Show the AlarmDetails
        /// </summary>
        public DelegateCommand<Alarm> ShowAlarmDetailViewCommand { get; }
        /// <summary>
        /// Command to Show the Action Log
        /// </summary>
        public DelegateCommand<Alarm> ShowActionLogCommand { get; }

        /// <summary>
        /// Collection of Active Alarms.
        /// </summary>
        public ObservableCollection<Models.Alarm> ActiveAlarms
        {
            // Replaced wholesale by PopulateActiveAlarms rather than edited in place.
            get { return mActiveAlarms; }
            set
            {
                // Assigns without an equality check, so each refresh raises a change and the list
                // rebinds to the new collection instance.
                mActiveAlarms = value;
                // Needed because a new ObservableCollection instance raises no collection events
                // of its own to the old binding.
                RaisePropertyChanged(nameof(ActiveAlarms));
            }
        }
        /// <summary>
        /// Collection of Alaram History.
        /// </summary>
        public ObservableCollection<Models.Alarm> AlarmHistory
        {
            // Replaced wholesale by PopulateAlarmHistory on each successful fetch.
            get { return mAlarmHistory; }
            set
            {
                // Always notifies, even when the same instance is assigned, so the bound list
                // rebinds after every history load.
                mAlarmHistory = value;
                // Raised by name so the view picks up the new collection instance.
                RaisePropertyChanged(nameof(AlarmHistory));
            }
        }
        /// <summary>
        /// Is, loading Active alarms.
        /// </summary>
        public bool IsLoadingActiveAlarms
        {
            // True from construction until the first active-alarm refresh has passed the alarm and
            // acknowledgement steps.
            get { return mLoadingActiveAlarms; }
            set
            {
                // Written without an equality check, so every assignment raises a change
                // notification.
                mLoadingActiveAlarms = value;
                // Turned off both by RefreshActiveAlarmData and by the failure handler in
                // PopulateActiveAlarms.
                RaisePropertyChanged("IsLoadingActiveAlarms");
            }
        }
        /// <summary>
        /// Is, Refreshing Active alarms.
        /// </summary>
        public bool IsRefreshActiveAlarms
        {
            // Cleared by the failure handlers of PopulateFacilities, PopulateControllers and
            // PopulateActiveAlarms.
            get { return mIsRefreshActiveAlarms; }
            set
            {
                // No code in this class sets it to true; it is only reset to false after a failed
                // load.
                mIsRefreshActiveAlarms = value;
                // Notifies on every assignment, including repeated false values.
                RaisePropertyChanged("IsRefreshActiveAlarms");
            }
        }

        /// <summary>
        /// Is, loading Alarms history.
        /// </summary>
        public bool IsLoadingAlarmHistory
        {
            // True from construction until PopulateAlarmHistory has finished once.
            get { return mLoadingAlarmHistory; }
            set
            {
                // Written without an equality check, so every assignment raises a change
                // notification.
                mLoadingAlarmHistory = value;
                // Also cleared by the failure handler of PopulateAlarmHistory.
                RaisePropertyChanged("IsLoadingAlarmHistory");
            }
        }

        /// <summary>
        /// Is, Refreshing Alarms history.
        /// </summary>
        public bool IsRefreshAlarmsHistory
        {
            // Only reset to false by the history failure handler.
            get { return mIsRefreshAlarmsHistory; }
            set
            {
                // Written without an equality check, so each assignment notifies.
                mIsRefreshAlarmsHistory = value;
                // Notifies on every assignment, including repeated false values.
                RaisePropertyChanged("IsRefreshAlarmsHistory");
            }
        }

        /// <summary>
        /// Does Alarms for Alarm History list.
        /// </summary>
        public bool HasAlarmsHistory
        {
            // Drives the empty-history state; it is set true before each fetch, so the empty
            // message is hidden while loading.
            get { return mHasAlarmsHistory; }
            set
            {
                // Turns false only when a successful fetch yields no entries or the fetch fails.
                mHasAlarmsHistory = value;
                // Written without an equality check, so every assignment notifies.
                RaisePropertyChanged("HasAlarmsHistory");
            }
        }
        /// <summary>
        /// Does Alarms for Active Alarm List.
        /// </summary>
        public bool HasActiveAlarms
        {
            // Drives the empty state of the active list; it is set true before each fetch and
            // false only on an empty result or a failure.
            get { return mHasActiveAlarms; }
            set
            {
                // If the API returns null, this value stays true and the previous ActiveAlarms
                // collection is kept.
                mHasActiveAlarms = value;
                // Written without an equality check, so every assignment notifies.
                RaisePropertyChanged("HasActiveAlarms");
            }
        }
        /// <summary>
        /// Is ActionLog is Visible
        /// </summary>
        public bool IsActionLogVisible
        {
            // Read by RefreshActiveAlarmData to decide whether the ellipsis menu is shown.
            get { return mIsActionLogVisible; }
            // Notifies only on a real change, as reported by SetProperty.
            set { if (SetProperty(ref mIsActionLogVisible, value)) { RaisePropertyChanged(nameof(IsActionLogVisible)); } }
        }

        /// <summary>
        /// Is Ellipsis Visible
        /// </summary>
        public bool IsEllipsisVisible
        {
            // Bound by the view to show the ellipsis menu.
            get { return mIsEllipsisVisible; }
            // Notifies only on a real change, as reported by SetProperty.
            set { if (SetProperty(ref mIsEllipsisVisible, value)) { RaisePropertyChanged(nameof(IsEllipsisVisible)); } }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="AlarmsByControllerListPageViewModel"/> class
        /// </summary>
        /// <param name="navigationService">Instance of navigation service to perform navigation operations</param>
        /// <param name="eventAggregatorInstance">Event Aggregator instance</param>
        /// <param name="userProfileViewModel">user Profile view model instance</param>
        /// <param name="controllersViewModel">controllers view model instance</param>
        /// <param name="recommendationsViewModel">recommendations view model instance</param>
        /// <param name="alarmsViewModelInstance">alarms view model instance</param>
        /// <param name="facilitiesViewModel">facilities view model instance</param>
        /// <param name="customNavigationHelper">custom navigation helper instance</param>
        public AlarmsByControllerListPageViewModel(
            INavigationService navigationService,
            IEventAggregator eventAggregatorInstance,
            IUserProfileViewModel userProfileViewModel,
            IControllersViewModel controllersViewModel,
            IRecommendationsViewModel recommendationsViewModel,
            IAlarmsViewModel alarmsViewModelInstance,
            IFacilitiesViewModel facilitiesViewModel,
            ICustomNavigationHelper customNavigationHelper)
            : base(navigationService, customNavigationHelper, "Active Alarms screen")
        {
            // Dependencies are stored before any command is built, because the commands and the
            // event subscription below call into them.
            mControllersViewModel = controllersViewModel;
            // The alarms view model is the cache both Populate methods fill and read back.
            mAlarmsViewModel = alarmsViewModelInstance;
            // Used by PopulateFacilities to resolve the facility name.
            mFacilitiesViewModel = facilitiesViewModel;
            // Passed along when the facility list has to be populated.
            mUserProfileViewModel = userProfileViewModel;
            // Stored so Destroy can unsubscribe from the same aggregator.
            mEventAggregator = eventAggregatorInstance;
            // Used by the asset step to decide on the action log.
            mRecommendationsViewModel = recommendationsViewModel;
            // Also stored into App.Instance.CurrentPage by OnNavigatedTo.
            Title = "Active Alarms and Alarm History";

            // Initialize commands
            RefreshActiveAlarmCommand = new DelegateCommand<object>(async (list) => await RefreshActiveAlarmData(list));
            // The async lambda becomes an async void Action, so Execute returns at the first await
            // and does not wait for the refresh to complete.
            RefreshAlarmHistoryCommand = new DelegateCommand<object>(async (list) => await RefreshAlarmHistoryData(list));
            // The toggle only changes the displayed image.
            ShowFavoriteImageCommand = new DelegateCommand(ShowFavoriteImage);
            // Each Alarm command passes the tapped item straight to its handler, which ignores a
            // null item.
            ShowActionLogCommand = new DelegateCommand<Alarm>(alarmItem => ShowActionLog(alarmItem));
            // Opens the chat page for the tapped alarm.
            ShowChatPageCommand = new DelegateCommand<Alarm>(alarmItem => ShowChatPage(alarmItem));
            // Opens the SAC log page for the tapped alarm.
            ShowSacLogCommand = new DelegateCommand<Alarm>(alarmItem => ShowSacLogPage(alarmItem));
            // Opens the detail page for the tapped alarm.
            ShowAlarmDetailViewCommand = new DelegateCommand<Alarm>(alarmItem => ShowAlarmDetailPage(alarmItem));
            // Reloads both lists when RefreshActiveAlarmsListEvent is published elsewhere in the
            // app.
            mRefreshAlarmsAction = () =>
            {
                // A null argument marks a non pull-to-refresh run, so no list refresh indicator is
                // ended and each list is fetched once.
                RefreshAlarmHistoryCommand.Execute(null);
                // History is started first, but because Execute does not wait, both refreshes run
                // at the same time.
                RefreshActiveAlarmCommand.Execute(null);
            };
            // Subscribed for the page's lifetime and removed in Destroy.
            mEventAggregator.GetEvent<App.RefreshActiveAlarmsListEvent>().Subscribe(mRefreshAlarmsAction);
            // Both loading flags start true so the loading indicators show before OnNavigatedTo
            // starts the first refresh.
            IsLoadingActiveAlarms = true;
            // Cleared after PopulateAlarmHistory finishes or fails.
            IsLoadingAlarmHistory = true;
            // The ellipsis stays hidden until a refresh finds a SAC controller or asset
            // parameters.
            IsEllipsisVisible = false;
        }
        #endregion

        #region Command Events

        /// <summary>
        /// Show Chat Page
        /// </summary>
        private void ShowChatPage(Alarm alarm)
        {
            // Parameters are cleared first so values from an earlier navigation do not leak into
            // this one.
            ClearNavigationParameters();
            // The chat page receives the same facility and controller context this page was opened
            // with.
            SetNavigationParameter("FacilityId", mSelectedFacilityId);
            // The controller id lets the chat page look up the same alarm context.
            SetNavigationParameter("ControllerId", mSelectedControllerId);
            // The facility and controller titles are forwarded for the chat page's header.
            SetNavigationParameter("FacilityDisplayText", NavigationBarTitle);
            // Forwarded so the chat page shows the same controller title.
            SetNavigationParameter("ControllerNameSerialNumber", NavigationBarExtendedTitle);
            // Forwarded so the chat page knows whether the controller is a SAC controller.
            SetNavigationParameter("IsSacController", IsSacControllerVisiblity);
            // Forwarded so alarm times on the chat page use the controller's zone.
            SetNavigationParameter("ControllerTimeZoneName", ControllerAlarmTimeZoneName);
            // Reset even when alarm is null, in which case the parameters are set but no
            // navigation happens.
            App.ParameterIdForData = null;
            // A null item does nothing beyond the setup above.
            if (alarm != null)
            {
                // The alarm and parameter ids identify which alarm the chat is about.
                SetNavigationParameter("AlarmId", alarm.AlarmID);
                // The alarm's parameter id is passed along with its alarm id.
                SetNavigationParameter("ParameterId", alarm.ParameterID);
                // Push notifications are switched off before entering the chat page.
                App.IsPushNotificationEnabled = false;
                // Telemetry records the alarm id before navigating.
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Alarm", alarm.AlarmID);
                // The page is opened under the route name "AlarmsChatPage".
                NavigateTo("AlarmsChatPage");
            }
        }

        /// <summary>
        ///Sac Log Command
        /// </summary>
        private void ShowSacLogPage(Alarm alarm)
        {
            // Parameters are cleared first so stale values from an earlier navigation are dropped.
            ClearNavigationParameters();
            // The facility and controller context matches what ShowChatPage sends.
            SetNavigationParameter("FacilityId", mSelectedFacilityId);
            // The controller id identifies the controller whose SAC log is shown.
            SetNavigationParameter("ControllerId", mSelectedControllerId);
            // The facility title is forwarded for the target page's header.
            SetNavigationParameter("FacilityDisplayText", NavigationBarTitle);
            // The controller title is forwarded for the target page's header.
            SetNavigationParameter("ControllerNameSerialNumber", NavigationBarExtendedTitle);
            // Forwarded so the target page knows whether the controller is a SAC controller.
            SetNavigationParameter("IsSacController", IsSacControllerVisiblity);
            // Forwarded so alarm times on the target page use the controller's zone.
            SetNavigationParameter("ControllerTimeZoneName", ControllerAlarmTimeZoneName);
            // Reset before the null check, as in ShowChatPage.
            App.ParameterIdForData = null;
            // A null item stops before navigation.
            if (alarm != null)
            {
                // The alarm and parameter ids select the entry to show.
                SetNavigationParameter("AlarmId", alarm.AlarmID);
                // The alarm's parameter id is passed along with its alarm id.
                SetNavigationParameter("ParameterId", alarm.ParameterID);
                // Unlike ShowChatPage, this handler leaves App.IsPushNotificationEnabled
                // unchanged.
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Alarm", alarm.AlarmID);
                // Navigates under the route name "AlarmActionLogPage".
                NavigateTo("AlarmActionLogPage");
            }
        }

        /// <summary>
        ///Alarm Detail Page Command
        /// </summary>
        /// <param name="alarm"></param>
        private void ShowAlarmDetailPage(Alarm alarm)
        {
            // Nothing is cleared or sent when no alarm is given.
            if(alarm!=null)
            {
                // Clearing happens inside the null check here, so earlier parameters survive a
                // null tap.
                ClearNavigationParameters();
                // The enum is sent as a plain int, which the Enum.ToObject read in OnNavigatedTo
                // turns back into ControllerTechnologyType.
                int controllertechid = (int)mSelectedControllerTechnologyId;
                // The detail page receives the full controller context, including fields filled by
                // PopulateControllers.
                SetNavigationParameter("FacilityId", mSelectedFacilityId);
                // The alarm id identifies which alarm's details are shown.
                SetNavigationParameter("AlarmId", alarm.AlarmID);
                // The facility title is forwarded for the detail page's header.
                SetNavigationParameter("FacilityDisplayText", NavigationBarTitle);
                // The controller title is forwarded for the detail page's header.
                SetNavigationParameter("ControllerNameSerialNumber", NavigationBarExtendedTitle);
                // The controller id is sent alongside its technology id below.
                SetNavigationParameter("ControllerId", mSelectedControllerId);
                // The technology id is sent as the int converted above.
                SetNavigationParameter("ControllerTechId", controllertechid);
                // Empty until a controller or navigation parameter supplies a serial number.
                SetNavigationParameter("ControllerSerialNumber", mControllerSerialNumber);
                // Forwarded so the detail page knows whether the controller is a SAC controller.
                SetNavigationParameter("IsSacController", IsSacControllerVisiblity);
                // Forwarded so the detail page shows times in the controller's zone.
                SetNavigationParameter("ControllerTimeZoneName", ControllerAlarmTimeZoneName);
                // Forwarded so the detail page knows whether the controller is next-gen.
                SetNavigationParameter("IsNextGenController", mIsNextGenController);
                // May be null when no platform was received or matched.
                SetNavigationParameter("ControllerPlatform", mControllerPlatform);
                // Reset before navigating, as in the other handlers.
                App.ParameterIdForData = null;
                // Both the facility and the alarm are reported to telemetry.
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Facility", mSelectedFacilityId);
                // The alarm id is reported after the facility.
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Alarm", alarm.AlarmID);
                // Navigates under the route name "AlarmDetailsPage".
                NavigateTo("AlarmDetailsPage");
            }
        }

        /// <summary>
        /// Show the Favourite Image
        /// </summary>
        private void ShowFavoriteImage()
        {
            // Swaps images: when the current value equals the "imgFavoriteWhite" resource it
            // becomes "imgAddFavorite", otherwise it becomes "imgFavoriteWhite", so a null
            // starting value also ends up white.
            FavoriteImage = FavoriteImage == (string)(Application.Current.Resources["imgFavoriteWhite"]) ? (string)(Application.Current.Resources["imgAddFavorite"]) : (string)(Application.Current.Resources["imgFavoriteWhite"]);
        }

        /// <summary>
        /// Show ActionLog Page.
        /// </summary>
        /// <param name="alarm"></param>
        private void ShowActionLog(Alarm alarm)
        {
            // A null item leaves the navigation parameters untouched.
            if (alarm != null)
            {
                // Parameters are cleared inside the null check, so earlier parameters survive a
                // null tap.
                ClearNavigationParameters();
                // The facility id is the first piece of context sent.
                SetNavigationParameter("FacilityId", mSelectedFacilityId);
                // The facility title is forwarded for the target page's header.
                SetNavigationParameter("FacilityDisplayText", NavigationBarTitle);
                // Reset between parameter writes; the order relative to the other calls has no
                // effect here.
                App.ParameterIdForData = null;
                // The alarm id identifies the tapped alarm.
                SetNavigationParameter("AlarmId", alarm.AlarmID);
                // The controller title is forwarded for the target page's header.
                SetNavigationParameter("ControllerNameSerialNumber", NavigationBarExtendedTitle);
                // The controller id is sent alongside its technology id below.
                SetNavigationParameter("ControllerId", mSelectedControllerId);
                // Converted to int in the same way as in ShowAlarmDetailPage.
                int controllertechid = (int)mSelectedControllerTechnologyId;
                // The technology id is sent as the int converted above.
                SetNavigationParameter("ControllerTechId", controllertechid);
                // Empty until a controller or navigation parameter supplies a serial number.
                SetNavigationParameter("ControllerSerialNumber", mControllerSerialNumber);
                // Forwarded so the target page knows whether the controller is a SAC controller.
                SetNavigationParameter("IsSacController", IsSacControllerVisiblity);
                // Forwarded so the target page shows times in the controller's zone.
                SetNavigationParameter("ControllerTimeZoneName", ControllerAlarmTimeZoneName);
                // Unlike the detail page, no ControllerPlatform is sent.
                SetNavigationParameter("IsNextGenController", mIsNextGenController);
                // The action log command opens the page registered as
                // "RecommendationsSummaryPage".
                NavigateTo("RecommendationsSummaryPage");
            }
        }
        #endregion

        #region refresh and populate data

        /// <summary>
        /// Refreshing ActiveAlarm List
        /// </summary>
        private async Task RefreshActiveAlarmData(object obj)
        {
            // Set again here because later refreshes, such as the aggregator event, start after
            // the flag was cleared.
            IsLoadingActiveAlarms = true;

            // Populate Facilities
            if (mDefaultFacilities == null && mSelectedFacilityId != 0)
                await PopulateFacilities();
            // Populate Controllers
            await PopulateControllers();

            // Fetches the active alarms with the controller flags just resolved.
            await PopulateActiveAlarms();

            // Acknowledges only for a page opened from a notification that carried a log id;
            // OnNavigatedTo falls back to type 3, so a non-zero log id is enough.
            if (mContAlarmLogId != 0 && mNotificationType != 0)
            {
                // The acknowledgement runs after the alarm fetch and before the loading flag is
                // cleared.
                await NotificationAcknowledge();
            }

            // The spinner stops before the asset lookup, so the list is shown while assets are
            // still loading.
            IsLoadingActiveAlarms = false;
            // The asset step must finish before the ellipsis check below, because it is what sets
            // IsActionLogVisible.
            await PopulateAssestsByControllerSerialNumber();
            // The ellipsis is only turned on here; a run that finds neither condition leaves an
            // earlier true value in place.
            if (IsSacControllerVisiblity || IsActionLogVisible)
            {
                // Shown once the controller is a SAC controller or the action log is available.
                IsEllipsisVisible = true;
            }
            // A non-null argument comes from pull-to-refresh; the alarms are fetched once more and
            // the RadListView's refresh indicator is ended.
            if (obj != null)
            {
                // Fetches the active alarms again before the indicator is ended.
                await PopulateActiveAlarms();
                (obj as RadListView)?.EndRefresh();
            }
        }

        /// <summary>
        /// Refreshing AlarmHistory List
        /// </summary>
        private async Task RefreshAlarmHistoryData(object obj)
        {
            // Shows the loading indicator for the history list.
            IsLoadingAlarmHistory = true;
            // Reads mIsNextGenController as it stands when called; on navigation this can be the
            // parameter value, since the active-alarm refresh that updates it runs at the same
            // time.
            await PopulateAlarmHistory();
            // Cleared after the fetch, whether it succeeded or the failure handler already cleared
            // it.
            IsLoadingAlarmHistory = false;

            // Same pull-to-refresh handling as the active list: fetch again, then end the
            // RadListView indicator.
            if (obj != null)
            {
                // Fetches the history again before the indicator is ended.
                await PopulateAlarmHistory();
                (obj as RadListView)?.EndRefresh();              
            }
        }

        /// <summary>
        /// Populate Facility List.
        /// </summary>
        private async Task PopulateFacilities()
        {
            // Without a connection only the no-internet alert is shown and mDefaultFacilities
            // stays null.
            bool isDataConnected = await App.IsDataConnected();
            if (isDataConnected)
            {
                // Exceptions from the fetch are caught here rather than passed to a
                // PerformActionAsync failure handler as in the other loaders.
                try
                {
                    // Fills mFacilitiesViewModel; the list is then read back from it below.
                    await App.Instance.PopulateFacilitiesList(mUserProfileViewModel, mFacilitiesViewModel);
                    // Guards against a missing facilities view model before reading from it.
                    if (mFacilitiesViewModel != null)
                    {
                        // Once non-null, this list stops RefreshActiveAlarmData from loading
                        // facilities again.
                        mDefaultFacilities = mFacilitiesViewModel.GetFacilities();
                        // An empty list leaves the title as set during navigation.
                        if (mDefaultFacilities != null && mDefaultFacilities.Count() > 0)
                        {
                            // Picks the display text of the facility whose Id equals
                            // mSelectedFacilityId, or null when none matches.
                            string selectedFacility = mDefaultFacilities.Where(x => x.Id == mSelectedFacilityId).Select(x => x.DisplayText).FirstOrDefault();
                            // The title is overwritten only with a non-empty match, so a missing
                            // facility keeps the navigation title.
                            if (!string.IsNullOrEmpty(selectedFacility))
                                NavigationBarTitle = selectedFacility;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Resets the refresh flag so a failed load does not leave the refresh state
                    // set.
                    IsRefreshActiveAlarms = false;
                    // Logs the failure with the standard failure message.
                    AlarmsServiceClientHelper.LogExceptions(ex, AppResources.txtFailureMessage);
                }
            }
            else
            {
                // No request is attempted while offline.
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
            }
        }

        /// <summary>
        /// Refreshing the Controllers
        /// </summary>
        private async Task PopulateControllers()
        {
            // Controllers are queried only when a connection is available.
            bool isDataConnected = await App.IsDataConnected();
            if (isDataConnected)
            {
                // The first delegate does the work and returns true; the ex delegate runs on
                // failure.
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    // Fills mControllersViewModel for this facility and technology; the list is
                    // then read back from it.
                    App.Instance.PopulateControllerList(mSelectedFacilityId, mSelectedControllerTechnologyId, mControllersViewModel);
                    // Null-conditional access leaves mDefaultControllers null when no controllers
                    // view model is set.
                    mDefaultControllers = mControllersViewModel?.GetControllers();
                    // A null or empty list skips the match, keeping the values read during
                    // navigation.
                    if (mDefaultControllers?.Any() == true)
                    {
                        // Finds the controller whose ControllerID equals mSelectedControllerId; no
                        // match leaves every field below unchanged.
                        var currentController = mDefaultControllers.FirstOrDefault(x => x.ControllerID == mSelectedControllerId);
                        if (currentController != null)
                        {
                            // Builds the header from name and serial separated by one space, e.g.
                            // "Pump A" and "12345" give "Pump A 12345".
                            NavigationBarExtendedTitle = currentController.ControllerName + " " + currentController.SerialNumber;
                            // Overwrites any serial number received through navigation with the
                            // one from the controller list.
                            mControllerSerialNumber = currentController.SerialNumber;
                            // Overwrites the next-gen flag used by the alarm and history requests.
                            mIsNextGenController = currentController.IsNextGenController;
                            // Overwrites the SAC flag copied onto each alarm item and used for the
                            // ellipsis.
                            IsSacControllerVisiblity = currentController.IsSACController;
                            // Overwrites the time zone name received through navigation.
                            ControllerAlarmTimeZoneName = currentController.ControllerTimeZoneName;
                            // Overwrites the platform sent to the detail page.
                            mControllerPlatform = currentController.ControllerPlatform;
                        }
                    }

                    // The return value carries no data; the results are applied through the fields
                    // above.
                    return true;
                }, (ex) =>
                {
                    // On failure the refresh flag is reset and a toast is shown.
                    IsRefreshActiveAlarms = false;
                    // Shows the standard failure message as a toast.
                    ShowToastMessage(AppResources.txtFailureMessage);
                });
            }
            else
            {
                // No request is attempted while offline.
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
            }
        }

        /// <summary>
        /// Populate Active Alarm List.
        /// </summary>
        private async Task PopulateActiveAlarms()
        {
            // Alarms are fetched only when a connection is available.
            bool isDataConnected = await App.IsDataConnected();
            if (isDataConnected)
            {
                // The fetch runs inside PerformActionAsync with a failure handler and diagnostic
                // details.
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    // Set before the request so the empty-state view stays hidden while loading.
                    HasActiveAlarms = true;
                    // Result waits for the web API task inside the delegate; the technology enum
                    // is sent as its int value.
                    var alarms = App.WebApi.GetActiveAlarmsByControllerId(mSelectedControllerId, (int)mSelectedControllerTechnologyId, mIsNextGenController).Result;
                    // A null response skips the update and leaves the previous collection and a
                    // true HasActiveAlarms.
                    if (alarms != null)
                    {
                        // Stores the fetched alarms in the shared cache under this controller id.
                        mAlarmsViewModel.AddActiveAlarmsByControllerId(mSelectedControllerId, alarms);
                        // The bound list is rebuilt from the cache, not straight from the
                        // response.
                        ActiveAlarms = new ObservableCollection<Alarm>(mAlarmsViewModel.GetActiveAlarmsByControllerId(mSelectedControllerId));
                        // An empty list switches to the empty-state view.
                        if (ActiveAlarms.Any())
                        {
                            // Select is lazy, so the ToList call is what actually runs this lambda
                            // over every item to copy the controller flags onto each alarm.
                            ActiveAlarms.Select(item =>
                            {
                                // Copies the SAC flag from the controller onto the alarm.
                                item.IsSacController = IsSacControllerVisiblity;
                                // Copies the next-gen flag from the controller onto the alarm.
                                item.IsControllerNextGen = mIsNextGenController;
                                // The same item is returned; the list built by ToList is
                                // discarded.
                                return item;
                            }).ToList();
                        }
                        else
                        {
                            // Reached only after a successful fetch that produced no alarms for
                            // this controller.
                            HasActiveAlarms = false;
                        }

                    }
                    // The return value only reports that the delegate completed.
                    return true;
                }, (ex) =>
                {
                    // Failure clears both progress flags and shows the empty state with a toast.
                    IsRefreshActiveAlarms = false;
                    // Stops the loading indicator after a failed fetch.
                    IsLoadingActiveAlarms = false;
                    // Shows the empty state after a failed fetch.
                    HasActiveAlarms = false;
                    // Shows the standard failure message as a toast.
                    ShowToastMessage(AppResources.txtFailureMessage);
                }, new ServiceDiagnostics() { ServiceName = "GetAlarmsByControllerIdAsync", ServiceDetails = new Dictionary<string, string>()
                {
                    { "controllerId", mSelectedControllerId.ToString() } , { "controllerTechnologyId", mSelectedControllerTechnologyId.ToString() }, { "isNextGenController", mIsNextGenController.ToString()}, {"NUM_DAYS_OF_ALARMS_BY_CONTROLLERS", AppSettingsManager.Settings["NUM_DAYS_OF_ALARMS_BY_CONTROLLERS"].ToString() }
                }});
            }
            else
            {
                // No request is attempted while offline.
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
            }
        }

        /// <summary>
        /// Populate Alarm History List
        /// </summary>
        private async Task PopulateAlarmHistory()
        {
            // History is fetched only when a connection is available.
            bool isDataConnected = await App.IsDataConnected();
            if (isDataConnected)
            {
                // Mirrors PopulateActiveAlarms, with the history API and cache methods in its
                // place.
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    // Set before the request so the empty message stays hidden while loading.
                    HasAlarmsHistory = true;
                    // Result waits for the history request inside the delegate, using the same
                    // controller id, technology and next-gen flag as the active list.
                    var alarms = App.WebApi.GetAlarmsHistoryByControllerId(mSelectedControllerId, (int)mSelectedControllerTechnologyId, mIsNextGenController).Result;
                    // A null response leaves AlarmHistory unchanged and HasAlarmsHistory true.
                    if (alarms != null)
                    {
                        // Stores the fetched history in the shared cache under this controller id.
                        mAlarmsViewModel.AddAlarmsHistoryByControllerId(mSelectedControllerId, alarms);
                        // Rebuilt from the cache so the view sees what the alarms view model holds
                        // for this controller.
                        AlarmHistory = new ObservableCollection<Alarm>(mAlarmsViewModel.GetAlarmsHistoryByControllerId(mSelectedControllerId));
                        // An empty history switches to the empty message.
                        if (AlarmHistory.Any())
                        {
                            // ToList forces the lazy Select, so each history item receives the
                            // controller's SAC and next-gen flags.
                            AlarmHistory.Select(item =>
                            {
                                // Copies the SAC flag from the controller onto the history entry.
                                item.IsSacController = IsSacControllerVisiblity;
                                // Copies the next-gen flag from the controller onto the history
                                // entry.
                                item.IsControllerNextGen = mIsNextGenController;
                                // The same item is returned; the list built by ToList is
                                // discarded.
                                return item;
                            }).ToList();
                        }
                        else
                        {
                            // Reached only after a successful fetch that produced no history for
                            // this controller.
                            HasAlarmsHistory = false;
                        }
                    }
                    // The return value only reports that the delegate completed.
                    return true;
                }, (ex) =>
                {
                    // Failure clears both history progress flags, shows the empty state and a
                    // toast.
                    IsRefreshAlarmsHistory = false;
                    // Stops the loading indicator after a failed fetch.
                    IsLoadingAlarmHistory = false;
                    // Shows the empty message after a failed fetch.
                    HasAlarmsHistory = false;
                    // Shows the standard failure message as a toast.
                    ShowToastMessage(AppResources.txtFailureMessage);
                }, new ServiceDiagnostics() { ServiceName = "GetAlarmsHistoryByControllerId", ServiceDetails = new Dictionary<string, string>()
                {
                    { "controllerId", mSelectedControllerId.ToString() } , { "conTechId", mSelectedControllerTechnologyId.ToString() }, { "isNextGenController", mIsNextGenController.ToString()},
                    {"NUM_DAYS_OF_ALARM_HISTORY", AppSettingsManager.Settings["NUM_DAYS_OF_ALARM_HISTORY"].ToString() }
                }});
            }
            else
            {
                // No request is attempted while offline.
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
            }

        }

        /// <summary>
        /// NotificationAcknowledge Command.
        /// </summary>
        private async Task NotificationAcknowledge()
        {
            // Acknowledges only when a connection is available.
            bool isDataConnected = await App.IsDataConnected();
            if (isDataConnected)
            {
                // mNotificationFlag comes from the "IsAppClosed" value, so a page opened from a
                // closed app waits three seconds before acknowledging.
                if (mNotificationFlag)
                {
                    // The three-second wait runs before the acknowledgement request is sent.
                    await Task.Delay(3000);
                }
                // The acknowledgement uses the controller id, alarm log id and notification type
                // read during navigation.
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    // Result waits for the call; a null result is treated the same as false.
                    var user = App.WebApi.AcknowledgeNotification(mSelectedControllerId, mContAlarmLogId, mNotificationType).Result;
                    // Only an explicit true marks the app-wide alarms and customers data for
                    // reloading.
                    if (user.HasValue && user.Value )
                    {
                        // The app-wide flag is set only after a successful acknowledgement.
                        App.RefreshAlarmsAndCustomers = true;
                    }
                    // The return value only reports that the delegate completed.
                    return true;
                }, (ex) =>
                {
                    // Clears the base IsLoading flag, not the active-alarm flags, before showing
                    // the toast.
                    IsLoading = false;
                    // Shows the standard failure message as a toast.
                    ShowToastMessage(AppResources.txtFailureMessage);
                }, new ServiceDiagnostics()
                {
                    ServiceName = "AcknowledgeUserAlarmNotifications",
                    ServiceDetails = new Dictionary<string, string>()
                    {
                        { "controllerId", mSelectedControllerId.ToString() } ,
                        { "contAlarmLogId",   mContAlarmLogId.ToString()},
                        { "notificationType", mNotificationType.ToString()  }
                    }
                });
            }
            else
            {
                // No acknowledgement is attempted while offline.
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
            }
        }

        /// <summary>
        /// Key under which UpdatePageRefreshTime records, and RefreshPageCondition checks, when
        /// assets were last fetched for a facility.
        /// </summary>
        private readonly string POPULATE_ASSETS_PARAMETER = "PopulateAssestsByControllerSerialNumber";

        /// <summary>
        /// Populating the Assets.
        /// </summary>
        private async Task PopulateAssestsByControllerSerialNumber()
        {
            // Assets are looked up only when a connection is available.
            bool isDataConnected = await App.IsDataConnected();
            if (isDataConnected)
            {
                // The lookup runs inside PerformActionAsync with a failure handler and diagnostic
                // details.
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    // Reads the cached asset parameters first, so a fetch happens only when
                    // nothing is cached or the refresh check says it is due.
                    var assetParameter = mRecommendationsViewModel.GetAssetParameterByFacilityId(mSelectedFacilityId);
                    // Asks the refresh check whether this key and facility are due for a new
                    // fetch.
                    if (assetParameter == null || RefreshPageCondition(POPULATE_ASSETS_PARAMETER, mSelectedFacilityId))
                    {
                        // The refresh time is recorded before the request, so a failed request
                        // still counts as a refresh for this key and facility.
                        UpdatePageRefreshTime(POPULATE_ASSETS_PARAMETER, mSelectedFacilityId);
                        // The assets are requested by controller id but cached by facility id; the
                        // window comes from App.Instance.AssetStatusDuration.
                        var assetService = App.WebApi.GetAssetsOfSiteByControllerId(mSelectedControllerId, App.Instance.AssetStatusDuration).Result;
                        // A null response adds nothing, and the read below returns whatever was
                        // cached before.
                        if (assetService != null)
                        {
                            // Stores the fetched assets in the cache under this facility id.
                            mRecommendationsViewModel.AddAssetParameterByFacilityId(mSelectedFacilityId, assetService);
                        }
                        // Re-read after the add so the visibility check below sees the cached
                        // result.
                        assetParameter = mRecommendationsViewModel.GetAssetParameterByFacilityId(mSelectedFacilityId);
                    }
                    // Any non-empty asset list enables the action log; an empty or missing list
                    // leaves the flag as it was.
                    if (assetParameter != null && assetParameter.Count > 0)
                    {
                        // The flag is only turned on here, never off.
                        IsActionLogVisible = true;
                    }
                    // The return value only reports that the delegate completed.
                    return true;
                }, (ex) =>
                {
                    // Clears the base IsLoading flag before showing the toast.
                    IsLoading = false;
                    // Shows the standard failure message as a toast.
                    ShowToastMessage(AppResources.txtFailureMessage);
                }, new ServiceDiagnostics()
                {
                    ServiceName = "AssetsOfSiteByControllerId",
                    ServiceDetails = new Dictionary<string, string>()
                        {
                            { "controllerId", mSelectedControllerId.ToString() } ,
                            { "duration", App.Instance.AssetStatusDuration.ToString() }
                        }
                });
            }
            else
            {
                // No lookup is attempted while offline.
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
            }
        }
        #endregion

        #region  INavigationAware Method

        /// <summary>
        /// Adds nothing beyond the base class handling.
        /// </summary>
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            // Forwards to the base class handling.
            base.OnNavigatedFrom(parameters);
        }

        /// <summary>
        /// Reads all page input, then starts both refreshes.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // Marks this page as current using the title set in the constructor.
            App.Instance.CurrentPage = Title;
            // Clears the background flag before loading; it is cleared again at the end of this
            // method.
            if (App.mIsAppBackgroundState)
            {
                // Cleared before the page loads its data.
                App.mIsAppBackgroundState = false;
            }
            // Both titles are cleared so a title from an earlier visit does not stay when the new
            // parameters lack one.
            NavigationBarTitle = string.Empty;
            // Cleared for the same reason as the facility title.
            NavigationBarExtendedTitle = string.Empty;

            //Page Parameters should be handled here.
            if (HasNavigationParameter("FacilityId"))
            {
                // The direct casts below need boxed values of exactly the target type; a boxed
                // long or a string would throw InvalidCastException.
                mSelectedFacilityId = (int)(GetNavigationParameter("FacilityId"));
            }
            if (HasNavigationParameter("ControllerId"))
            {
                // Read with a direct cast, like the facility id.
                mSelectedControllerId = (int)(GetNavigationParameter("ControllerId"));
            }
            if (HasNavigationParameter("ControllerTechId"))
            {
                // Enum.ToObject accepts any boxed integral type and also keeps numbers the enum
                // does not name.
                mSelectedControllerTechnologyId = (ControllerTechnologyType)Enum.ToObject(typeof(ControllerTechnologyType), GetNavigationParameter("ControllerTechId"));
            }
            if (HasNavigationParameter("IsNextGenController"))
            {
                // Read with a direct cast to bool.
                mIsNextGenController = (bool)(GetNavigationParameter("IsNextGenController"));
            }
            if (HasNavigationParameter("FacilityDisplayText"))
            {
                // Overrides the title cleared above.
                NavigationBarTitle = (string)(GetNavigationParameter("FacilityDisplayText"));
            }
            if (HasNavigationParameter("ControllerNameSerialNumber"))
            {
                // Overrides the controller title cleared above.
                NavigationBarExtendedTitle = (string)(GetNavigationParameter("ControllerNameSerialNumber"));
            }
            if (HasNavigationParameter("ControllerSerialNumber"))
            {
                // Later replaced by the controller list value if PopulateControllers finds a
                // match.
                mControllerSerialNumber = (string)(GetNavigationParameter("ControllerSerialNumber"));
            }
            if (HasNavigationParameter("IsSacController"))
            {
                // Later replaced by the controller list value if PopulateControllers finds a
                // match.
                IsSacControllerVisiblity = (bool)(GetNavigationParameter("IsSacController"));
            }
            if (HasNavigationParameter("ControllerTimeZoneName"))
            {
                // Later replaced by the controller list value if PopulateControllers finds a
                // match.
                ControllerAlarmTimeZoneName  = (string)(GetNavigationParameter("ControllerTimeZoneName"));
            }
            if (HasNavigationParameter("IsAppClosed"))
            {
                // True makes NotificationAcknowledge wait three seconds before sending.
                mNotificationFlag = (bool)GetNavigationParameter("IsAppClosed");
            }
            if (HasNavigationParameter("ContAlarmLogId"))
            {
                // A non-zero id is what enables the acknowledgement during refresh.
                mContAlarmLogId = (int)(GetNavigationParameter("ContAlarmLogId"));
            }
            if (HasNavigationParameter("NotificationType"))
            {
                // Going through ToString lets both a string and a boxed number parse; non-numeric
                // text throws FormatException.
                mNotificationType = Int16.Parse(GetNavigationParameter("NotificationType").ToString());
            }
            // A NotificationId marks a notification payload, whose values are then parsed and
            // overwrite those read above.
            if (parameters != null && parameters["NotificationId"] != null)
            {
                // Overwrites the fields read above with the parsed payload values.
                NotificationAndUrlSchemeParameter(parameters);
            }

            // URL scheme values are applied last, so they override both sets of values above for
            // the controller, technology and facility.
            if (App.UrlSchemaParameters != null && App.UrlSchemaParameters.Count() > 0)
            {
                // The controller id comes from its text form.
                mSelectedControllerId = int.Parse(App.UrlSchemaParameters["ControllerId"].ToString());
                // Parsed to int first, then converted to the enum.
                mSelectedControllerTechnologyId = (ControllerTechnologyType)Enum.ToObject(typeof(ControllerTechnologyType), int.Parse(App.UrlSchemaParameters["ControllerTechId"].ToString()));
                // The facility id comes from its text form.
                mSelectedFacilityId = int.Parse(App.UrlSchemaParameters["FacilityId"].ToString());
                // Cleared so the same URL values are applied only once.
                App.UrlSchemaParameters.Clear();
            }
            if (HasNavigationParameter("ControllerPlatform"))
            {
                // A boxed int or a null both cast to int?.
                mControllerPlatform = (int?)(GetNavigationParameter("ControllerPlatform"));
            }
            // mNotificationType falls back to 3 here only when no type was read from
            // "NotificationType" above or in NotificationAndUrlSchemeParameter. As a result, the
            // acknowledge call runs whenever mContAlarmLogId is non-zero.
            if (mNotificationType == 0)
                mNotificationType = 3;
            // Anything other than true from IsControllerAFavorite picks the add-favorite image.
            FavoriteImage = mControllersViewModel.IsControllerAFavorite(mSelectedControllerId) == true ? (string)(Application.Current.Resources["imgFavoriteWhite"]) : (string)(Application.Current.Resources["imgAddFavorite"]);
            // Both flags start true so the empty-state views stay hidden until the first results
            // arrive.
            HasActiveAlarms = true;
            // Shows the history list rather than its empty message while loading.
            HasAlarmsHistory = true;

            // Neither Execute waits, so both refreshes run at the same time.
            RefreshActiveAlarmCommand.Execute(null);
            // Starts the history refresh right after the active-alarm refresh.
            RefreshAlarmHistoryCommand.Execute(null);
            // Cleared again after the refreshes have been started.
            App.mIsAppBackgroundState = false;
            // The base handler runs only after both refreshes have been started.
            base.OnNavigatedTo(parameters);
        }

        /// <summary>
        /// Notification parameters
        /// </summary>
        /// <param name="parameters"></param>
        public void NotificationAndUrlSchemeParameter(INavigationParameters parameters)
        {
            // Payload values are read as text and parsed, so values arriving as strings work;
            // non-numeric text throws FormatException.
            if (parameters["ControllerId"] != null)
            {
                // The controller id is parsed from its text form.
                mSelectedControllerId = int.Parse(parameters["ControllerId"].ToString());
            }
            if (parameters["FacilityId"] != null)
            {
                // The facility id is parsed from its text form.
                mSelectedFacilityId = int.Parse(parameters["FacilityId"].ToString());
            }
            if (parameters["ControllerTechId"] != null)
            {
                // The parsed value is narrowed to short before the enum cast, so only the low 16
                // bits survive, e.g. 65537 becomes 1.
                mSelectedControllerTechnologyId = (ControllerTechnologyType)(short)int.Parse(parameters["ControllerTechId"].ToString());
            }
            if (parameters["IsNextGenController"] != null)
            {
                // bool.Parse ignores case, so "true" and "True" both work; other text throws
                // FormatException.
                mIsNextGenController = bool.Parse(parameters["IsNextGenController"].ToString());
            }
            if (parameters["FacilityDisplayText"] != null)
            {
                // A direct string cast; a non-string value throws InvalidCastException.
                NavigationBarTitle = (string)parameters["FacilityDisplayText"];
            }
            if (parameters["ControllerNameSerialNumber"] != null)
            {
                // A direct string cast, like the facility title.
                NavigationBarExtendedTitle = (string)parameters["ControllerNameSerialNumber"];
            }
            if (parameters["IsAppClosed"] != null)
            {
                // Parsed with bool.Parse, like the next-gen flag.
                mNotificationFlag = bool.Parse(parameters["IsAppClosed"].ToString());
            }
            if (parameters["NotificationType"] != null)
            {
                // Values outside the Int16 range throw OverflowException.
                mNotificationType = Int16.Parse((parameters["NotificationType"].ToString()));
            }
            if (parameters["ContAlarmLogId"] != null)
            {
                // A non-zero id enables the acknowledgement during refresh.
                mContAlarmLogId = int.Parse(parameters["ContAlarmLogId"].ToString());
            }
            if (parameters["ControllerSerialNumber"] != null)
            {
                // Uses ToString, so any value type is accepted.
                mControllerSerialNumber = parameters["ControllerSerialNumber"].ToString();
            }
            if (parameters["IsSacController"] != null)
            {
                // Parsed with bool.Parse, like the next-gen flag.
                IsSacControllerVisiblity = bool.Parse(parameters["IsSacController"].ToString());
            }
            if (parameters["ControllerTimeZoneName"] != null)
            {
                // A direct string cast, like the titles.
                ControllerAlarmTimeZoneName = (string)parameters["ControllerTimeZoneName"];
            }
        }

        #endregion

        #region INavigatingAware Method

        /// <summary>
        /// Adds nothing beyond the base class handling.
        /// </summary>
        public void OnNavigatingTo(INavigationParameters parameters)
        {
            // Forwards to the base class handling.
            base.OnNavigatingTo(parameters);
        }


        #endregion

        #region Destroy
        /// <summary>
        /// Releases the page's event subscription.
        /// </summary>
        public override void Destroy()
        {
            // The base class is torn down first.
            base.Destroy();
            // Uses the stored delegate instance, so the subscription added in the constructor is
            // the one removed.
            mEventAggregator.GetEvent<App.RefreshActiveAlarmsListEvent>().Unsubscribe(mRefreshAlarmsAction);
        }

        #endregion
    }
}
