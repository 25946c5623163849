/*
 * A shared base for Xamarin.Forms pages that hides the navigation bar, sends hardware back presses
 * to the bound view model, and replays pending work each time a page appears. That replay runs
 * only when the App.mIsAppBackgroundState flag is set, a web user exists and the API client is
 * authenticated. Push payloads are handled first, then URL-scheme launches. Both read shared
 * static state on App, chiefly the App.mNavigationParameters dictionary. Every UI action is queued
 * onto the main thread. The BindingContext is cast to ViewModelBase throughout, so derived pages
 * must bind one.
 */
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    /// <summary>
    /// Content Page that share the common properties of page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContentPageBase : ContentPage
    {
        /// <summary>
        /// Runs for every derived page, so none of them shows the NavigationPage bar.
        /// </summary>
        public ContentPageBase()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        /// <summary>
        /// Passes back navigation to the ViewModelBase bound as BindingContext; the returned
        /// navigation task is not awaited.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).NavigateBackAsync();

            // Returning true marks the press as handled, so Xamarin.Forms does not also run its
            // default pop.
            return true;
        }

        /// <summary>
        /// Whenever the page appears again, it will check the navigation parameter to navigate the needed page
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // All three conditions must hold; otherwise neither a pending notification nor a
            // pending URL launch is acted on during this appearance.
            if (App.mIsAppBackgroundState && App.WebUser != null && App.WebApi.IsAuthenticated)
            {
                // A push is handled only while the enabled flag is set and a payload string is
                // present; NavigateToPageOnNotification clears both.
                if (App.IsPushNotificationEnabled && !string.IsNullOrEmpty(App.PayloadString))
                {
                    NavigateToPageOnNotification();
                }

                // The link is acted on only if ControllerId, ControllerTechId and FacilityId are
                // all present and non-empty. For example, a link with an empty FacilityId is
                // ignored and IsEnabledUrlScheme stays true.
                if (App.IsEnabledUrlScheme && App.UrlSchemaParameters != null && App.UrlSchemaParameters.Count > 0 && App.UrlSchemaParameters.ContainsKey("ControllerId") && App.UrlSchemaParameters.ContainsKey("ControllerTechId") && App.UrlSchemaParameters.ContainsKey("FacilityId") && !string.IsNullOrEmpty(App.UrlSchemaParameters["ControllerId"]) && !string.IsNullOrEmpty(App.UrlSchemaParameters["ControllerTechId"]) && !string.IsNullOrEmpty(App.UrlSchemaParameters["FacilityId"]))
                {
                    App.mIsAppBackgroundState = true;
                    // Clearing this flag means later appearances skip the URL-scheme block until
                    // it is set again.
                    App.IsEnabledUrlScheme = false;

                    // Navigation is skipped when the current page title is empty or the alarms
                    // page is already showing; no parameters are passed here, unlike the alarm
                    // notifications.
                    if (!string.IsNullOrEmpty(App.Instance.CurrentPage) && App.Instance.CurrentPage != "Active Alarms and Alarm History")
                        Device.BeginInvokeOnMainThread(() => (BindingContext as ViewModelBase).NavigateTo("AlarmsByControllerListPage", null));
                }
            }
        }

        /// <summary>
        /// Branches on the numeric NotificationType in App.mNavigationParameters. Depending on the
        /// type and the response code, it navigates to a page, shows a toast or opens a retry
        /// popup. It then resets the push flags.
        /// </summary>
        private void NavigateToPageOnNotification()
        {
            // Read once up front because both configuration branches parse it; the
            // null-conditional ToString turns a null value into a null string.
            var responseType = App.mNavigationParameters["ResponseType"]?.ToString();

            // The type must parse as an int, e.g. "2" is cast to NotificationType. A non-numeric
            // or missing type skips all handling, but the flags are still reset below.
            if (App.mNavigationParameters.ContainsKey("NotificationType") && int.TryParse(App.mNavigationParameters["NotificationType"].ToString(), out int i))
            {
                // Captured for the retry-popup lambdas, which set navigation parameters on this
                // view model.
                var viewModelBase = BindingContext as ViewModelBase;
                switch ((NotificationType)i)
                {
                    case NotificationType.SacResponse:
                        // Opens the chat page only when it is not already the current page.
                        if (!string.IsNullOrEmpty(App.Instance.CurrentPage) && App.Instance.CurrentPage != "Alarm Chat")
                            Device.BeginInvokeOnMainThread(() => (BindingContext as ViewModelBase).NavigateTo("AlarmsChatPage", App.mNavigationParameters));
                        break;

                    case NotificationType.ConfigFetchResponse:

                        // An empty or unrecognised response type ends handling without any message
                        // to the user.
                        if (string.IsNullOrEmpty(responseType) || !Enum.TryParse(responseType, out LiteConfigResponseType configResponseType))
                            break;

                        switch (configResponseType)
                        {
                            // A successful fetch opens the control loop page with the notification
                            // parameters, unless the "Control Loop List" page is already showing.
                            case LiteConfigResponseType.SaveConfigurationSucceeded:
                                if (!string.IsNullOrEmpty(App.Instance.CurrentPage) && App.Instance.CurrentPage != "Control Loop List")
                                    Device.BeginInvokeOnMainThread(() => (BindingContext as ViewModelBase).NavigateTo("ControlLoopTypePage", App.mNavigationParameters));
                                break;
                            // Each of these fetch failures shows the same fetch-failed toast.
                            case LiteConfigResponseType.SetupFetchRequestCouldNotBeSent:
                            case LiteConfigResponseType.RequestCouldNotBeSent:
                            case LiteConfigResponseType.ModbusCommunicationFail:
                            case LiteConfigResponseType.MACAddressNotFound:
                            case LiteConfigResponseType.SaveConfigurationFailedAttemptRetry:
                            case LiteConfigResponseType.SaveConfigurationFailedAttemptLaterRetry:
                                Device.BeginInvokeOnMainThread(() => DependencyService.Get<IToast>().ShowToastMessage(ControllerApp.Resources.AppResources.txtConfigurationFetchedFailed));
                                break;
                            // A busy controller offers a retry popup. The request GUID, type,
                            // controller id and name/serial are first copied onto the view model,
                            // so SaveConfigurationRetryAction can reuse them. Each of these keys
                            // must exist in the dictionary.
                            case LiteConfigResponseType.ModbusCommunicationBusy:
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    viewModelBase.SetNavigationParameter("RequestGUID", App.mNavigationParameters["RequestGUID"].ToString());
                                    viewModelBase.SetNavigationParameter("NotificationType", App.mNavigationParameters["NotificationType"].ToString());
                                    viewModelBase.SetNavigationParameter("ControllerId", App.mNavigationParameters["ControllerId"].ToString());
                                    viewModelBase.SetNavigationParameter("ControllerNameSerialNumber", App.mNavigationParameters["ControllerNameSerialNumber"].ToString());
                                    // The popup is pushed without animation and receives the full
                                    // parameter dictionary.
                                    await PopupNavigation.Instance.PushAsync(new ResponsePopup(App.mNavigationParameters, viewModelBase.SaveConfigurationRetryAction), false);
                                });
                                break;
                            default:
                                break;
                        }
                        break;
                    // Uses the same response-type parsing as the fetch branch. This inner switch
                    // has no default, so any unlisted code does nothing.
                    case NotificationType.ConfigSaveResponse:
                        if (string.IsNullOrEmpty(responseType) || !Enum.TryParse(responseType, out LiteConfigResponseType saveResponseType))
                            break;

                        switch (saveResponseType)
                        {
                            // A successful save shows only a toast and does not navigate.
                            case LiteConfigResponseType.SaveConfigurationSucceeded:
                                Device.BeginInvokeOnMainThread(() => DependencyService.Get<IToast>().ShowToastMessage(ControllerApp.Resources.AppResources.txtSaveConfiguration));
                                break;
                            // These save errors all share the generic save-failed toast.
                            case LiteConfigResponseType.RequestCouldNotBeSent:
                            case LiteConfigResponseType.SaveConfigurationFailedMoreThanOneLoop:
                            case LiteConfigResponseType.SaveConfigurationControllerConfigIncorrect:
                            case LiteConfigResponseType.SaveConfigurationSetupFetchRequestCouldNotBeSent:
                            case LiteConfigResponseType.SaveConfigurationRequestCouldNotBeSent:
                            case LiteConfigResponseType.SaveConfigurationModbusCommunicationFail:
                            case LiteConfigResponseType.SaveConfigurationMACAddressNotFound:
                            case LiteConfigResponseType.SaveConfigurationFailedAttemptRetrievalAfterTimeoutSource:
                            case LiteConfigResponseType.SaveConfigurationFailedAttemptRetrievalAfterTimeoutSink:
                            case LiteConfigResponseType.SaveConfigurationFailedAttemptRetrievalAfterTimeoutSource3PRO:
                            case LiteConfigResponseType.SaveConfigurationFailedAttemptRetrievalAfterTimeoutSorbit3PRO:
                            case LiteConfigResponseType.SaveConfigurationLoopSetupLimitNotMet:
                            case LiteConfigResponseType.SaveConfigurationLimitNotSufficient:
                            case LiteConfigResponseType.SaveConfigurationFailed:
                                Device.BeginInvokeOnMainThread(() => DependencyService.Get<IToast>().ShowToastMessage(ControllerApp.Resources.AppResources.txtConfigurationSaveFailed));
                                break;
                            // The timeout-limit case gets its own message, separate from the
                            // generic save failure.
                            case LiteConfigResponseType.SaveConfigurationFailedTimeoutExceededMaxAlert:
                                Device.BeginInvokeOnMainThread(() => DependencyService.Get<IToast>().ShowToastMessage(ControllerApp.Resources.AppResources.txtSaveFailedExceededAlert));
                                break;
                            // These codes reuse the retry popup flow from the fetch busy case, so
                            // the same four dictionary keys are required.
                            case LiteConfigResponseType.SetupFetchRequestCouldNotBeSent:
                            case LiteConfigResponseType.ModbusCommunicationBusy:
                            case LiteConfigResponseType.ModbusCommunicationFail:
                            case LiteConfigResponseType.MACAddressNotFound:
                            case LiteConfigResponseType.SaveConfigurationFailedAttemptRetry:
                            case LiteConfigResponseType.SaveConfigurationFailedAttemptEditLoop:
                            case LiteConfigResponseType.SaveConfigurationModbusCommunicationBusy:
                            case LiteConfigResponseType.SaveConfigurationProcessingByAnother:
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    viewModelBase.SetNavigationParameter("RequestGUID", App.mNavigationParameters["RequestGUID"].ToString());
                                    viewModelBase.SetNavigationParameter("NotificationType", App.mNavigationParameters["NotificationType"].ToString());
                                    viewModelBase.SetNavigationParameter("ControllerId", App.mNavigationParameters["ControllerId"].ToString());
                                    viewModelBase.SetNavigationParameter("ControllerNameSerialNumber", App.mNavigationParameters["ControllerNameSerialNumber"].ToString());
                                    await PopupNavigation.Instance.PushAsync(new ResponsePopup(App.mNavigationParameters, viewModelBase.SaveConfigurationRetryAction), false);
                                });
                                break;
                        }
                        break;
                    // All three alarm notification types open the alarms list with the
                    // notification parameters, unless that page is already showing.
                    case NotificationType.SuperCriticalAlarm:
                    case NotificationType.CriticalOrNoncriticalAlarm:
                    case NotificationType.ReAssignAlarmNotification:
                        if (!string.IsNullOrEmpty(App.Instance.CurrentPage) && App.Instance.CurrentPage != "Active Alarms and Alarm History")
                            Device.BeginInvokeOnMainThread(() => (BindingContext as ViewModelBase).NavigateTo("AlarmsByControllerListPage", App.mNavigationParameters));
                        break;
                }
            }

            // Reached whatever the branch, so the same payload is not handled again on the next
            // appearance.
            App.IsPushNotificationEnabled = false;
            App.PayloadString = string.Empty;
        }
    }
}
