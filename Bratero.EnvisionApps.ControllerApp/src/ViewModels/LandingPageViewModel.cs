/*
 * Backs the landing screen: it shows three fixed info cards and any release notes for the
 * installed version, and runs sign-in. LoginAndNavigate authenticates and checks the server's app
 * versions, where a forced update stops the sequence. It then loads the user, the user's features,
 * active alarms, facilities and, for a single-facility site user, that facility's controllers into
 * the injected view models. Finally it picks the first page from URL-scheme parameters, a pending
 * push notification or the default alarms list. State is shared through static App members
 * (WebApi, WebUser, navigation parameters and launch and notification flags), which every step
 * reads or writes. Authenticated and StatusMessage report progress, and ResetStatuses clears them
 * on each failure path.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Bratero.EnvisionApps.ControllerApp.Views;
using Bratero.EnvisionApps.Library.AppCore;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;
using ServiceDiagnostics = Bratero.EnvisionApps.Library.AppCore.Helpers.ServiceDiagnostics;
using UserType = Bratero.CybeDor.Azure.Core.Library.Base.Core.Community.UserType;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public class LandingPageViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Replaced as a whole by SetupLandingPageData rather than edited item by item, so the view
        /// gets one property-changed notification for all three cards.
        /// </summary>
        private ObservableCollection<LandingPageDetails> mLandingPageData;
        /// <summary>
        /// Acts as a busy flag for the sign-in UI. It is set true as soon as loading starts, before
        /// any authentication has happened, and set false again by ResetStatuses on every failure
        /// path.
        /// </summary>
        private bool mAuthenticated;
        private string mStatusMessage;
        /// <summary>
        /// The four injected view models are only filled here, during sign-in. Other screens read
        /// the alarms, facilities, features and controllers from them afterwards.
        /// </summary>
        private IFacilitiesViewModel mFacilityViewModel;
        private IAlarmsViewModel mAlarmsViewModel;
        private IUserProfileViewModel mUserProfileViewModel;
        private IControllersViewModel mControllersViewModel;
        private ReleaseDetails mNotes;
        /// <summary>
        /// App version reported by the device-info dependency. LoadReleaseNotes matches release
        /// entries against it by substring.
        /// </summary>
        private string mVersion;
        private bool mIsReleaseNotesVisisble;

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the same collection is
        /// assigned again.
        /// </summary>
        public ObservableCollection<LandingPageDetails> LandingPageData
        {
            get => mLandingPageData;
            set
            {
                mLandingPageData = value;
                RaisePropertyChanged(nameof(LandingPageData));
            }
        }
        public bool Authenticated
        {
            get => mAuthenticated;
            set
            {
                mAuthenticated = value;
                RaisePropertyChanged(nameof(Authenticated));
            }
        }

        public string StatusMessage
        {
            get => mStatusMessage;
            set
            {
                mStatusMessage = value;
                RaisePropertyChanged(nameof(StatusMessage));
            }
        }

        /// <summary>
        /// Unlike the other properties, this setter skips the notification when the value is
        /// unchanged. The == test compares references unless ReleaseDetails overloads the operator.
        /// </summary>
        public ReleaseDetails Notes
        {
            get => mNotes;
            set
            {
                if (mNotes == value)
                {
                    return;
                }

                mNotes = value;
                RaisePropertyChanged("Notes");
            }
        }

        /// <summary>
        /// Starts true only when SetupLandingPageData finds the App-level flag set and release
        /// notes with content. After that, HideReleaseNotesCommand flips it.
        /// </summary>
        public bool IsReleaseNotesVisisble
        {
            get => mIsReleaseNotesVisisble;
            set
            {
                mIsReleaseNotesVisisble = value;
                RaisePropertyChanged(nameof(IsReleaseNotesVisisble));
            }
        }

        public DelegateCommand ContactUsButtonCommand { get; }
        public DelegateCommand SignInButtonCommand { get; }
        public DelegateCommand HideReleaseNotesCommand { get; }

        /// <summary>
        /// The constructor passes a screen name to the base class, stores the injected view models,
        /// reads the app version and builds the landing data (which loads the release notes), then
        /// creates the commands. The commands are created last, but none of the earlier steps use
        /// them.
        /// </summary>
        public LandingPageViewModel(INavigationService navigationService, 
                                    ICustomNavigationHelper customNavigationHelper, 
                                    IFacilitiesViewModel facilityViewModelInstance, 
                                    IUserProfileViewModel userProfileViewModel,
                                    IAlarmsViewModel alarmsViewModelInstance,
                                    IControllersViewModel controllersViewModel) : base(navigationService, customNavigationHelper, "Landing screen")
        {
            mFacilityViewModel = facilityViewModelInstance;
            mAlarmsViewModel = alarmsViewModelInstance;
            mUserProfileViewModel = userProfileViewModel;
            mControllersViewModel = controllersViewModel;
            // The version is read before SetupLandingPageData runs, because LoadReleaseNotes
            // matches release notes against it.
            mVersion = DependencyService.Get<IDeviceInfo>().GetUserDeviceInfo().AppVersion;
            Title = "Landing Page";
            // Must run after mVersion is set, because it calls LoadReleaseNotes.
            SetupLandingPageData();

            ContactUsButtonCommand = new DelegateCommand(ContactUsButton);

            // LoginAndNavigate is async void, so the command returns as soon as the first await is
            // reached. Errors inside it are handled by its own catch blocks, not by the command.
            SignInButtonCommand = new DelegateCommand(() =>
            {
                LoginAndNavigate();
            });

            HideReleaseNotesCommand = new DelegateCommand(() =>
            {
                // Toggles rather than setting false, so the same command can show the panel again
                // after hiding it.
                IsReleaseNotesVisisble = !IsReleaseNotesVisisble;
            });
        }
       
        /// <summary>
        /// Builds the three header/value cards from localized resources, then decides whether the
        /// release-notes panel starts open.
        /// </summary>
        private void SetupLandingPageData()
        {
            ObservableCollection<LandingPageDetails> lp = new ObservableCollection<LandingPageDetails>();
            lp.Add(new LandingPageDetails { Header = AppResources.txtLandingPageHeader1, Value = AppResources.txtLandingPageData1 });
            lp.Add(new LandingPageDetails { Header = AppResources.txtLandingPageHeader2, Value = AppResources.txtLandingPageData2 });
            lp.Add(new LandingPageDetails { Header = AppResources.txtLandingPageHeader3, Value = AppResources.txtLandingPageData3 });
            LandingPageData = lp;
            // Notes must be loaded before the check below reads it. If loading fails, Notes stays
            // null and the panel stays hidden.
            LoadReleaseNotes();
            // All four conditions must hold. For example, with the App flag set but a matching
            // release whose Content list is empty, the panel stays closed.
            if (App.IsReleaseNotesVisisble && Notes != null && Notes.Content != null && Notes.Content.Count > 0)
            {
                IsReleaseNotesVisisble = true;
            }
        }

        /// <summary>
        /// Opens the contact web page in the platform's preferred browser only when a data
        /// connection is available. Otherwise it shows the no-internet alert.
        /// </summary>
        private async void ContactUsButton()
        {
            if (await App.IsDataConnected())
            {
                await Browser.OpenAsync("https://www.company.example", BrowserLaunchMode.SystemPreferred);
            }
            else
            {
                Authenticated = false;
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }
        }

        /// <summary>
        /// Runs the whole sign-in pipeline. It authenticates, checks for forced updates, then loads
        /// the user, features, alarms, facilities and controllers in that order, each through
        /// PerformActionAsync with its own error handler and diagnostics. After that it subscribes
        /// to foreground notifications and navigates. Every step after authentication is reached
        /// only if the earlier gates pass. A failing data request is logged by its handler and the
        /// sequence continues; only a missing user or an exception escaping to the catch blocks
        /// stops it.
        /// </summary>
        private async void LoginAndNavigate()
        {
            // The busy state and "Loading..." text are set before the connectivity check, so the
            // UI reacts at once even when the device turns out to be offline.
            Authenticated = true;
            StatusMessage = "Loading...";
            if (await App.IsDataConnected())
            {
                try
                {
                    // Connectivity is queried a second time here, and its result is passed into
                    // Authenticate.
                    var authenticationResult = await App.WebApi.Authenticate(await App.IsDataConnected());
                    // Stored on App even when null, so other code sees the outcome of the latest
                    // attempt.
                    App.AuthenticationResult = authenticationResult;
                    // Both a non-null result and WebApi.IsAuthenticated are required. Otherwise
                    // the else branch below only clears the busy state, with no alert.
                    if (authenticationResult != null && App.WebApi.IsAuthenticated)
                    {
                        Authenticated = true;
                        StatusMessage = AppResources.txtLandingPageStatus_AppUpgradesCheck;
                        // CheckForUpdatedVersion returns true only when it has shown the
                        // forced-update popup. In that case nothing else runs and the status stays
                        // at the upgrade-check message with Authenticated still true, so the user
                        // cannot continue past the popup.
                        if (!(await CheckForUpdatedVersion()))
                        {
                            StatusMessage = "Authorizing...";
                            // The GetUser task's Result is read inside the delegate. If the call
                            // throws, the assignment to App.WebUser is skipped and the handler
                            // only logs, so the null check below decides whether sign-in
                            // continues.
                            await AlarmsServiceClientHelper.PerformActionAsync(() =>
                            {
                                App.WebUser = App.WebApi.GetUser().Result;
                                return true;

                            }, ex =>
                            {
                                AlarmsServiceClientHelper.LogExceptions(ex, "Exception while authorizing the user");
                            },
                            new ServiceDiagnostics
                            {
                                ServiceName = "GetUser"
                            });

                            if (App.WebUser != null)
                            {
                                string loggedInUserEmailAddress = App.WebUser.EmailAddress;
                                // The existing subscription tags are kept and followed by the
                                // user's email and the UserId in string form. Registration with
                                // the notification service uses the email address.
                                AzurePushNotificationConstants.SubscriptionTags = AzurePushNotificationConstants.SubscriptionTags.Append(App.WebUser.EmailAddress).Append(App.WebUser.UserId.ToString()).ToArray();
                                DependencyService.Get<IAzureNotificationService>().SendRegistrationToServer(loggedInUserEmailAddress);
                                App.IsPushNotificationsEnabled = true;
                                // Saves the signed-in user through the platform file store under
                                // "user.txt".
                                DependencyService.Get<IFileStore>().Save(App.WebUser, "user.txt");
                                // The crash-report user name is the first and last name joined by
                                // one space, formatted with the current culture.
                                App.AppCenterCrashParameters["LoggedInUsername"] = string.Format(CultureInfo.CurrentCulture, "{0} {1}", App.WebUser.FirstName, App.WebUser.LastName);
                                App.AppCenterCrashParameters["LoggedInUserEmailId"] = loggedInUserEmailAddress;
                                AppDynamics.Agent.Instrumentation.SetUserData("EmailAddress", loggedInUserEmailAddress);
                                App.mEventTracker.SendEvent("UserData", new Dictionary<string, string> { { "EmailAddress", loggedInUserEmailAddress } });
                                // Runs only after both crash-report parameters above have been
                                // written.
                                App.Instance.SetupAppCenterCrashInfo();
                                // Switches the app language to the user's culture. The
                                // AppResources status texts read later in this method are read
                                // after this call.
                                App.Instance.SetLanguageByLanguageId(App.WebUser.Culture);
                                StatusMessage = "Checking user specific features";

                                // A failure here does not stop sign-in. The handler marks features
                                // as unavailable and shows a toast, and the alarm and facility
                                // loading continues.
                                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                                {
                                    mUserProfileViewModel.SetUserFeaturesList(App.WebApi.GetUserEnabledFeatures().Result);
                                    App.IsUserFeaturesAvailable = true;
                                    return true;
                                }, ex =>
                                {
                                    App.IsUserFeaturesAvailable = false;
                                    ShowToastMessage(AppResources.txtFailureMessage);
                                }, new ServiceDiagnostics
                                {
                                    ServiceName = "GetUserFeatures"
                                });

                                // Every user type other than CustomerSitesUser gets the customers
                                // wording, and site users get the sites wording.
                                if (App.WebUser.UserType != UserType.CustomerSitesUser)
                                {
                                    StatusMessage = AppResources.txtLandingPageStatus_AlarmsCustomers;
                                }
                                else
                                {
                                    StatusMessage = AppResources.txtLandingPageStatus_AlarmsSites;
                                }
                                // Both lists start empty rather than null. If a request fails, or
                                // no branch below applies, the count checks see zero and the
                                // target view models are left untouched.
                                IList<AlarmCollection> alarms = new List<AlarmCollection>();
                                IList<ControllerFacility> facilities = new List<ControllerFacility>();

                                // Awaited before any alarm or facility request starts.
                                await App.Instance.SaveUserMobileDetails();

                                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                                {

                                    alarms = App.WebApi.GetActiveAlarmsAndFacilities().Result;

                                    // Only a non-empty result replaces the alarms in the alarms
                                    // view model. A null or empty result leaves what it already
                                    // held.
                                    if (alarms != null && alarms.Count > 0)
                                    {
                                        mAlarmsViewModel.ResetAndAddNewAlarms(alarms);
                                    }
                                    
                                    return true;
                                }, ex =>
                                {
                                    AlarmsServiceClientHelper.LogExceptions(ex, "Exception while fetching active alarms and facilities");
                                }, new ServiceDiagnostics
                                {
                                    ServiceName = "GetActiveAlarmsAndFacilities",
                                    ServiceDetails = new Dictionary<string, string> { { "NUM_DAYS_OF_ACTIVE_ALARMS", AppSettingsManager.Settings["NUM_DAYS_OF_ACTIVE_ALARMS"] } }
                                });

                                // Created empty and filled in inside the delegate, because the
                                // service that is called depends on the user type. For a user type
                                // matching neither branch, no request is made and the diagnostics
                                // carry no service name.
                                ServiceDiagnostics serviceDiagnotics = new ServiceDiagnostics();
                                await AlarmsServiceClientHelper.PerformActionAsync(() =>
                                {
                                    // Both customer-site user types load all facilities through
                                    // GetFacilities, and technicians and franchise users load only
                                    // their favorites. Any other user type loads none.
                                    if (App.WebUser.UserType == UserType.AdministratorCustomerSitesUser || App.WebUser.UserType == UserType.CustomerSitesUser)
                                    {
                                        serviceDiagnotics.ServiceName = "GetFacilities";
                                        serviceDiagnotics.ServiceDetails = new Dictionary<string, string>
                                        {
                                            { "NUM_DAYS_OF_FACILITY", AppSettingsManager.Settings["NUM_DAYS_OF_FACILITY"] },
                                            { "searchTerm", string.Empty }
                                        };
                                        facilities = App.WebApi.GetFacilities(null).Result;
                                    }
                                    else if (App.WebUser.UserType == UserType.TechnicianUser || App.WebUser.UserType == UserType.FranchiseUser)
                                    {
                                        serviceDiagnotics.ServiceName = "GetFavoriteFacilities";
                                        serviceDiagnotics.ServiceDetails = new Dictionary<string, string>
                                        {
                                            { "NUM_DAYS_OF_FACILITY", AppSettingsManager.Settings["NUM_DAYS_OF_FACILITY"] }
                                        };
                                        facilities = App.WebApi.GetFavoriteFacilitiesAsync().Result;
                                    }
                                    return true;
                                }, ex =>
                                {
                                    AlarmsServiceClientHelper.LogExceptions(ex, "Exception while fetching facilities");
                                }, serviceDiagnotics);

                                // An empty or null facility list leaves the facilities view model
                                // as it was and skips the controller prefetch.
                                if (facilities != null && facilities.Count > 0)
                                {
                                    mFacilityViewModel.ResetAndAddNewFacilities(facilities);

                                    // Only a CustomerSitesUser with exactly one facility gets that
                                    // facility's controllers prefetched. With two or more
                                    // facilities, or for any other user type, controllers are not
                                    // loaded here.
                                    if(App.WebUser.UserType == UserType.CustomerSitesUser && facilities.Count == 1)
                                    {
                                        // With Count equal to 1, FirstOrDefault always returns
                                        // that single facility, so it is not null here.
                                        var facilityID = facilities.FirstOrDefault().DisplayFacility.Id;
                                        await AlarmsServiceClientHelper.PerformActionAsync(() =>
                                        {
                                            IList<Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.ControllerLite> controllerLite = App.WebApi.GetControllersByFacilityId(facilityID).Result;
                                            mControllersViewModel.AddControllerTechnologiesByFacilityId(facilityID, controllerLite);
                                            return true;
                                        }, ex =>
                                        {
                                            AlarmsServiceClientHelper.LogExceptions(ex, "Exception while fetching controllers.");
                                        }, new ServiceDiagnostics
                                        {
                                            ServiceName = "GetControllersByFacilityId",
                                            ServiceDetails = new Dictionary<string, string>
                                            {
                                                { "facilityId", facilityID.ToString() },
                                                { "NUM_DAYS_OF_FACILITY", AppSettingsManager.Settings["NUM_DAYS_OF_FACILITY"] }
                                            }
                                        });
                                    }
                                }

                                // Subscribed only after the user and data are loaded, so
                                // foreground notifications are handled against a signed-in
                                // session.
                                RefreshNotificationSubscriptions();

                                // The first page is chosen by priority: URL-scheme launch first,
                                // then a pending push notification, then the default alarms
                                // customer list.
                                if (App.IsEnabledUrlScheme)
                                {
                                    NavigateTo("AlarmsCustomersListPage");

                                    // The controller alarm page is pushed on top of the customer
                                    // list only when all three IDs are present and non-empty. For
                                    // example, with ControllerId and ControllerTechId set but an
                                    // empty FacilityId, the user stays on the customer list.
                                    if (App.UrlSchemaParameters != null && App.UrlSchemaParameters.Count > 0 &&
                                        App.UrlSchemaParameters.ContainsKey("ControllerId") &&
                                        App.UrlSchemaParameters.ContainsKey("ControllerTechId") &&
                                        App.UrlSchemaParameters.ContainsKey("FacilityId") &&
                                        !string.IsNullOrEmpty(App.UrlSchemaParameters["ControllerId"]) &&
                                        !string.IsNullOrEmpty(App.UrlSchemaParameters["ControllerTechId"]) &&
                                        !string.IsNullOrEmpty(App.UrlSchemaParameters["FacilityId"]))
                                    {
                                      NavigateTo("AlarmsByControllerListPage");
                                    }
                                }
                                else if (App.IsPushNotificationEnabled)
                                {
                                    // The flag is cleared before the notification's page opens (as
                                    // the other pages do before navigating), so that page loads its
                                    // data, and the next sign-in takes the default route unless a
                                    // new notification arrives.
                                    App.IsPushNotificationEnabled = false;
                                    // When the notification brought no navigation parameters, this
                                    // branch navigates nowhere and the landing page stays visible.
                                    if (App.mNavigationParameters.Count > 0)
                                    {
                                        // On a cold start the customer list is opened first, so
                                        // the notification's page sits above it in the stack. When
                                        // the app is already launched, only the notification's
                                        // page opens.
                                        if (!App.IsAppLaunched)
                                        {
                                            NavigateTo("AlarmsCustomersListPage");

                                        }
                                        NavigateToPageOnNotification();
                                    }
                                }
                                else
                                {
                                    NavigateTo("AlarmsCustomersListPage");
                                }

                                // Set only after a successful sign-in reaches this point.
                                // NavigateToPageOnNotification's caller and the foreground handler
                                // both read it to tell a cold start from a running app.
                                App.IsAppLaunched = true;
                            }
                            else
                            {
                                // A null App.WebUser ends the sequence here. The failure is logged
                                // and the busy state is cleared, with no alert.
                                AlarmsServiceClientHelper.LogExceptions(new Exception("GetUser failed"), "Failed to authorize user." + AppResources.txtFailureMessage);
                                ResetStatuses();
                            }
                        }
                    }
                    else
                    {
                        ResetStatuses();
                    }
                }
                catch (Microsoft.Identity.Client.MsalException msalEx)
                {
                    ResetStatuses();
                    // Only cancelled or denied sign-ins are logged. Any other MSAL error code
                    // clears the status with nothing logged.
                    if (msalEx.ErrorCode == "authentication_canceled" || msalEx.ErrorCode == "access_denied")
                    {
                        AlarmsServiceClientHelper.LogExceptions(msalEx, "authentication_canceled " + AppResources.txtFailureMessage);
                    }
                }
                catch (System.Threading.Tasks.TaskCanceledException taskEx)
                {
                    ResetStatuses();
                    // Crash info and the report attachment are prepared before logging, as in the
                    // WebException and general handlers below.
                    App.Instance.SetupAppCenterCrashInfo();
                    App.Instance.AddAttachmentToCrashReport();
                    AlarmsServiceClientHelper.LogExceptions(taskEx, AppResources.txtFailureMessage);
                }
                catch (WebException wex)
                {
                    ResetStatuses();
                    App.Instance.SetupAppCenterCrashInfo();
                    App.Instance.AddAttachmentToCrashReport();
                    AlarmsServiceClientHelper.LogExceptions(wex, AppResources.txtFailureMessage);

                }
                catch (Exception ex)
                {
                    ResetStatuses();
                    App.Instance.SetupAppCenterCrashInfo();
                    App.Instance.AddAttachmentToCrashReport();
                    AlarmsServiceClientHelper.LogExceptions(ex, AppResources.txtFailureMessage);
                }
            }
            else
            {
                // Offline: the busy state is cleared and the no-internet alert is shown, without
                // any authentication attempt.
                ResetStatuses();
                App.Instance.DisplayAlert(AppResources.txtNoInternet, AppResources.txtOk);
            }
        }

        /// <summary>
        /// Routes a tapped push notification using App.mNavigationParameters. NotificationType
        /// picks the family, and for configuration responses the ResponseType text picks between
        /// navigating, opening the response popup or showing a toast. A value that matches no case
        /// does nothing.
        /// </summary>
        private async void NavigateToPageOnNotification()
        {
            // The null-conditional operator turns a null stored value into a null string. The
            // empty check below then skips the configuration branches.
            string responseType = App.mNavigationParameters["ResponseType"]?.ToString();

            if (App.mNavigationParameters.ContainsKey("NotificationType") && 
               int.TryParse(App.mNavigationParameters["NotificationType"].ToString(), out int type))
            {
                // The cast does not validate the number. An integer that is not a defined
                // NotificationType simply matches no case.
                NotificationType notificationType = (NotificationType)type;
                switch (notificationType)
                {
                    case NotificationType.SacResponse:
                        NavigateTo("AlarmsChatPage", App.mNavigationParameters);
                        break;

                    case NotificationType.ConfigFetchResponse:
                        // Enum.TryParse accepts either a member name or a numeric string; any
                        // other text is skipped.
                        if (!string.IsNullOrEmpty(responseType) && Enum.TryParse(responseType, out LiteConfigResponseType configResponseType))
                        {
                            switch (configResponseType)
                            {
                                // For a tapped fetch response, UploadQueued opens the control-loop
                                // page. The foreground handler shows a toast for the same value
                                // instead.
                                case LiteConfigResponseType.UploadQueued:
                                    NavigateTo("ControlLoopTypePage", App.mNavigationParameters);
                                    break;
                                    
                                case LiteConfigResponseType.ConfigurationFetchedFailed:
                                case LiteConfigResponseType.AppInterpreterIssue:
                                case LiteConfigResponseType.GenericError:
                                case LiteConfigResponseType.ControllerPickInProgress:
                                case LiteConfigResponseType.ControllerBusy:
                                case LiteConfigResponseType.InvalidPhoneUser:
                                ShowToastMessage(AppResources.txtConfigurationFetchedFailed);
                                    break;

                                case LiteConfigResponseType.ConfigurationFetchedSuccess:
                                    // Awaited, so the method resumes only after the popup push
                                    // finishes. The popup receives the shared navigation
                                    // parameters and the retry action.
                                    await PopupNavigation.Instance.PushAsync(new ResponsePopup(App.mNavigationParameters, SaveConfigurationRetryAction), false);
                                    break;

                                case LiteConfigResponseType.OldConfigurationFetched:
                                ShowToastMessage(AppResources.txtFailedToValidateLatestConfig);
                                    break;
                            }
                        }
                        break;

                    case NotificationType.ConfigSaveResponse:
                        // Response types not listed below do nothing. For example, TimedOut
                        // produces a toast for a save response but nothing for a fetch response,
                        // because the fetch switch above has no TimedOut case.
                        if (!string.IsNullOrEmpty(responseType) && Enum.TryParse(responseType, out LiteConfigResponseType saveConfigResponseType))
                        {
                            switch (saveConfigResponseType)
                            {
                                case LiteConfigResponseType.UploadQueued:
                                ShowToastMessage(AppResources.txtSaveConfiguration);
                                    break;

                                case LiteConfigResponseType.AppInterpreterIssue:
                                case LiteConfigResponseType.TimedOut:
                                case LiteConfigResponseType.PickRejected:
                                case LiteConfigResponseType.PickSaveRejected:
                                case LiteConfigResponseType.SaveInProgress:
                                case LiteConfigResponseType.SaveFailed:
                                case LiteConfigResponseType.InputValueInvalid:
                                case LiteConfigResponseType.FirmwareVersionMismatch:
                                case LiteConfigResponseType.Unauthorized:
                                case LiteConfigResponseType.NotInitialized:
                                case LiteConfigResponseType.IncompatibleProject:
                                case LiteConfigResponseType.RejectedByController:
                                case LiteConfigResponseType.HistoricFtpFailure:
                                case LiteConfigResponseType.HistoricCollectorAuditListFailure:
                                ShowToastMessage(AppResources.txtConfigurationSaveFailed);
                                    break;

                                case LiteConfigResponseType.UploadExceededMaxFailedByController:
                                ShowToastMessage(AppResources.txtSaveFailedExceededAlert);
                                    break;

                                case LiteConfigResponseType.ConfigurationFetchedFailed:
                                case LiteConfigResponseType.ConfigurationFetchedSuccess:
                                case LiteConfigResponseType.GenericError:
                                case LiteConfigResponseType.ControllerPickInProgress:
                                case LiteConfigResponseType.ControllerBusy:
                                case LiteConfigResponseType.NoValidResponseFromController:
                                case LiteConfigResponseType.PickReadyToSave:
                                case LiteConfigResponseType.PickReadyToSaveNoChanges:
                                    await PopupNavigation.Instance.PushAsync(new ResponsePopup(App.mNavigationParameters, SaveConfigurationRetryAction), false);
                                    break;
                                                                        
                                case LiteConfigResponseType.OldConfigurationFetched:
                                ShowToastMessage(AppResources.txtFailedToValidateLatestConfig);
                                    break;

                                case LiteConfigResponseType.NoChangesOnController:
                                ShowToastMessage(AppResources.txtNoChangesOnController);
                                    break;
                            }
                        }
                        break;

                        // Both pick-configuration notification types open the controller alarm
                        // list with the notification's parameters.
                        case NotificationType.PickConfigGetResponseNotification:
                        case NotificationType.PickConfigSetResponseNotification:
                        NavigateTo("AlarmsByControllerListPage", App.mNavigationParameters);
                        break;
                }
            }
        }

        /// <summary>
        /// Registers a handler for the "NotificationReceivedForForeground" message sent with a
        /// string sender, under the subscriber "AzureNotification". The payload arrives as that
        /// sender.
        /// </summary>
        private void RefreshNotificationSubscriptions()
        {
            MessagingCenter.Subscribe<string>("AzureNotification", "NotificationReceivedForForeground", (payloadString) =>
            {
                if (!string.IsNullOrEmpty(payloadString))
                {
                    // These flags are recorded even when nothing is shown now, so the next
                    // LoginAndNavigate takes the push-notification route.
                    App.IsPushNotificationEnabled = true;
                    App.PayloadString = payloadString;

                    // Immediate handling happens only once the app has launched and the parameters
                    // contain ResponseType. The decision reads App.mNavigationParameters, not
                    // payloadString itself.
                    if (App.IsAppLaunched && App.mNavigationParameters.ContainsKey("ResponseType"))
                    {
                        string responseType = App.mNavigationParameters["ResponseType"].ToString();

                        if (!string.IsNullOrEmpty(responseType))
                        {
                            int type = int.Parse(App.mNavigationParameters["NotificationType"].ToString());

                            // Only fetch and save responses are handled here. Other notification
                            // types, such as chat or pick responses, only set the flags above.
                            switch (type)
                            {
                                case (int)NotificationType.ConfigFetchResponse:
                                    if (!Enum.TryParse(responseType, out LiteConfigResponseType latestConfigResponseType))
                                        break;
                                    switch (latestConfigResponseType)
                                    {
                                        // In the foreground, a queued fetch is reported with the
                                        // fetched-success toast instead of navigating, unlike the
                                        // tapped path.
                                        case LiteConfigResponseType.UploadQueued:
                                            ShowToastMessage(AppResources.txtConfigurationFetchedSucess);
                                            break;

                                        case LiteConfigResponseType.ConfigurationFetchedFailed:
                                        case LiteConfigResponseType.AppInterpreterIssue:
                                        case LiteConfigResponseType.GenericError:
                                        case LiteConfigResponseType.ControllerPickInProgress:
                                        case LiteConfigResponseType.ControllerBusy:
                                        case LiteConfigResponseType.InvalidPhoneUser:
                                        ShowToastMessage(AppResources.txtConfigurationFetchedFailed);
                                            break;

                                        case LiteConfigResponseType.ConfigurationFetchedSuccess:
                                            // The four keys are copied into the navigation
                                            // parameters through SetNavigationParameter before the
                                            // popup opens. A missing key in
                                            // App.mNavigationParameters makes the indexer throw.
                                            SetNavigationParameter("RequestGUID", App.mNavigationParameters["RequestGUID"].ToString());
                                            SetNavigationParameter("NotificationType", App.mNavigationParameters["NotificationType"].ToString());
                                            SetNavigationParameter("ControllerId", App.mNavigationParameters["ControllerId"].ToString());
                                            SetNavigationParameter("ControllerNameSerialNumber", App.mNavigationParameters["ControllerNameSerialNumber"].ToString());
                                            PopupNavigation.Instance.PushAsync(new ResponsePopup(App.mNavigationParameters, SaveConfigurationRetryAction), false);
                                            break;
                                    }
                                    break;

                                case (int)NotificationType.ConfigSaveResponse:
                                    if (!Enum.TryParse(responseType, out LiteConfigResponseType saveConfigResponseType))
                                        break;
                                    // Compared with the tapped path, this switch has no cases for
                                    // OldConfigurationFetched or NoChangesOnController, so those
                                    // values show nothing in the foreground.
                                    switch (saveConfigResponseType)
                                    {
                                        case LiteConfigResponseType.UploadQueued:
                                            ShowToastMessage(AppResources.txtSaveConfiguration);
                                            break;

                                        case LiteConfigResponseType.AppInterpreterIssue:
                                        case LiteConfigResponseType.TimedOut:
                                        case LiteConfigResponseType.PickRejected:
                                        case LiteConfigResponseType.PickSaveRejected:
                                        case LiteConfigResponseType.SaveInProgress:
                                        case LiteConfigResponseType.SaveFailed:
                                        case LiteConfigResponseType.InputValueInvalid:
                                        case LiteConfigResponseType.FirmwareVersionMismatch:
                                        case LiteConfigResponseType.Unauthorized:
                                        case LiteConfigResponseType.NotInitialized:
                                        case LiteConfigResponseType.IncompatibleProject:
                                        case LiteConfigResponseType.RejectedByController:
                                        case LiteConfigResponseType.HistoricFtpFailure:
                                        case LiteConfigResponseType.HistoricCollectorAuditListFailure:
                                            ShowToastMessage(AppResources.txtConfigurationSaveFailed);
                                            break;

                                        case LiteConfigResponseType.UploadExceededMaxFailedByController:
                                            ShowToastMessage(AppResources.txtSaveFailedExceededAlert);
                                            break;

                                        case LiteConfigResponseType.ConfigurationFetchedFailed:
                                        case LiteConfigResponseType.ConfigurationFetchedSuccess:
                                        case LiteConfigResponseType.GenericError:
                                        case LiteConfigResponseType.ControllerPickInProgress:
                                        case LiteConfigResponseType.ControllerBusy:
                                        case LiteConfigResponseType.NoValidResponseFromController:
                                        case LiteConfigResponseType.PickReadyToSave:
                                        case LiteConfigResponseType.PickReadyToSaveNoChanges:
                                            SetNavigationParameter("RequestGUID", App.mNavigationParameters["RequestGUID"].ToString());
                                            SetNavigationParameter("NotificationType", App.mNavigationParameters["NotificationType"].ToString());
                                            SetNavigationParameter("ControllerId", App.mNavigationParameters["ControllerId"].ToString());
                                            SetNavigationParameter("ControllerNameSerialNumber", App.mNavigationParameters["ControllerNameSerialNumber"].ToString());
                                            PopupNavigation.Instance.PushAsync(new ResponsePopup(App.mNavigationParameters, SaveConfigurationRetryAction), false);
                                            break;

                                    }
                                    break;
                            }
                        }
                    }
                }
            });
        }
        
        /// <summary>
        /// Shared exit for every failure and offline path. It hides the busy indicator and empties
        /// the status text so the sign-in button shows again.
        /// </summary>
        private void ResetStatuses()
        {
            Authenticated = false;
            StatusMessage = string.Empty;
        }

        /// <summary>
        /// Declared with new, so these methods hide the base members rather than overriding them.
        /// Each of the three only forwards to the base implementation.
        /// </summary>
        public new void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        public new void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
        }

        /// <summary>
        /// Resumes an existing session without user input. Sign-in runs only when online and WebApi
        /// reports a stored authentication; otherwise the busy state is cleared so the sign-in
        /// button appears. LoginAndNavigate is async void, so Load returns without waiting for it.
        /// </summary>
        public async void Load()
        {
            Authenticated = true;
            StatusMessage = "Loading...";
            if (await App.IsDataConnected())
            {
                if (App.WebApi.CheckUserAuthentication())
                {
                    LoginAndNavigate();
                }
                else
                {
                    ResetStatuses();
                }
            }
            else
            {
                ResetStatuses();
            }
        }

        public new void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
        }

        /// <summary>
        /// Compares the installed version with the server's force-update and current versions. It
        /// returns true only when a forced update is required and its popup has been shown. Any
        /// failure, including an unparsable version string, is logged and yields false, so sign-in
        /// continues.
        /// </summary>
        private async Task<bool> CheckForUpdatedVersion()
        {
            bool needForceUpdate = false;
            try
            {

                IPackageInformation packageInformation = DependencyService.Get<IPackageInformation>();
                var headerVersion = packageInformation.GetAppVersion();
                // Both strings start empty, so a failed fetch leaves an empty value and the
                // comparison below is skipped entirely.
                string alarmManagerAPPForceVersion = string.Empty;
                string alarmManagerAPPCurrentVersion = string.Empty;

                // The two lookups run in parallel on the thread pool. Task.Run unwraps the task
                // returned by PerformActionAsync, so WhenAll waits for both requests to finish,
                // not just to start.
                Task forceUpdateTask = Task.Run(()=> AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    alarmManagerAPPForceVersion = App.WebApi.GetAlarmManagerAppForceUpdateVersion().Result;
                    return true;
                }, ex =>
                {
                    AlarmsServiceClientHelper.LogExceptions(ex, "Exception while fetching force update version");
                }, new ServiceDiagnostics
                {
                    ServiceName = "GetAlarmManagerAppForceUpdateVersion",
                    ServiceDetails = new Dictionary<string, string>
                        {
                            { "RuntimePlatform", Device.RuntimePlatform.ToString() }
                        }
                }));

                Task currentVersionTask = Task.Run(()=> AlarmsServiceClientHelper.PerformActionAsync(() =>
                {
                    alarmManagerAPPCurrentVersion = App.WebApi.GetAlarmManagerAppCurrentVersion().Result;
                    return true;
                }, ex =>
                {
                    AlarmsServiceClientHelper.LogExceptions(ex, "Exception while fetching current app version");
                }, new ServiceDiagnostics
                {
                    ServiceName = "GetAlarmManagerAppCurrentVersion",
                    ServiceDetails = new Dictionary<string, string>
                        {
                            { "RuntimePlatform", Device.RuntimePlatform.ToString() }
                        }
                }));
                
                await Task.WhenAll(forceUpdateTask, currentVersionTask);

                // All three versions must be non-empty. If any is missing, no prompt appears and
                // false is returned.
                if (!string.IsNullOrEmpty(alarmManagerAPPCurrentVersion) && !string.IsNullOrEmpty(alarmManagerAPPForceVersion) && !string.IsNullOrEmpty(headerVersion))
                {
                    // The Version constructor throws on malformed text; the catch below turns that
                    // into a logged error and a false result.
                    Version forceUpdateVersion = new Version(alarmManagerAPPForceVersion);
                    Version currentAvailableVersion = new Version(alarmManagerAPPCurrentVersion);
                    Version currentAppVersion = new Version(headerVersion);

                    // For example, with installed 2.3.0, force 2.4.0 and available 2.5.0, the
                    // versions differ and 2.3.0 is below the force version, so the store popup
                    // shows and true is returned. Installed 2.4.1 shows only the optional alert.
                    // Version compares components, and a missing component counts lower, so 2.5 is
                    // less than 2.5.0 and not equal to it.
                    if (currentAvailableVersion != currentAppVersion)
                    {
                        if (currentAppVersion < forceUpdateVersion)
                        {
                            needForceUpdate = true;
                            
                            // The store link shown in the popup depends on the runtime platform.
                            // Every platform other than Android gets the App Store URL.
                            if (Device.RuntimePlatform == Device.Android)
                            {
                                packageInformation.ShowNewVersionPopup(GlobalSettings.GOOGLE_PLAYSTORE_URL);
                            }
                            else
                            {
                                packageInformation.ShowNewVersionPopup(GlobalSettings.ALARMMANAGER_APPLE_APPSTOREURL);
                            }
                        }
                        else if (currentAppVersion < currentAvailableVersion)
                        {
                            // An optional update prompt only. needForceUpdate stays false and
                            // sign-in continues.
                            App.DisplayNewVersionAlert();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AlarmsServiceClientHelper.LogExceptions(ex, AppResources.txtFailureMessage);
            }
            return needForceUpdate;
        }

        /// <summary>
        /// Reads the release-notes JSON embedded in the assembly and keeps the entry for the
        /// installed version in Notes and on App.Instance.
        /// </summary>
        private void LoadReleaseNotes()
        {
            // Any exception in this block, such as a missing resource or malformed JSON, is caught
            // and ignored. Notes then keeps its previous value, null at construction, and the
            // release-notes panel stays hidden.
            try
            {
                using (StreamReader sr = new StreamReader(typeof(App).GetTypeInfo().Assembly.GetManifestResourceStream($"Bratero.EnvisionApps.ControllerApp.ReleaseNotes.json")))
                {
                    var json = sr.ReadToEnd();
                    var releaseNotes = Newtonsoft.Json.JsonConvert.DeserializeObject<ReleaseNotes>(json);
                    // Matching is by substring, not equality. With mVersion 3.2.1, an entry whose
                    // ReleaseVersion is 3.2 also matches, and the first matching entry in file
                    // order wins. No match leaves Notes null.
                    Notes = releaseNotes.Releases.FirstOrDefault(a => mVersion.Contains(a.ReleaseVersion));
                    App.Instance.ReleaseNotesDetails = Notes;
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
