/*
 * Backs the user profile page. Each time the page is shown, it sets a message flag from the push
 * notification setting and runs the command that loads the user's profile and notification
 * settings from the web API into UserProfileDetails, adding the App Center install id and the app
 * version. The page binds to the alarm flags of UserProfileDetails, and the save command sends
 * those flags back and reports the outcome in a toast. Logout asks for confirmation, then, when
 * online, clears the cached controllers, technologies, asset parameters and refresh times before
 * calling App.Logout. Release notes are read from App.Instance at construction and can be toggled
 * only when they have content.
 */
using Acr.UserDialogs;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Bratero.CybeDor.Azure.Core.Library.Model.Core.Community;
using Microsoft.AppCenter;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class UserProfilePageViewModel : ViewModelBase, INavigationAware, INavigatedAware
    {
        #region Fields

        /// <summary>
        /// Starts as an empty settings object from the constructor, so bindings have a target
        /// before the profile loads; it is replaced after each fetch.
        /// </summary>
        private UserProfileNotificationSetting mUserProfileDetails;
        private IUserProfileViewModel mUserProfileViewModel;
        private IControllersViewModel mControllerViewModel;
        private IRecommendationsViewModel mRecommendationsViewModel;
        private bool mIsLoadingUserProfile = false;
        private bool mShowHideNotificationsEnableMessage = false;
        /// <summary>
        /// Holds a quarter of the app screen width, exposed as ScreenWidth.
        /// </summary>
        private double mWidth = 0;
        private ReleaseDetails mNotes;
        /// <summary>
        /// Changed only by ShowHideReleaseNotesCommand.
        /// </summary>
        private bool mIsReleaseNotesVisisble = false;
        #endregion

        #region Properties

        public TabViewItem SelectedTabViewItem { get; set; }

        public UserProfileNotificationSetting UserProfileDetails
        {
            get { return mUserProfileDetails; }
            set
            {
                mUserProfileDetails = value;
                RaisePropertyChanged(nameof(UserProfileDetails));
            }
        }

        #endregion

        #region Commands
        public DelegateCommand GetUserProfileAndNotificationSettingsCommand { get; }

        public Prism.Commands.DelegateCommand LogoutCommand { get; }

        #endregion

        public bool IsLoadingUserProfile
        {
            get
            {
                return mIsLoadingUserProfile;
            }
            set
            {
                mIsLoadingUserProfile = value;
                RaisePropertyChanged(nameof(IsLoadingUserProfile));
            }
        }

        public bool ShowHideNotificationsEnableMessage
        {
            get
            {
                return mShowHideNotificationsEnableMessage;
            }
            set
            {
                mShowHideNotificationsEnableMessage = value;
                RaisePropertyChanged(nameof(ShowHideNotificationsEnableMessage));
            }
        }

        public double ScreenWidth
        {
            get
            {
                return mWidth;
            }
            set
            {
                mWidth = value;
                RaisePropertyChanged(nameof(ScreenWidth));
            }
        }

        public ReleaseDetails Notes
        {
            get
            {
                return mNotes;
            }
            set
            {
                // Reference comparison: assigning the same instance raises no notification.
                if (mNotes == value) return;

                mNotes = value;
                RaisePropertyChanged(nameof(Notes));
            }
        }

        public bool IsReleaseNotesVisisble
        {
            get { return mIsReleaseNotesVisisble; }
            set
            {
                mIsReleaseNotesVisisble = value;
                RaisePropertyChanged(nameof(IsReleaseNotesVisisble));
            }
        }

        public DelegateCommand SaveUserNotificationSettingCommand { get; }

        public DelegateCommand ShowHideReleaseNotesCommand { get; }

        #region Constructor
        public UserProfilePageViewModel(INavigationService navigationService, IUserProfileViewModel userProfileViewModel, IControllersViewModel controllerViewModel, IRecommendationsViewModel recommendationsViewModel, ICustomNavigationHelper customNavigationHelper)
            : base(navigationService, customNavigationHelper, "User Profile screen")
        {
            UserProfileDetails = new UserProfileNotificationSetting();
            mUserProfileViewModel = userProfileViewModel;
            mControllerViewModel = controllerViewModel;
            mRecommendationsViewModel = recommendationsViewModel;
            NavigationBarTitle = AppResources.txtProfile;
            Title = "User Profile";

            // Example: an App.ScreenWidth of 1080 gives 270.
            ScreenWidth = (App.ScreenWidth) / 4d;
            Notes = App.Instance.ReleaseNotesDetails;

            GetUserProfileAndNotificationSettingsCommand = new DelegateCommand(async () => await PopulateUserProfileData());

            LogoutCommand = new DelegateCommand(async () => await Logout());
            SaveUserNotificationSettingCommand = new DelegateCommand(async () => await SaveUserNotificationSettingData());
            // The toggle does nothing unless the notes have at least one content item; otherwise
            // it flips visibility on each call.
            ShowHideReleaseNotesCommand = new DelegateCommand(() => { if (Notes != null && Notes.Content != null && Notes.Content.Count > 0) {IsReleaseNotesVisisble = !IsReleaseNotesVisisble; } });
        }
        #endregion
        #region Methods

        /// <summary>
        /// Without a data connection, it shows the no-internet alert and makes no request.
        /// Otherwise it fetches inside PerformActionAsync and blocks on the results with .Result.
        /// </summary>
        private async Task PopulateUserProfileData()
        {
            if (await App.IsDataConnected())
            {
                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    // The profile loading flag is set inside the action, so it covers only the
                    // fetch itself.
                    IsLoadingUserProfile = true;                  
                    UserProfile userProfileDetail = App.WebApi.GetUserProfileAndNotificationSettings((int)App.WebUser.UserId).Result;
                    mUserProfileViewModel.SetUserProfile(userProfileDetail);
                    // Reading back through the user profile view model means UserProfileDetails
                    // holds its converted settings form, not the raw UserProfile.
                    UserProfileDetails = mUserProfileViewModel.GetUserProfile();
                    Guid? appInstallId = AppCenter.GetInstallIdAsync().Result;
                    UserProfileDetails.AppCenterDeviceId = appInstallId.ToString();
                    // The install id and app version are added to the object just loaded; a later
                    // save sends only the alarm and email flags.
                    UserProfileDetails.AppVersion = DependencyService.Get<IDeviceInfo>().GetUserDeviceInfo().AppVersion;
                    IsLoadingUserProfile = false;                 
                    return true;
                }, (ex) =>
                {
                    IsLoading = false;
                    ShowToastMessage(AppResources.txtFailureMessage);
                },
                new ServiceDiagnostics
                {
                    ServiceName = "GetUserProfileAndNotificationSettings",
                    ServiceDetails = new Dictionary<string, string>()
                        {
                            {"userId", App.WebUser.UserId.ToString() },
                        }
                });   
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }
        }   

        /// <summary>
        /// Does nothing unless the API is authenticated and a web user exists, and nothing after a
        /// declined confirmation.
        /// </summary>
        private async Task Logout()
        {         
            if (App.WebApi.IsAuthenticated && App.WebUser != null)
            {
                ConfirmConfig confirmConfig = new ConfirmConfig();
                confirmConfig.Message = AppResources.txtLogoutTitle;
                confirmConfig.OkText = AppResources.txtLogoutOkText;
                confirmConfig.CancelText = AppResources.txtLogoutCancelText;

                bool isLogoutConfirmed = await UserDialogs.Instance.ConfirmAsync(confirmConfig);
                if (isLogoutConfirmed)
                {
                    // When offline, the confirmed logout ends here silently, without an alert.
                    if (await App.IsDataConnected())
                    {                      
                        // Stops the foreground notification subscription before the session ends.
                        MessagingCenter.Unsubscribe<string>("AzureNotification", "NotificationReceivedForForeground");
                        // Clearing the refresh times means pages will fetch again on the next
                        // login, not trust old timestamps.
                        App.RefreshPageByTime.Clear();
                        if (mControllerViewModel != null || mRecommendationsViewModel != null)                      
                        {
                            // Drops cached controller, technology and asset data so the next
                            // session's pages reload from the API.
                            mControllerViewModel.ResetControllers();
                            mControllerViewModel.ResetTechnologies();
                            mRecommendationsViewModel.ResetAssetParameterByFacility();
                            mRecommendationsViewModel.ResetAssetParameterByControllerSerialNumber();
                            // The single-program flag is cleared as well, so it is set afresh
                            // after the next login.
                            if (App.IsCustomerHaveOneProgram)
                            {
                                App.IsCustomerHaveOneProgram = false;
                            }
                        }
                        await App.Logout();                                           
                    }
                }
            }
        }

        /// <summary>
        /// The loading flag is cleared once SaveUserNotificationSetting returns, whether or not the
        /// save succeeded.
        /// </summary>
        private async Task SaveUserNotificationSettingData()
        {
            IsLoadingUserProfile = true;
            await SaveUserNotificationSetting();
            IsLoadingUserProfile = false;
        }

        private async Task SaveUserNotificationSetting()
        {
            if (await App.IsDataConnected())
            {
                // Sends the four preference flags with the current local time and blocks on the
                // result. Only a non-null true counts as success; null or false shows the
                // not-saved toast.
                Func<bool> action = () =>
                {
                    bool? result = App.WebApi.SaveUserNotificationSetting((int)App.WebUser.UserId, UserProfileDetails.DoReceiveSuperCriticalAlarms,
                           UserProfileDetails.DoReceiveCriticalAlarms,
                           UserProfileDetails.DoReceiveNonCriticalAlarms,
                           UserProfileDetails.DoReceiveEmailNotifications,
                           DateTime.Now).Result;
                    // The result toast is posted to the main thread.
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        if (result.HasValue && result.Value)
                        {
                            ShowToastMessage(AppResources.txtSaveNotifictionSetting);
                        }
                        else
                        {
                            ShowToastMessage(AppResources.txtNotSaveNotifictionSetting);
                        }

                    });
                    return true;
                };
                // Runs when PerformActionAsync reports an exception: clears the profile loading
                // flag and shows the generic failure toast.
                Action<Exception> errorAction = (ex) =>
                {
                    IsLoadingUserProfile = false;
                    ShowToastMessage(AppResources.txtFailureMessage);
                };
                // The diagnostics carry the same preferences, serialized to JSON, under one key.
                ServiceDiagnostics serviceDiagnostics = new ServiceDiagnostics
                {
                    ServiceName = "SaveUserNotificationSettings",
                    ServiceDetails = new Dictionary<string, string>()
                    {
                        {"UserAlarmPreferences", JsonConvert.SerializeObject(new UserAlarmPreferences(){
                            ReceiveCriticalAlarms=UserProfileDetails.DoReceiveCriticalAlarms,
                            ReceiveEmailNotifications=UserProfileDetails.DoReceiveEmailNotifications,
                            ReceiveNonCriticalAlarms=UserProfileDetails.DoReceiveNonCriticalAlarms,
                            ReceiveSuperCriticalAlarms=UserProfileDetails.DoReceiveSuperCriticalAlarms,
                            UserId=App.WebUser.UserId
                            })}
                    }
                };
                await AlarmsServiceClientHelper.PerformActionAsync(action, errorAction, serviceDiagnostics);
            }
            else
            {
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            App.Instance.CurrentPage = Title;
            // The enable-notifications message is shown only when push notifications are off.
            ShowHideNotificationsEnableMessage = !App.IsPushNotificationsEnabled;          
            // The profile reloads on every visit, not only the first.
            GetUserProfileAndNotificationSettingsCommand.Execute();         
        }
        #endregion
    }
}
