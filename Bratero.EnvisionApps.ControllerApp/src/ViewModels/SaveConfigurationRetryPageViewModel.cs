/*
 * Lets the user retry a controller configuration request for the controller, request GUID and
 * notification type passed in navigation, against the address held in ControllerIPAddress. The
 * save command first checks that the address is non-empty, that the device is online and that the
 * address parses as an IPAddress, and it stops with a toast or alert at the first check that
 * fails. For a save response it authenticates with the lite configurator API and then saves the
 * configuration under the request GUID. For a fetch response it requests the controller's
 * configuration from the main web API. In either case the page navigates back once the request
 * call returns.
 */
using Acr.UserDialogs;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.Library.AppCore;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Net;
using Xamarin.Forms;
using ControllerConfiguration = Bratero.EnvisionApps.ControllerApp.Models.ControllerConfiguration;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class SaveConfigurationRetryPageViewModel : ViewModelBase, INavigationAware
    {
        #region members
        private string mControllerNameSerialNumber;
        private string mRequestGUID;
        /// <summary>
        /// Selects which request the save command sends; it is parsed from a numeric navigation
        /// parameter.
        /// </summary>
        private NotificationType mNotificationType;
        private int mControllerId;
        /// <summary>
        /// Not set in OnNavigatedTo; the save command proceeds only when this holds a parseable
        /// address.
        /// </summary>
        private string mControllerIPAddress;
        #endregion

        public string ControllerNameSerialNumber
        {
            get
            {
                return mControllerNameSerialNumber;
            }
            set
            {
                mControllerNameSerialNumber = value;
                RaisePropertyChanged(nameof(ControllerNameSerialNumber));
            }
        }
        public string RequestGUID
        {
            get
            {
                return mRequestGUID;
            }
            set
            {
                mRequestGUID = value;
                RaisePropertyChanged(nameof(RequestGUID));
            }
        }
        public NotificationType NotificationType
        {
            get
            {
                return mNotificationType;
            }
            set
            {
                mNotificationType = value;
                RaisePropertyChanged(nameof(NotificationType));
            }
        }
        public int ControllerId
        {
            get
            {
                return mControllerId;
            }
            set
            {
                mControllerId = value;
                RaisePropertyChanged(nameof(ControllerId));
            }
        }
        public string ControllerIPAddress
        {
            get
            {
                return mControllerIPAddress;
            }
            set
            {
                mControllerIPAddress = value;
                RaisePropertyChanged(nameof(ControllerIPAddress));
            }
        }
        #region Public Commands
        public DelegateCommand SaveControllerConfigurationCommand { get; }
        #endregion
        #region Constructor

        public SaveConfigurationRetryPageViewModel(INavigationService navigationService,
            IControllersViewModel controllerViewModel,
            IAlarmsViewModel alarmsViewModel,
            IFacilitiesViewModel facilitiesViewModel,
            IUserProfileViewModel userProfileViewModel,
            ICustomNavigationHelper customNavigationHelper,
            IConfigurationViewModel configurationViewModel
            ) : base(navigationService, customNavigationHelper, $"Response Screen")
        {
            Title = "Save Configuration Retry Page";
            // The command runs the async void Slave, so Execute returns before any request
            // finishes.
            SaveControllerConfigurationCommand = new DelegateCommand(Slave);
        }

        private async void Slave()
        {
            // The checks run in order: empty address, connectivity, then address format. The first
            // check that fails shows its message, and no request is made.
            if (!string.IsNullOrEmpty(ControllerIPAddress))
            {
                if (await App.IsDataConnected())
                {
                    IPAddress ipAddress;

                    // IPAddress.TryParse accepts both IPv4 and IPv6 text, so either form passes
                    // this check.
                    if (IPAddress.TryParse(ControllerIPAddress, out ipAddress))
                    {
                        if (NotificationType == NotificationType.ConfigSaveResponse)
                        {
                            await AlarmsServiceClientHelper.PerformActionAsync(async () =>
                            {
                                //Calling the DeviceAccessTokenGenerationResult web api
                                var onlineStatus = await App.IsDataConnected();
                                // Authentication blocks on Result inside the async delegate and
                                // receives the online status read just before it; the result is
                                // stored on App for the check below.
                                App.LiteConfiguratorAuthenticationResult = App.LiteConfiguratorWebApi.Authenticate(onlineStatus).Result;
                                // Connectivity is checked again after authentication. If the
                                // device is offline or not authenticated at this point, nothing is
                                // saved and this delegate shows no message.
                                if (await App.IsDataConnected())
                                {
                                    if ((App.LiteConfiguratorWebApi.IsAuthenticated) && (App.LiteConfiguratorAuthenticationResult != null))
                                    {
                                        Acr.UserDialogs.UserDialogs.Instance.ShowLoading(AppResources.txtSaving);

                                        // An empty ControllerConfiguration is sent together with
                                        // the user id, the request GUID from navigation and the IP
                                        // address. The loading dialog is hidden and the success
                                        // toast is shown only after the call returns.
                                        var controllerConfiguration = App.LiteConfiguratorWebApi.SaveControllerConfiguration(new ControllerConfiguration(), (int)App.WebUser.UserId, RequestGUID, ControllerIPAddress).Result;
                                        Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                                        DependencyService.Get<IToast>().ShowToastMessage(AppResources.txtSaveConfiguration);
                                    }
                                }
                            }, (ex) =>
                            {                                
                                // Hides the loading dialog in case it was shown before the error,
                                // then shows the failure toast.
                                Acr.UserDialogs.UserDialogs.Instance.HideLoading();                                
                                DependencyService.Get<IToast>().ShowToastMessage(AppResources.txtFailureMessage);
                            });
                        }
                        else if (NotificationType == NotificationType.ConfigFetchResponse)
                        {
                            // This branch builds its success and failure delegates separately and
                            // also passes diagnostics naming the API, the controller id, the user
                            // id and the IP address, which the save branch does not.
                            Func<bool> action = () =>
                            {
                                Acr.UserDialogs.UserDialogs.Instance.ShowLoading(AppResources.txtLoading);
                                var controllerConfiguration = App.WebApi.GetControllerConfiguration(ControllerId, (int)App.WebUser.UserId, ControllerIPAddress).Result;
                                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                                // After the call returns, an alert tells the user that the request
                                // was submitted.
                                App.Instance.DisplayAlert(AppResources.txtRequestSubmitAlert, AppResources.txtOk, null);
                                return true;
                            };
                            Action<Exception> exceptionAction = (ex) =>
                            {
                                Acr.UserDialogs.UserDialogs.Instance.HideLoading();                                
                                DependencyService.Get<IToast>().ShowToastMessage(AppResources.txtFailureMessage);
                            };
                            await AlarmsServiceClientHelper.PerformActionAsync(action,
                                exceptionAction,
                                 new ServiceDiagnostics()
                                 {
                                     ServiceName = Apis.GetControllerConfiguration,
                                     ServiceDetails = new Dictionary<string, string>()
                                     {
                                         { "controllerId", ControllerId.ToString()},
                                         { "userId", App.WebUser.UserId.ToString() },
                                         { "ipAddress",ControllerIPAddress },

                                     }
                                 }
                            );
                        }
                        // Runs once the awaited helper call returns for either branch, and also
                        // when the type matches neither branch, so every valid address ends in
                        // navigating back.
                        GoBackCommand.Execute();
                    }
                    else
                    {
                        DependencyService.Get<IToast>().ShowToastMessage(AppResources.txtInvalidIPAddress);
                    }
                }
                else
                {
                    App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk, null);
                }
            }
            else
            {
                DependencyService.Get<IToast>().ShowToastMessage(AppResources.txtInvalidIPAddress);
            }
        }

        #endregion

        #region NavigationAware
        /// <summary>
        /// Hides the base method with new; INavigationAware calls reach this version because the
        /// class lists that interface.
        /// </summary>
        public new void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // All four parameters must be present, because calling ToString on a missing value
            // throws.
            ControllerNameSerialNumber = GetNavigationParameter("ControllerNameSerialNumber").ToString();
            RequestGUID = GetNavigationParameter("RequestGUID").ToString();
            // The text is parsed as an int, narrowed to short and then cast to the enum; for
            // example "2" becomes the member whose value is 2. Non-numeric text here or in
            // ControllerId throws a FormatException.
            NotificationType = (NotificationType)(short)(int.Parse(GetNavigationParameter("NotificationType").ToString()));
            ControllerId = int.Parse(GetNavigationParameter("ControllerId").ToString());

        }
        #endregion
    }
}
