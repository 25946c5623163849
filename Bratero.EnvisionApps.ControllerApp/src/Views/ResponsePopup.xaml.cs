/*
 * Shows a popup for a response from the lite configurator service and lets the user discard it,
 * retry it, or submit it. Both constructors build the view, but only the one taking navigation
 * parameters stores them, and the handlers read "NotificationType", "ResponseType" and
 * "RequestGUID" from them. Retry either hands control back to the caller through SaveRetryAction
 * or re-authenticates and saves again. Submit re-authenticates and sends the request GUID. Service
 * work runs inside AlarmsServiceClientHelper.PerformActionAsync with an exception callback that
 * hides the loading dialog and shows a failure toast.
 */
using System;
using Prism.Navigation;
using Acr.UserDialogs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.CybeDor.Azure.Core.Library.Entity.Core.Community;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.CorePlatform.Library.Base.MultiConfig;
using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ResponsePopup : PopupPage
    {
        #region Private 
        /// <summary>
        /// Stays null when the parameterless constructor is used, so RetryClick then only closes
        /// the popup.
        /// </summary>
        INavigationParameters mNavigationParameters;
        INavigationService mNavigationService { get; }
        #endregion
        #region Public
        /// <summary>
        /// Set only when a non-null action is passed, so it keeps any value already assigned
        /// otherwise.
        /// </summary>
        public Action SaveRetryAction { get; set; }
        #endregion

        #region Constructor
        public ResponsePopup()
        {
            InitializeComponent();
        }

        public ResponsePopup(INavigationParameters navParams, Action saveRetryAction = null)
        {
            InitializeComponent();
            mNavigationParameters = navParams;
            // int.Parse throws if NotificationType is not numeric text; a value of 4 hides the
            // submit grid and any other number shows it.
            if (int.Parse(mNavigationParameters["NotificationType"].ToString()) == 4)
                grdSubmitToSAC.IsVisible = false;
            else
                grdSubmitToSAC.IsVisible = true;
            if (saveRetryAction != null)
                SaveRetryAction = saveRetryAction;
        }
        #endregion

        #region Tap gesture events
        private void DiscardClick(object sender, EventArgs args)
        {
            ClosePopup();
        }

        /// <summary>
        /// PopAllAsync removes every popup on the stack, not just this one.
        /// </summary>
        private async void ClosePopup()
        {
            await PopupNavigation.Instance.PopAllAsync();
        }

        private async void RetryClick(object sender, EventArgs args)
        {
            if (mNavigationParameters != null)
            {
                // Enum.Parse accepts either the member name or its numeric text, so both
                // "SaveConfigurationRequest" and its number take this branch.
                if ((LiteConfigResponseType)Enum.Parse(typeof(LiteConfigResponseType), mNavigationParameters["ResponseType"].ToString()) == LiteConfigResponseType.SaveConfigurationRequest)
                {
                    SaveRetryAction?.Invoke();
                }
                else if (await App.IsDataConnected())
                {
                    // The first lambda does the work and returns true, and the second receives any
                    // exception and resets the UI.
                    await AlarmsServiceClientHelper.PerformActionAsync(async () =>
                    {
                        if (int.Parse(mNavigationParameters["NotificationType"].ToString()) == 5)
                        {
                            #region Authenticate Lite Configuration Service
                            // Authentication runs only for NotificationType 5; any other value
                            // reaches return true without calling the service.
                            App.LiteConfiguratorAuthenticationResult = App.LiteConfiguratorWebApi.Authenticate(await App.IsDataConnected()).Result;

                            if (App.LiteConfiguratorWebApi.IsAuthenticated && App.LiteConfiguratorAuthenticationResult != null)
                            {
                                UserDialogs.Instance.ShowLoading(AppResources.txtSaving);
                                // Saves a newly constructed ControllerConfiguration for the
                                // signed-in user under the same RequestGUID, and the returned
                                // value is discarded.
                                _ = App.LiteConfiguratorWebApi.SaveControllerConfiguration(new Models.ControllerConfiguration(), (int)App.WebUser.UserId, mNavigationParameters["RequestGUID"].ToString()).Result;
                                UserDialogs.Instance.HideLoading();
                                DependencyService.Get<IToast>().ShowToastMessage(AppResources.txtSaveConfiguration);
                            }
                            #endregion
                        }
                        return true;
                    }, (exception) =>
                    {
                        UserDialogs.Instance.HideLoading();
                        DependencyService.Get<IToast>().ShowToastMessage(AppResources.txtFailureMessage);
                    });
                }
                else
                {
                    App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
                }
            }
            // Runs after every branch, including the offline alert and the caller's retry action.
            ClosePopup();
        }

        /// <summary>
        /// Expects the parameter-taking constructor, because mNavigationParameters is read without
        /// a null check.
        /// </summary>
        private async void SubmitToSACClick(object sender, EventArgs args)
        {
            await AlarmsServiceClientHelper.PerformActionAsync(async () =>
            {
                if (int.Parse(mNavigationParameters["NotificationType"].ToString()) == 5)
                {
                    #region Authenticate Lite Configuration Service
                    App.LiteConfiguratorAuthenticationResult = App.LiteConfiguratorWebApi.Authenticate(await App.IsDataConnected()).Result;

                    // Connectivity is checked after authenticating, so offline devices attempt
                    // authentication but skip the send.
                    if (await App.IsDataConnected() && App.LiteConfiguratorWebApi.IsAuthenticated && App.LiteConfiguratorAuthenticationResult != null)
                    {
                        UserDialogs.Instance.ShowLoading(AppResources.txtSaving);
                        string response = App.LiteConfiguratorWebApi.SendRequestToSAC(mNavigationParameters["RequestGUID"].ToString()).Result;
                        UserDialogs.Instance.HideLoading();
                        bool respValue = false;
                        // A null or empty response counts as false, and Convert.ToBoolean throws
                        // on text other than a case-insensitive "true" or "false".
                        if (!string.IsNullOrEmpty(response))
                            respValue = Convert.ToBoolean(response);
                        if (respValue)
                            DependencyService.Get<IToast>().ShowToastMessage(AppResources.txtSendEmail);
                        else
                            DependencyService.Get<IToast>().ShowToastMessage(AppResources.txtUnableSendMail);
                        // The popup closes only inside this branch, so it stays open when
                        // authentication fails or NotificationType is not 5.
                        ClosePopup();
                    }
                    #endregion
                }
                return true;
            }, (exception) =>
            {
                UserDialogs.Instance.HideLoading();
                DependencyService.Get<IToast>().ShowToastMessage(AppResources.txtFailureMessage);
            });
        }
        #endregion
    }
}
