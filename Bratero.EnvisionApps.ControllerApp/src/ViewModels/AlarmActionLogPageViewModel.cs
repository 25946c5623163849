/*
 * Backs the page that lists the action log of a single alarm. When the page is navigated to,
 * OnNavigatedTo reads the alarm id, controller id and header values from the navigation
 * parameters, and looks the alarm up in the shared alarms view model to fill the header
 * properties. It then runs RefreshAlarmActionLogCommand, which fetches the alarm's action logs
 * from the web API and turns them into display models. IsLoading is set around that fetch. A
 * failed call shows a toast, and a missing data connection shows an alert.
 */
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Prism.Commands;
using Prism.Navigation;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;


namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class AlarmActionLogPageViewModel : ViewModelBase, INavigatedAware, INavigationAware
    {
        private string mFavoriteImage;
        private string mAlarmName;
        private string mAlarmDateTime;
        private string mControllerTimeZoneName;
        /// <summary>
        /// Set in OnNavigatedTo and read by PopulateAlarmActionLogs, both for the web API call and
        /// for the diagnostics details, so navigation must happen before any refresh.
        /// </summary>
        private int mSelectedAlarmId;
        private int mControllerId;
        private IAlarmsViewModel mAlarmsViewModel;
        private IControllersViewModel mControllersViewModel;
        private Alarm mSelectedAlarm;
        private ObservableCollection<ActionLog> mActionLogs;
        public ObservableCollection<ActionLog> ActionLogs
        {
            get => mActionLogs;
            set => SetProperty(ref mActionLogs, value);
        }
        public string FavoriteImage
        {
            get => mFavoriteImage;
            set
            {
                if (SetProperty(ref mFavoriteImage, value))
                {
                    RaisePropertyChanged(nameof(FavoriteImage));
                }
            }
        }
        public string AlarmName
        {
            get => mAlarmName;
            set
            {
                if (SetProperty(ref mAlarmName, value))
                {
                    RaisePropertyChanged(nameof(AlarmName));
                }
            }
        }
        public string AlarmDateTime
        {
            get => mAlarmDateTime;
            set
            {
                if (SetProperty(ref mAlarmDateTime, value))
                {
                    RaisePropertyChanged(nameof(AlarmDateTime));
                }
            }
        }
        public string ControllerTimeZoneName
        {
            get => mControllerTimeZoneName;
            set
            {
                if (SetProperty(ref mControllerTimeZoneName, value))
                {
                    RaisePropertyChanged(nameof(ControllerTimeZoneName));
                }
            }
        }
        public DelegateCommand<object> RefreshAlarmActionLogCommand { get; }

        public AlarmActionLogPageViewModel(INavigationService navigationService, IAlarmsViewModel alarmsViewModelInstance, IControllersViewModel controllersViewModel,
            ICustomNavigationHelper customNavigationHelper) : base(navigationService, customNavigationHelper, "Action Log screen")
        {
            mAlarmsViewModel = alarmsViewModelInstance;
            mControllersViewModel = controllersViewModel;
            Title = "Action Log";

            // DelegateCommand takes a synchronous delegate, so Execute starts the async refresh
            // and returns before the data has arrived.
            RefreshAlarmActionLogCommand = new DelegateCommand<object>(async (object list) =>
            {
                await RefreshAlarmActionLogData(list);
            });
        }
        #region Methods
        /// <summary>
        /// Keeps IsLoading true for the whole fetch so the page can show a busy state; the failure
        /// callback in PopulateAlarmActionLogs also clears it.
        /// </summary>
        private async Task RefreshAlarmActionLogData(object obj)
        {
            IsLoading = true;
            await PopulateAlarmActionLogs();
            IsLoading = false;
        }
        private async Task PopulateAlarmActionLogs()
        {
            // The service is called only when a data connection is reported; otherwise the user
            // gets an alert and ActionLogs keeps whatever it held before.
            if (await App.IsDataConnected())
            {
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    // Blocks inside the delegate until the web API returns the logs for the
                    // current mSelectedAlarmId.
                    IList<EnvisionPlatform.Library.Model.Alarms.ActionLog> entity = App.WebApi.GetActionLogByAlarmId(mSelectedAlarmId).Result;

                    // A null result leaves the existing ActionLogs untouched rather than clearing
                    // the list.
                    if (entity != null)
                    {
                        //Parse Action logs from entity
                        ActionLogs = new ObservableCollection<Models.ActionLog>(entity.Select(actionLog => new Models.ActionLog(DisplayFormats.ToBrateroDateTimeFormat(actionLog.ActionDatetime), actionLog.Action, actionLog.ActionTakenBy)).ToList());
                        // Flags only the final entry, so the list can draw its last item
                        // differently: with three logs, only the third gets IsLastBoxView. An
                        // empty result flags nothing.
                        if (ActionLogs != null && ActionLogs.Count > 0)
                            ActionLogs.LastOrDefault().IsLastBoxView = true;
                    }
                    return true;
                }, (ex) =>
                {
                    // Runs when the service call fails; it clears the busy state here because
                    // RefreshAlarmActionLogData's reset may not be reached.
                    IsLoading = false;
                    ShowToastMessage(AppResources.txtFailureMessage);


                }, new ServiceDiagnostics()
                {
                    ServiceName = "GetActionLogByAlarm",
                    ServiceDetails = new Dictionary<string, string>()
                    {
                        { "alarmId", mSelectedAlarmId.ToString()}
                    }
                });
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
            }
        }
        #endregion
        #region OnNavigatedFrom/To
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            //screen logs
            App.Instance.CurrentPage = Title;
            // The casts and ToString calls assume the caller passed every one of these keys with
            // the matching type.
            NavigationBarTitle = GetNavigationParameter("FacilityDisplayText").ToString();
            NavigationBarExtendedTitle = GetNavigationParameter("ControllerNameSerialNumber").ToString();
            mSelectedAlarmId = (int)GetNavigationParameter("AlarmId");
            mControllerId = (int)GetNavigationParameter("ControllerId");
            IsSacControllerVisiblity = (bool)GetNavigationParameter("IsSacController");
            // If the alarm is not found, the header properties keep their previous values, but the
            // log fetch below still runs with the id from navigation.
            mSelectedAlarm = mAlarmsViewModel.GetAlarmByAlarmIdControllerId(mSelectedAlarmId, mControllerId);
            if (mSelectedAlarm != null)
            {
                AlarmName = mSelectedAlarm.AlarmNameValueUnit;
                AlarmDateTime = mSelectedAlarm.DateTime;
                // The alarm's own time zone wins, and the navigation parameter serves only as a
                // fallback.
                if (mSelectedAlarm.ControllerTimeZoneName != null)
                {
                    ControllerTimeZoneName = mSelectedAlarm.ControllerTimeZoneName;
                }
                else
                {
                    ControllerTimeZoneName = (string)GetNavigationParameter("ControllerTimeZoneName");
                }
                // Replaces the controller id that came from navigation with the one stored on the
                // alarm.
                mControllerId = mSelectedAlarm.ControllerId;
                // Chooses between two image resource keys according to the alarm's favorite flag.
                FavoriteImage = mSelectedAlarm.IsFavorite ? (string)Application.Current.Resources["imgFavoriteWhite"] : (string)Application.Current.Resources["imgAddFavorite"];
            }
            // Runs last so that mSelectedAlarmId is already set when the fetch reads it.
            RefreshAlarmActionLogCommand.Execute(null);
        }
        public void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
        }
        #endregion

    }
}
