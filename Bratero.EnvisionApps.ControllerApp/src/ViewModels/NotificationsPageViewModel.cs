/*
 * Drives a notifications screen. Each arrival on the page runs the refresh command, which, when a
 * data connection exists, fetches notifications from the web API inside
 * AlarmsServiceClientHelper.PerformActionAsync. It merges them into the shared notifications view
 * model and publishes that model's collection with a local-time display string added to each item.
 * IsLoading brackets each refresh, and HasNotifications reads it together with the list. Marking
 * all as read acknowledges the alarm notifications on the server, then reloads and clears the
 * badge or tray, while tapping an item copies its fields into navigation parameters and routes by
 * notification type and configurator response type.
 */
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.ControllerApp.Views;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Bratero.CorePlatform.Library.Base.MultiConfig;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Telerik.XamarinForms.DataControls.ListView.Commands;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class NotificationsPageViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Backing store for the bound list; it stays null until the first successful fetch returns
        /// at least one notification.
        /// </summary>
        private ObservableCollection<Notification> mNotifications;
        private IAlarmsViewModel mAlarmsViewModel;
        private IControllersViewModel mControllerViewModel;
        private IUserProfileViewModel mUserProfileViewModel;
        /// <summary>
        /// Shared notification store: fetched items are added to it, and its GetNotifications
        /// result is what the page binds to, not the raw server response.
        /// </summary>
        private INotificationsViewModel mNotificationsViewModel;

        /// <summary>
        /// Notifications list to be shown on the Notifications page after when a push-notification is received and
        /// once the queries page is loaded
        /// </summary>
        public ObservableCollection<Notification> Notifications
        {
            get
            {
                return this.mNotifications;
            }
            set
            {
                // Both names are raised because HasNotifications is derived from this collection
                // and would otherwise keep showing the old state after the list is replaced.
                mNotifications = value;
                RaisePropertyChanged("Notifications");
                RaisePropertyChanged("HasNotifications");
            }
        }

        /// <summary>
        /// Exposes the flag based on which visibility of data is set based on the availability of the data
        /// </summary>
        public bool HasNotifications
        {
            get
            {
                // While a refresh is running this reports true even when the list is null or
                // empty, so the data area is treated as present during loading.
                if (IsLoading)
                    return true;

                // Outside loading, a null collection and an empty one both give false.
                return Notifications != null && Notifications.Any();
            }
        }

        /// <summary>
        /// Gets Refresh notifications when refresh command is executed.
        /// </summary>
        /// <value>The refresh notifications command.</value>
        public DelegateCommand<object> RefreshNotificationsCommand { get; }

        public DelegateCommand MarkAllAsReadCommand { get; }

        /// <summary>
        /// Gets or sets the on notification selected command.
        /// </summary>
        /// <value>The on notification selected command.</value>
        public ICommand OnNotificationSelectedCommand { get; set; }

        /// <summary>
        /// The three view models stored in the first fields are kept only as given; the page's own
        /// logic goes through the notifications view model.
        /// </summary>
        public NotificationsPageViewModel(INavigationService navigationService, IAlarmsViewModel alarmsViewModelInstance, IControllersViewModel controllerViewModel, INotificationsViewModel notificationViewModel, IUserProfileViewModel userProfileViewModel, ICustomNavigationHelper customNavigationHelper)
            : base(navService: navigationService, customNavigationHelper: customNavigationHelper, metricNameInAPPD: "Notifications screen")
        {
            mAlarmsViewModel = alarmsViewModelInstance;
            mControllerViewModel = controllerViewModel;
            mUserProfileViewModel = userProfileViewModel;
            mNotificationsViewModel = notificationViewModel;
            // Title is a fixed string that OnNavigatedTo copies into App.Instance.CurrentPage; the
            // visible bar text comes from localized resources instead.
            Title = "Notifications";            
            // DelegateCommand takes an Action, so the async lambda runs as fire-and-forget:
            // Execute returns before the refresh finishes, and callers cannot await it.
            RefreshNotificationsCommand = new DelegateCommand<object>(async list => { await RefreshNotificationsData(list); });
            // The tap command uses the Xamarin.Forms Command type because the Telerik list view
            // hands an ItemTapCommandContext carrying the tapped item.
            OnNotificationSelectedCommand = new Xamarin.Forms.Command<ItemTapCommandContext>(OnNotificationSelected);
            MarkAllAsReadCommand = new DelegateCommand(MarkAllAlarmsNotificationRead);
        }

        private async Task RefreshNotificationsData(object obj)
        {
            // IsLoading is set before the fetch and cleared after it returns, so HasNotifications
            // reports true for the whole duration of the request.
            IsLoading = true;
            await PopulateNotifications();
            IsLoading = false;
        }

        /// <summary>
        /// Marks all notification as read
        /// </summary>
        private async void MarkAllAlarmsNotificationRead()
        {
            // Offline, no server call is made and the user gets the no-internet alert instead.
            if (await App.IsDataConnected())
            {
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    // Result blocks inside the delegate given to PerformActionAsync, so the
                    // acknowledgement completes before the success check below runs.
                    var updatedAll = (App.WebApi.AcknowledgeAllAlarmNotifications()).Result;
                    // Only an explicit true counts as success; a null or false result leaves the
                    // list, badge and tray unchanged.
                    if (updatedAll != null && (bool)updatedAll)
                    {
                        // Reloads the list so read states reflect the server; because the command
                        // is fire-and-forget, the badge and tray step below runs while the reload
                        // is still in flight.
                        RefreshNotificationsCommand.Execute(null);
                        // iOS resets the app icon badge, while every other runtime platform clears
                        // the delivered push notifications instead.
                        if (Device.RuntimePlatform == Device.iOS)
                        {
                            DependencyService.Get<INotificationsManager>().ResetAppBadge();
                        }
                        else
                        {
                            DependencyService.Get<INotificationsManager>().ClearPushNotifications();
                        }
                    }
                    // The true return goes back to PerformActionAsync; success or failure of the
                    // acknowledgement is handled inside this delegate.
                    return true;
                }, ex =>
                {
                    // The failure callback resets IsLoading as well, so a failed call does not
                    // leave HasNotifications stuck reporting true.
                    IsLoading = false;
                    ShowToastMessage(AppResources.txtFailureMessage);
                },
                new ServiceDiagnostics { ServiceName = "AcknowledgeAllAlarmNotifications" });
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
            }
        }

        /// <summary>
        /// Populates Notifications from the server and formats their generated time.
        /// When the app is offline, an alert is shown instead.
        /// </summary>
        private async Task PopulateNotifications()
        {
            // Same connectivity gate as mark-all-read: offline, an alert is shown and the current
            // list is left as it is.
            if (await App.IsDataConnected())
            {
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    var userNotification = (App.WebApi.GetNotifications()).Result;
                    if (userNotification != null && userNotification.Any())
                    {
                        // New items are merged into the shared store first, and the store's full
                        // collection is read back, so the page shows everything the store holds
                        // after the merge.
                        mNotificationsViewModel.AddNotifications(userNotification);
                        var notifications = mNotificationsViewModel.GetNotifications();
                        // ToList forces the lazy Select to run; its returned list is discarded,
                        // and only the per-item assignment of NotificationOfDateTime matters.
                        notifications.Select(notification =>
                        {
                            // ConvertTime reads GeneratedOn according to its DateTime.Kind and
                            // converts it to the device zone; with the 12-hour pattern, a local
                            // 14:05 renders its time part as 02:05 PM.
                            notification.NotificationOfDateTime = TimeZoneInfo.ConvertTime(notification.GeneratedOn,
                                TimeZoneInfo.Local)
                                .ToString("MM/dd/yyyy hh:mm tt");
                            return notification;
                        }).ToList();
                        // Assigning through the property raises change notifications for both
                        // Notifications and HasNotifications.
                        Notifications = notifications;
                    }
                    else if (Notifications != null)
                    {
                        // An empty or null response empties the existing collection in place; if
                        // nothing was ever loaded, Notifications stays null.
                        Notifications.Clear();
                    }
                    return true;
                }, ex =>
                {
                    IsLoading = false;
                    ShowToastMessage(AppResources.txtFailureMessage);
                },
                new ServiceDiagnostics { ServiceName = "GetNotifications" });
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
            }
        }

        /// <summary>
        /// Acknowledges a single notification and returns the server's answer, or false when the
        /// failure callback runs.
        /// </summary>
        private async Task<bool?> NotificationsAcknowledge(int controllerId, int contAlarmLogId, int notificationType)
        {
            // Null is the starting value, so the method returns null if neither the action nor the
            // failure callback assigns a result.
            bool? result = null;
            await AlarmsServiceClientHelper.PerformActionAsync(() =>
            {
                 result = (App.WebApi.AcknowledgeNotification(controllerId, contAlarmLogId, notificationType)).Result;
                 return true;

            }, ex =>
            {
                result = false;
            },
            new ServiceDiagnostics
            {
                ServiceName = "AcknowledgeUserAlarmNotifications",
                ServiceDetails = new Dictionary<string, string>
                {
                    { "controllerId", controllerId.ToString() },
                    { "contAlarmLogId", contAlarmLogId.ToString() },
                    { "notificationType", notificationType.ToString() }
                }
            });

            return result;
        }

        private async void OnNotificationSelected(ItemTapCommandContext context)
        {
            // A null context, a null item or an item of another type all leave notification null,
            // and the tap is ignored.
            var notification = (context?.Item) as Notification;

            if (notification != null)
            {
                // Both metrics report the tapped item's controller and facility before any
                // navigation happens.
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Controller", notification.ControllerId);
                AppDynamicsHelper.ReportAppDynamicActionMetric("Selected Facility", notification.FacilityId);
                // This parameter set travels with NavigateTo and the response popup; the same keys
                // are also passed to SetNavigationParameter below.
                var navigationParameters = new NavigationParameters();
                navigationParameters.Add("FacilityDisplayText", notification.CustomerName);
                navigationParameters.Add("ControllerId", notification.ControllerId);
                navigationParameters.Add("ControllerTechId", notification.ControllerTechId);
                navigationParameters.Add("ControllerNameSerialNumber", notification.SystemNameSerial);
                navigationParameters.Add("IsNextGenController", notification.IsNextGenController);
                navigationParameters.Add("NotificationId", notification.NotificationId);
                navigationParameters.Add("ContAlarmLogId", notification.ContAlarmLogId);
                navigationParameters.Add("AlarmName", notification.AlarmNameValueUnit);
                // AlarmTime is optional; when it is missing, the key is still added, with a null
                // value, so receiving pages always find the entry.
                navigationParameters.Add("AlarmTime", notification.AlarmTime.HasValue ? DisplayFormats.ToBrateroDateTimeFormat(notification.AlarmTime.Value) : null);
                navigationParameters.Add("NotificationType", notification.NotificationType);
                navigationParameters.Add("ControllerSerialNumber", notification.SerialNumber);
                navigationParameters.Add("IsSacController", notification.IsSacController);
                navigationParameters.Add("ControllerTimeZoneName", notification.ControllerTimeZoneName);
                navigationParameters.Add("ResponseType", notification.ConfiguratorResponseType);
                navigationParameters.Add("RequestGUID", notification.RequestGUID);
                navigationParameters.Add("ControllerPlatform", notification.ControllerPlatform);
                navigationParameters.Add("FacilityId", notification.FacilityId);

                SetNavigationParameter("FacilityDisplayText", notification.CustomerName);
                SetNavigationParameter("ControllerId", notification.ControllerId);
                SetNavigationParameter("ControllerTechId", notification.ControllerTechId);
                SetNavigationParameter("ControllerNameSerialNumber", notification.SystemNameSerial);
                SetNavigationParameter("IsNextGenController", notification.IsNextGenController);
                SetNavigationParameter("NotificationId", notification.NotificationId);
                SetNavigationParameter("ContAlarmLogId", notification.ContAlarmLogId);
                SetNavigationParameter("AlarmName", notification.AlarmNameValueUnit);
                SetNavigationParameter("AlarmTime", notification.AlarmTime.HasValue ? DisplayFormats.ToBrateroDateTimeFormat(notification.AlarmTime.Value) : null);
                SetNavigationParameter("NotificationType", notification.NotificationType);
                SetNavigationParameter("ControllerSerialNumber", notification.SerialNumber);
                SetNavigationParameter("IsSacController", notification.IsSacController);
                SetNavigationParameter("ControllerTimeZoneName", notification.ControllerTimeZoneName);
                SetNavigationParameter("ResponseType", notification.ConfiguratorResponseType);
                SetNavigationParameter("RequestGUID", notification.RequestGUID);
                SetNavigationParameter("ControllerPlatform", notification.ControllerPlatform);
                SetNavigationParameter("FacilityId", notification.FacilityId);

                // Cleared before navigating away from the list.
                App.IsPushNotificationEnabled = false;

                // Type 1 opens the alarm chat, types 4 and 5 branch on the configurator response,
                // and any other type opens the per-controller alarm list without parameters.
                switch (notification.NotificationType)
                {
                    case 1://Alarm notification
                        NavigateTo("AlarmsChatPage", navigationParameters);
                        break;
                    case 4://Dosing Control loop change request
                        // For type 4, a receipt opens the control loop type page, the listed
                        // rejections and bad requests go back, and a confirmation shows the
                        // response popup; other response values cause no navigation.
                        switch (notification.ConfiguratorResponseType)
                        {
                            case LiteConfigResponseType.Receipt:
                                NavigateTo("ControlLoopTypePage", navigationParameters);
                                break;
                            case LiteConfigResponseType.Rejected:
                            case LiteConfigResponseType.RejectedAlarmActive:
                            case LiteConfigResponseType.RejectedMultiUser:
                            case LiteConfigResponseType.RejectedLicInspectionNotComplete:
                            case LiteConfigResponseType.RejectedPendingConfigChanges:
                            case LiteConfigResponseType.BadRequest:
                                // ConfigureAwait(false) means the rest of this method may resume
                                // off the UI thread, but the only step after the await is the
                                // break.
                                await NavigateBackAsync().ConfigureAwait(false);
                                break;
                            case LiteConfigResponseType.Confirmed:
                                // The popup receives the same parameters plus
                                // SaveConfigurationRetryAction as its retry callback.
                                var popupPage = new ResponsePopup(navigationParameters, SaveConfigurationRetryAction);
                                PopupNavigation.Instance.PushAsync(popupPage, false);
                                break;

                        }
                        break;
                    case 5://Control Loops Dosing and Feed Change Request
                        // For type 5 the grouping differs from type 4: Receipt and most
                        // flag-related rejections go back, while plain Rejected, Confirmed and
                        // several failure outcomes show the popup.
                        switch (notification.ConfiguratorResponseType)
                        {
                            case LiteConfigResponseType.Receipt:
                            case LiteConfigResponseType.RejectedAlarmActive:
                            case LiteConfigResponseType.RejectedControllerBusy:
                            case LiteConfigResponseType.RejectedInvalidConfiguration:
                            case LiteConfigResponseType.RejectedEDEInamics:
                            case LiteConfigResponseType.RejectedPendingCALFlag:
                            case LiteConfigResponseType.RejectedPendingMNGLockFlag:
                            case LiteConfigResponseType.RejectedPendingTransPARFlag:
                            case LiteConfigResponseType.RejectedPendingTransVTMFlag:
                            case LiteConfigResponseType.RejectedPendingPARFlag:
                            case LiteConfigResponseType.ConfigFailed:
                            case LiteConfigResponseType.ChangeNotAllowedAnalyzerTypeMismatch:
                            case LiteConfigResponseType.RejectedAsComSetModeNotOperationsMode:
                            case LiteConfigResponseType.RejectedConfigureV3FlowSettingWhenCalibrationInProgress:
                            case LiteConfigResponseType.PADJFlagReset:
                            case LiteConfigResponseType.PADJCentralTimeChangeNotImplemented:
                                await NavigateBackAsync().ConfigureAwait(false);
                                break;

                            // Rejected, RejectedMultiUser, RejectedLicInspectionNotComplete and
                            // RejectedPendingConfigChanges go back for type 4, but here they show
                            // the popup.
                            case LiteConfigResponseType.Rejected:
                            case LiteConfigResponseType.Confirmed:
                            case LiteConfigResponseType.RejectedMultiUser:
                            case LiteConfigResponseType.RejectedLicInspectionNotComplete:
                            case LiteConfigResponseType.RejectedPendingConfigChanges:
                            case LiteConfigResponseType.ImplementationFailed:
                            case LiteConfigResponseType.PADJTimeChangeNotImplemented:
                            case LiteConfigResponseType.PADJOutsideLimit:
                                var popupPage = new ResponsePopup(navigationParameters, SaveConfigurationRetryAction);
                                PopupNavigation.Instance.PushAsync(popupPage, false);
                                break;
                        }
                        break;
                    default://remaining all
                            //Navigate to AlarmsByControllerListPage
                        NavigateTo("AlarmsByControllerListPage", null);
                        break;
                }
            }
        }

        /// <summary>
        /// Called when [inherited navigated from].
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            // Only forwards to the base class; the page adds no behavior when leaving.
            base.OnNavigatedFrom(parameters);
        }

        /// <summary>
        /// Called when [inherited navigated to].
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Records the fixed Title as the app's current page on every arrival.
            App.Instance.CurrentPage = Title;
            NavigationBarTitle = AppResources.txtNotifications;
            // Each arrival reloads the list, so returning from a detail page shows fresh read
            // states; the refresh is started without waiting for it.
            RefreshNotificationsCommand.Execute(null);
        }

        /// <summary>
        /// Called when [inherited navigating to].
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        public void OnNavigatingTo(INavigationParameters parameters)
        {
            // Only forwards to the base class, so arrival-time setup all happens in OnNavigatedTo.
            base.OnNavigatingTo(parameters);
        }
    }
}
