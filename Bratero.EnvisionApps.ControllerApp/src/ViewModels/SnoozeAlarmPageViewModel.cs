/*
 * Snoozes one alarm of a controller for a user-entered number of hours. OnNavigatedTo takes the
 * alarm id and the controller id from the navigation parameters. SaveSnoozeAlarmCommand checks
 * connectivity and validates the hours (1 to 72). It then sends the snooze request through
 * AlarmsServiceClientHelper.PerformActionAsync with diagnostic details, and on success refreshes
 * the local alarms and navigates back.
 */
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
	/// Snooze Alarm Page View Model handles the navigation and linking to the UI actions of page.
	/// Extends <see cref="ViewModelBase" />
	/// Implements <see cref="INavigationAware" />
	/// </summary>
    public class SnoozeAlarmPageViewModel : ViewModelBase, INavigationAware, INavigatedAware
    {
        private IAlarmsViewModel mAlarmsViewModel;
        public DelegateCommand SaveSnoozeAlarmCommand { get; }

        /// <summary>
        /// The valid snooze range is 1 to 72 hours, both inclusive.
        /// </summary>
        private const int SNOOZE_ALARM_MIN_HOURS = 1;
        private const int SNOOZE_ALARM_MAX_HOURS = 72;

        /// <summary>
        /// Both ids are filled in OnNavigatedTo and sent with the snooze request.
        /// </summary>
        int mSelectedAlarmId, mControllerId;

        private string mDurationInHours;
        public string DurationInHours
        {
            get => mDurationInHours;
            set
            {
                if (SetProperty(ref mDurationInHours, value))
                {
                    RaisePropertyChanged("mDurationInHours");
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SnoozeAlarmPageViewModel"/> class.
        /// </summary>
        /// <param name="navigationService">The navigation service.</param>
        /// <param name="alarmsViewModel">The alarms view model.</param>
        /// <param name="customNavigationHelper">The custom navigation helper.</param>
        public SnoozeAlarmPageViewModel(INavigationService navigationService, IAlarmsViewModel alarmsViewModel, ICustomNavigationHelper customNavigationHelper)
            : base(navigationService, customNavigationHelper,"Snooze Alarm screen")
        {
            Title = "Snooze Alarms";

            mAlarmsViewModel = alarmsViewModel;
            SaveSnoozeAlarmCommand = new DelegateCommand((SaveSnoozeAlarm));             
        }

        private async void SaveSnoozeAlarm()
        {
            // Without a data connection, only an alert is shown and nothing is sent.
            if (await App.IsDataConnected())
            {
                try
                {
                    int hours;
                    // Text that is not a number, such as an empty entry, navigates back without
                    // snoozing.
                    if (int.TryParse(DurationInHours, out hours))
                    {
                        DateTime createdOn = DateTime.Now;
                        // The loading state is set before the range check, so an out-of-range
                        // value such as 0 or 100 clears it again and stays on the page without any
                        // message.
                        IsLoading = true;
                        if (hours >= SNOOZE_ALARM_MIN_HOURS && hours <= SNOOZE_ALARM_MAX_HOURS)
                        {
                            createdOn = DateTime.Now;
                            // Stays null unless func runs and completes; only a true result counts
                            // as success.
                            bool? result = null;

                            Func<bool> func = () =>
                            {
                                // Blocks on the web API task inside the delegate. DurationInHours
                                // is converted again here and gives the same value as hours.
                                result = App.WebApi.SnoozeAlarmByControllerId(mSelectedAlarmId, (int)App.WebUser.UserId, mControllerId, Convert.ToInt32(DurationInHours), createdOn).Result; return true;
                            };
                            Action<Exception> actionOnException = (ex) =>
                            {
                               AlarmsServiceClientHelper.LogExceptions(ex, "Exception while snoozing Alarm.");
                            };
                            // Diagnostic details for the call. For 24 hours, durationInSeconds is
                            // 86400 and snoozeExpireTime is createdOn plus 24 hours.
                            Dictionary<string, string> args = new Dictionary<string, string>()
                            {
                                {"alarmId", mSelectedAlarmId.ToString()},
                                {"userId", App.WebUser.UserId.ToString()},
                                {"controllerId", mControllerId.ToString()},
                                {"durationInSeconds", (Convert.ToInt32(DurationInHours)*3600).ToString()},
                                {"snoozeExpireTime", createdOn.AddHours(Convert.ToInt32(DurationInHours)).ToString()},
                                {"createdOn", createdOn.ToString()},
                            };
                            ServiceDiagnostics serviceDiagnostics = new ServiceDiagnostics
                            {
                                ServiceName = "UpdateAlarmSnoozeDetails",
                                ServiceDetails = args
                            };

                            // Hands the request delegate, the exception logger and the diagnostics
                            // to the helper; success is judged only by result afterwards.
                            await AlarmsServiceClientHelper.PerformActionAsync(
                                func,
                                actionOnException,
                                serviceDiagnostics
                                );
                            if (result.HasValue && result.Value)
                            {
                                IsLoading = false;
                                ShowToastMessage(AppResources.txtSnoozedFor + " " + DurationInHours + " " + AppResources.txtHours);
                                // Updates the locally held alarms for this controller before
                                // returning to the previous page.
                                mAlarmsViewModel.SnoozeAlarmsByControllerId(mControllerId);
                                await NavigateBackAsync();                                

                            }
                            else
                            {
                                IsLoading = false;
                                ShowToastMessage("Error while snoozing the Alarm. Please try again later");
                            }
                        }
                        else
                        {
                            IsLoading = false;
                        }
                    }
                    else
                    {
                        if (IsLoading)
                            IsLoading = false;

                        await NavigateBackAsync();                        
                    }
                }
                catch (Exception e)
                {

                    // Any exception in the flow clears the loading state and is logged with a
                    // generic failure message.
                    IsLoading = false;
                    AlarmsServiceClientHelper.LogExceptions(e, AppResources.txtFailureMessage);
                }
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
            }
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            App.Instance.CurrentPage = Title;
            // The "AlarmId" and "ControllerId" parameters must be supplied as ints when navigating
            // here, because they are unboxed directly.
            mSelectedAlarmId = (int)GetNavigationParameter("AlarmId");
            mControllerId = (int)GetNavigationParameter("ControllerId");
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
        }
    }
}
