/*
 * Lets the user put one controller into maintenance mode until a chosen date, optionally linked to
 * an alarm. OnNavigatedTo copies the "AlarmId" and "ControllerId" navigation parameters into
 * fields, and SaveMaintenanceMode reads them later, so navigation must happen before saving or no
 * request is sent. The constructor sets the date picker's starting value and lower bound. Saving
 * checks connectivity, asks for confirmation, sends the request through AlarmsServiceClientHelper,
 * navigates back and then shows a toast that depends on the reply.
 */
using Acr.UserDialogs;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Bratero.CybeDor.Azure.Core.Library.Entity.Alarms;
using Bratero.CybeDor.Azure.Core.Library.Model.Alarms;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class MaintenanceModePageViewModel : ViewModelBase, INavigationAware, INavigatedAware
    {
        #region Variables
        private DateTime mMinDate;
        private DateTime mSelectedDate;
        /// <summary>
        /// Stays null when no "AlarmId" parameter arrives; it is passed unchanged to the web API
        /// call and into the diagnostics text.
        /// </summary>
        private int? mSelectedAlarmId;
        /// <summary>
        /// Zero means no "ControllerId" parameter was received, and SaveMaintenanceMode then sends
        /// nothing.
        /// </summary>
        private int mControllerId;
        #endregion Variables

        #region Commands

        public DelegateCommand SaveMaintenanceModeCommand { get; }

        #endregion

        /// <summary>
        /// Min Date
        /// </summary>
        public DateTime MinDate
        {
            get { return mMinDate; }
            set
            {
                if (SetProperty(ref mMinDate, value))
                {
                    RaisePropertyChanged(nameof(mMinDate));
                }
            }
        }

        /// <summary>
        /// Selected Date from Picker 
        /// </summary>
        public DateTime SelectedDate
        {
            get { return mSelectedDate; }
            set
            {
                if (SetProperty(ref mSelectedDate, value))
                {
                    RaisePropertyChanged(nameof(mSelectedDate));
                }
            }
        }


        #region Constructor

        /// <summary>
        /// Constructor of MaintenanceModePageViewModel
        /// </summary>
        /// <param name="navigationService"></param>
        /// <param name="customNavigationHelper"></param>
        public MaintenanceModePageViewModel(INavigationService navigationService, ICustomNavigationHelper customNavigationHelper)
            : base(navigationService, customNavigationHelper, "Snooze Alarm screen")
        {
            Title = AppResources.txtMaintenanceMode;
            // The default end date is the current local time plus one day; for example, a page
            // created at 10:00 shows 10:00 on the following day. MinDate copies this value so the
            // picker cannot go earlier.
            SelectedDate = DateTime.Now.AddDays(1);
            MinDate = SelectedDate;
            SaveMaintenanceModeCommand = new DelegateCommand(SaveMaintenanceMode);
        }

        #endregion Constructor

        #region Private Functions
        /// <summary>
        /// Save Maintenance Mode
        /// </summary>
        private async void SaveMaintenanceMode()
        {
            // Without a data connection only an alert is shown; there is no confirmation and no
            // request.
            if (await App.IsDataConnected())
            {
                try
                {
                    bool? isSubmittedToSAC;
                    // If the user declines, nothing is sent and IsLoading is never changed.
                    bool isConfirm = await UserDialogs.Instance.ConfirmAsync(AppResources.txtMaintenanceModeAlertMessage, null, AppResources.txtYes, AppResources.txtNo);
                    if (isConfirm)
                    {
                        IsLoading = true;
                        // With no controller id, the loading flag is set and then cleared without
                        // any request, navigation or toast.
                        if (mControllerId != 0)
                        {
                            var controllerMaintenanceMode = new ControllerMaintenanceModeRequests()
                            {
                                ControllerId = mControllerId,
                                EndDate = SelectedDate,
                                RequestedBy = Convert.ToInt32(App.WebUser.UserId)
                            };

                            // Reset to null before the call, so a result that is never assigned
                            // counts as not submitted.
                            isSubmittedToSAC = null;
                            await AlarmsServiceClientHelper.PerformActionAsync(() =>
                            {
                                // .Result blocks inside the delegate until the web call completes.
                                // The delegate always returns true whatever the API answers; the
                                // answer itself is kept only in isSubmittedToSAC.
                                isSubmittedToSAC = App.WebApi.SetControllerToMaintenanceMode(controllerMaintenanceMode, mSelectedAlarmId).Result;
                                return true;
                            }, (ex) => { }, new ServiceDiagnostics()
                            {
                                ServiceName = "SetControllerToMaintenanceMode",
                                ServiceDetails = new Dictionary<string, string> { { "controllerMaintenanceMode", controllerMaintenanceMode.ToString() }, { "contAlarmLogId", mSelectedAlarmId.ToString() } }
                            });

                            // close window once successfully saved
                            await NavigateBackAsync();

                            // Only an explicit true shows the submitted message; both null and
                            // false show the not-submitted message.
                            if (isSubmittedToSAC.HasValue && isSubmittedToSAC.Value)
                            {
                                // alert toast messge once successfully saved
                                ShowToastMessage(AppResources.txtManualRelaySubmitToSACMessage);
                            }
                            else
                                ShowToastMessage(AppResources.txtNotSubmitToSACMessage);
                        }
                        IsLoading = false;
                    }
                }
                catch (Exception ex)
                {
                    // Clears the loading indicator on any exception, including one from the
                    // confirmation dialog, before logging it with the failure text.
                    IsLoading = false;
                    AlarmsServiceClientHelper.LogExceptions(ex, AppResources.txtFailureMessage);
                }
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }
        }
        #endregion Private Functions

        #region INavigatedAware

        /// <summary>
        /// Called when Access is being Left
        /// </summary>
        /// <param name="parameters">The Navigation Parameters of the Navigation.</param>
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        /// <summary>
        /// Called after Access has been Navigated To
        /// </summary>
        /// <param name="parameters">The Navigation Parameters of the Navigation.</param>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Records this page's title as the app's current page.
            App.Instance.CurrentPage = Title;
            // Each field is updated only when its parameter is present, otherwise it keeps its
            // previous value. The cast to int throws if the parameter holds any other type.
            if (GetNavigationParameter("AlarmId") != null)
            {
                mSelectedAlarmId = (int)GetNavigationParameter("AlarmId");
            }
            if (GetNavigationParameter("ControllerId") != null)
            {
                mControllerId = (int)GetNavigationParameter("ControllerId");
            }
        }

        /// <summary>
        /// Called when the Access is Being Navigated To.
        /// </summary>
        /// <param name="parameters">The Navigation Parameters of the Navigation.</param>
        public void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);

        }

        #endregion
    }
}
