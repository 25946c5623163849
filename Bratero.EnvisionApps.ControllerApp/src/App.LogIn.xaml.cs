/*
 * Handles the signed-in session. LogIn authenticates through WebApi, loads the user, tags crash
 * and analytics data with that user's name and email, and stores the user locally.
 * SaveUserMobileDetails then registers the device, using the loaded user. The two are linked by
 * shared state on the App instance: WebUser, AuthenticationResult, CurrentUserMobileDevice and
 * mIsUserMobileDetailsUpdated. Because of that, LogIn must load a user before device details can
 * be saved. Other members reset view models, switch language, publish list refresh events, prompt
 * for a store update, and turn a stored JSON notification payload into navigation parameters.
 */
using System;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism;
using Prism.Ioc;
using Prism.Navigation;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using System.Threading.Tasks;
using Bratero.EnvisionPlatform.Library.Base;
using System.Collections.Generic;
using System.Web;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Bratero.CybeDor.Azure.Core.Library.Model.Core.Community;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using AppDynamics.Agent;
using Prism.Unity;
using Prism.Events;
using Microsoft.AppCenter;
using Plugin.Multilingual;
using Application = Xamarin.Forms.Application;
using Microsoft.Identity.Client;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using System.Globalization;
using Bratero.CybeDor.Azure.Core.Library.Model.Alarms;
using Microsoft.AppCenter.Crashes;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Newtonsoft.Json;
using Bratero.EnvisionApps.Library.AppCore;
using Acr.UserDialogs;

namespace Bratero.EnvisionApps.ControllerApp
{
    public abstract partial class App : PrismApplication, ILoginProvider
    {
        #region Public Methods

        /// <summary>
        /// Login into application using Azure Active Directory
        /// </summary>
        public async Task LogIn()
        {
            try
            {
                // Authenticate is passed the current connectivity state, and whatever it returns
                // is stored, so a null result replaces any earlier AuthenticationResult.
                AuthenticationResult = await WebApi.Authenticate(await IsDataConnected());
                UserDialogs.Instance.ShowLoading("Authorizing...");
                // Connectivity is checked again here. The user is fetched only when the device is
                // online, authenticated and holding a result. Otherwise WebUser and
                // EnableNotificationTimer keep their earlier values.
                if (await IsDataConnected() && WebApi.IsAuthenticated && AuthenticationResult != null)
                {
                     // The error callback passed here does nothing and no diagnostics object is
                     // given, so a failing GetUser adds no logging of its own here.
                     await AlarmsServiceClientHelper.PerformActionAsync(async () =>
                    {
                        WebUser = await WebApi.GetUser();
                        return true;
                    }, ex =>
                    {
                    }, null);

                    // A null user stops the notification timer and broadcasts "NoUserExists" with
                    // an empty-string sender, for whichever pages subscribe to it.
                    if (WebUser != null)
                    {
                        string emailAddress = WebUser.EmailAddress;
                        // Crash parameters are tagged only when the dictionary exists and the
                        // email is non-empty. The name is formatted as first and last name joined
                        // by a space, e.g. "Ana Lee".
                        if (AppCenterCrashParameters != null && !string.IsNullOrEmpty(emailAddress))
                        {
                            AppCenterCrashParameters[LOGGED_USER_NAME] = string.Format(CultureInfo.CurrentCulture, "{0} {1}", WebUser.FirstName, WebUser.LastName);
                            AppCenterCrashParameters[LOGGED_USER_EMAIL] = emailAddress;
                            AppDynamics.Agent.Instrumentation.SetUserData("EmailAddress", emailAddress);

                            mEventTracker.SendEvent("UserData", new Dictionary<string, string>
                            {
                                { "EmailAddress", emailAddress }
                            });
                        }
                        EnableNotificationTimer = true;
                        // The user is persisted to "user.txt" whenever one was loaded, whether or
                        // not the crash tagging above ran.
                        LocalStorage.Save(WebUser, "user.txt");
                    }
                    else
                    {
                        EnableNotificationTimer = false;
                        MessagingCenter.Send(string.Empty, "NoUserExists");
                    }
                    
                }
                UserDialogs.Instance.HideLoading();

                // Log the queued log messages.
                LocalStorage.Log("Login" + DateTime.Now.ToString(), AlarmManagerLog);
            }
            catch (MsalException ex)
            {
                AlarmsServiceClientHelper.LogExceptions(ex, AppResources.txtFailureMessage);

                // Only a cancelled sign-in is rethrown, so the caller can react to the user
                // dismissing the prompt. Other MSAL errors are logged and LogIn returns normally.
                if (ex.ErrorCode == "authentication_canceled")
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.HideLoading();
                AlarmsServiceClientHelper.LogExceptions(ex, AppResources.txtFailureMessage);
            }
        }
        /// <summary>
        /// To Save User's Mobile details at Login.
        /// </summary>
        public async Task<bool?> SaveUserMobileDetails()
        {
            try
            {
                // Nothing is sent once mIsUserMobileDetailsUpdated is true or while no user is
                // loaded. Both cases fall through to return false.
                if (!mIsUserMobileDetailsUpdated&& WebUser!=null)
                {
                    // The storage permission result is not checked afterwards, so the save
                    // proceeds whether or not it was granted.
                    if (await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage) != PermissionStatus.Granted)
                        await CrossPermissions.Current.RequestPermissionsAsync(Permission.Storage);
                    var installId= await AppCenter.GetInstallIdAsync();
                    UserDeviceInfo deviceInfo = DependencyService.Get<Dependencies.IDeviceInfo>().GetUserDeviceInfo();
                    UserMobileDevice userMobileDeviceDetails = new UserMobileDevice();
                    // UserId is converted with Convert.ToInt32, so a non-numeric id throws here
                    // and ends in the catch below with a false result.
                    userMobileDeviceDetails.UserId = Convert.ToInt32(WebUser.UserId);
                    userMobileDeviceDetails.DeviceOS = Device.RuntimePlatform;
                    userMobileDeviceDetails.DeviceModel = deviceInfo.DeviceModel;
                    userMobileDeviceDetails.AlarmAppVersion = deviceInfo.AppVersion;
                    userMobileDeviceDetails.CreatedOn = DateTime.Now;
                    // The install id is nullable, so GetValueOrDefault supplies the type's default
                    // when AppCenter returns none.
                    userMobileDeviceDetails.DeviceUUID = installId.GetValueOrDefault();
                    CurrentUserMobileDevice = userMobileDeviceDetails;
                    return await AlarmsServiceClientHelper.PerformActionAsync(() =>
                        {
                            // The call blocks on Result inside the delegate. The flag is set only
                            // if the call completes without throwing, so a failed save is
                            // attempted again on the next call.
                            var response = WebApi.SaveUserMobileDetails(CurrentUserMobileDevice, CurrentUserMobileDevice.DeviceUUID, CurrentUserMobileDevice.UserId).Result;
                            mIsUserMobileDetailsUpdated = true;
                            return true;
                        }, ex =>
                        {
                            AlarmsServiceClientHelper.LogExceptions(ex, AppResources.txtFailureMessage);
                        },new ServiceDiagnostics() { ServiceName="SaveUserMobileDetails",
                         ServiceDetails=new Dictionary<string, string>()
                         {
                             {"userMobileDeviceDetails",JsonConvert.SerializeObject(CurrentUserMobileDevice).ToString()},
                             {"oldDeviceUUID",CurrentUserMobileDevice.DeviceUUID.ToString()},
                             {"oldUserId",CurrentUserMobileDevice.UserId.ToString()}
                         }});
                }
            }
            catch (Exception ex)
            {
                AlarmsServiceClientHelper.LogExceptions(ex, AppResources.txtFailureMessage);
            }
            // Reached when details were already saved, no user is loaded, or an exception was
            // caught. It returns false, while the PerformActionAsync path above can pass through
            // any bool? result.
            return false;
        }

        /// <summary>
        /// The store is chosen by platform. The store link opens only when the alert returns false.
        /// Other platforms get no prompt, but the loading dialog is still hidden at the end.
        /// </summary>
        public static async void DisplayNewVersionAlert()
        {
            IPackageInformation packageInformation = DependencyService.Get<IPackageInformation>();
            if (Device.RuntimePlatform == Device.Android)
            {
                if (!await Instance.DisplayAlertMessageAsync(String.Format(NEW_VERSION_ALERT, "Google Play Store"), AppResources.txtLater, AppResources.txtUpdateNow))
                    packageInformation.OpenAppSpecificStoreLink(GlobalSettings.GOOGLE_PLAYSTORE_URL);
            }
            else if (Device.RuntimePlatform == Device.iOS)
            {
                if (!await Instance.DisplayAlertMessageAsync(String.Format(NEW_VERSION_ALERT, "Apple App Store"), AppResources.txtLater, AppResources.txtUpdateNow))
                    packageInformation.OpenAppSpecificStoreLink(GlobalSettings.ALARMMANAGER_APPLE_APPSTOREURL);
            }
            UserDialogs.Instance.HideLoading();
        }

        public void ResetAlarmsAndFacilities()
        {
            // Both view models are resolved from the Prism container, so each reset applies to
            // whatever instance the container hands out.
            Container.Resolve<IAlarmsViewModel>().ResetAlarms();
            Container.Resolve<IFacilitiesViewModel>().ResetFacilities();
        }

        public void SetLanguageByLanguageId(string culture)
        {
            // A null or empty culture is ignored. Otherwise CurrentLanguage is set and broadcast,
            // with an empty message name and the culture string as the argument.
            if (!string.IsNullOrEmpty(culture))
            {
                CurrentLanguage = culture;
                MessagingCenter.Send<System.Object, string>(this, string.Empty, CurrentLanguage);
            }
        }

        private void RefreshNotificationsData(bool IsSacResponse)
        {
            // IsSacResponse selects the chat list refresh event, while any other response
            // refreshes the active alarms list.
            if (IsSacResponse)
            {
                Container.Resolve<IEventAggregator>().GetEvent<RefresAlarmChatListEvent>().Publish();
            }
            else
            {
                Container.Resolve<IEventAggregator>().GetEvent<RefreshActiveAlarmsListEvent>().Publish();
            }
        }
        #endregion

        public static void ParseNotificationPayLoad()
        {
            // The payload must be a flat JSON object of string values. Each entry becomes one
            // navigation parameter, e.g. {"alarmId":"42"} yields alarmId = "42".
            // mNavigationParameters is replaced only when a payload exists.
            if (!string.IsNullOrEmpty(PayloadString))
            {
                var parameters = new NavigationParameters();
                Dictionary<string, string> payLoadData = JsonConvert.DeserializeObject<Dictionary<string, string>>(PayloadString);
                
                foreach (var key in payLoadData.Keys)
                {
                    parameters.Add(key, payLoadData[key].ToString());
                }
                mNavigationParameters = parameters;
            }
        }
    }

}
