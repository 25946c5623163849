/*
 * Wraps a generated REST client for a controller alarms service, with its Foundation, Alarms,
 * MultiConfig and OIP operation groups, so that app screens can sign in and then call the service
 * through simple typed methods. Authenticate resolves a login provider and obtains an MSAL
 * AuthenticationResult. It turns that result's access token into bearer TokenCredentials for the
 * base client and saves the result to the provider's secure store. Every data method except
 * GetUser first runs ValidateAndRefreshToken, which copies fresh AppDynamics correlation headers
 * into the shared ServiceHeaders dictionary and signs in again once the held token's expiry has
 * passed. Each method then calls its operation, reports the exchange to the AppDynamics HTTP
 * tracker and returns the body.
 */
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Bratero.EnvisionPlatform.EnvisionContAlarmsClient;
using Bratero.CybeDor.Azure.Core.Library.Model.Core.Community;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Bratero.EnvisionPlatform.Library.Model.Foundation;
using Microsoft.Identity.Client;
using Microsoft.Rest;
using Microsoft.Rest.Azure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using AppDynamics.Agent;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Bratero.CybeDor.Azure.Core.Library.Model.Alarms;
using Bratero.EnvisionApps.Library.AppCore.Helpers;

using Bratero.CybeDor.Azure.Core.Library.Entity.Core.Community;
using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;
using Bratero.EnvisionPlatform.Library.Model.OipModels;
using Bratero.EnvisionPlatform.Library.Base.Oip;
using Bratero.CybeDor.Azure.Core.Library.Entity.Alarms;

namespace Bratero.EnvisionApps.Library.AppCore
{
    /// <summary>
    /// Authenticate is the only member that raises PropertyChanged, and it raises it only for
    /// IsAuthenticated.
    /// </summary>
    public class AlarmsServiceClient : EnvisionContAlarmsApi, IAuthenticator, INotifyPropertyChanged
    {
        /// <summary>
        /// The lock object is static, so header updates are serialized across all instances and not
        /// just within one client. It is taken only in UpdateHeaders.
        /// </summary>
        private static object mLocker = new object();

        /// <summary>
        /// Computed once, when the class is first initialized, from the B2C switch as it stands at
        /// that moment, so later changes to IsAlarmB2CEnable don't move it. Because the field is
        /// public and not readonly, assigning it changes the base address only for clients
        /// constructed afterwards, since the constructor reads it each time.
        /// </summary>
        public static string CONTROLLERAPP_API_URL = (GlobalSettings.IsAlarmB2CEnable) ? GlobalSettings.CONTROLLERAPP_API_URL_B2C : GlobalSettings.CONTROLLERAPP_API_URL;

        /// <summary>
        /// Set through SetLoginProvider, or resolved from DependencyService by Authenticate when
        /// still null. CheckUserAuthentication, IsTokenAvailable and Logout dereference it
        /// directly, so one of those two calls must come first.
        /// </summary>
        private ILoginProvider mLoginProvider;

        /// <summary>
        /// Holds the latest MSAL result. Authenticate resets it to null at the start of each call,
        /// and ValidateAndRefreshToken reads its ExpiresOn to decide whether to sign in again.
        /// </summary>
        public AuthenticationResult LoginResult { get; set; }

        /// <summary>
        /// Built by the constructor with AppVersion and Accept-Encoding, then extended in place by
        /// UpdateHeaders before each request. It is passed as customHeaders to most operations. A
        /// dictionary assigned here from outside still receives the correlation headers, but it
        /// carries AppVersion and Accept-Encoding only if it already holds them.
        /// </summary>
        public Dictionary<string, List<string>> ServiceHeaders { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When name is omitted, CallerMemberName fills it with the calling member's name.
        /// Authenticate passes nameof(IsAuthenticated) explicitly.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string name = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Authenticate replaces the credentials only when a token arrives. An offline or failed
        /// call therefore leaves the earlier credentials in place, and this value with them.
        /// </summary>
        public bool IsAuthenticated => Credentials != null;

        /// <summary>
        /// Re-evaluated on every read. The secure-store lookup runs on a thread-pool task, and
        /// .Result blocks the reading thread until it finishes. Any exception from the lookup
        /// arrives wrapped in an AggregateException.
        /// </summary>
        public bool IsTokenAvailable => Task.Run(() => mLoginProvider.RetrieveTokenFromSecureStore()).Result != null;

        /// <summary>
        /// Filled by Authenticate from the account's Username, or from the token's email claim when
        /// Username is null or empty. It can end up null when neither is present.
        /// </summary>
        public string CurrentUserName { get; private set; }
        public ServiceDiagnostics AlarmServiceDiagnostics { get; set; }

        /// <summary>
        /// These day counts are read per instance from app settings during construction.
        /// Convert.ToInt32 gives 0 for a null setting and throws for text that isn't a whole
        /// number. Each count is passed as the day-window argument of the queries below. This one
        /// is used only for the per-controller alarm history.
        /// </summary>
        public int NUM_DAYS_OF_ALARM_HISTORY = Convert.ToInt32(AppSettingsManager.Settings["NUM_DAYS_OF_ALARM_HISTORY"]);
        /// <summary>
        /// Used by both graph queries, GetGraphDetails and GetGraphDetailsAndSacRecommendations.
        /// </summary>
        public int NUM_DAYS_ALARM_GRAPH_DATA = Convert.ToInt32(AppSettingsManager.Settings["NUM_DAYS_ALARM_GRAPH_DATA"]);
        /// <summary>
        /// Used by GetActiveAlarmsAndFacilities and GetActiveAlarmsAndFacilitiesByIds.
        /// </summary>
        public int NUM_DAYS_OF_ACTIVE_ALARMS = Convert.ToInt32(AppSettingsManager.Settings["NUM_DAYS_OF_ACTIVE_ALARMS"]);
        /// <summary>
        /// Shared by the facility list, the favorites, the lookup by ids and the
        /// controllers-by-facility query.
        /// </summary>
        public int NUM_DAYS_OF_FACILITY = Convert.ToInt32(AppSettingsManager.Settings["NUM_DAYS_OF_FACILITY"]);
        /// <summary>
        /// Used only by GetActiveAlarmsByControllerId.
        /// </summary>
        public int NUM_DAYS_OF_ALARMS_BY_CONTROLLERS = Convert.ToInt32(AppSettingsManager.Settings["NUM_DAYS_OF_ALARMS_BY_CONTROLLERS"]);

        /// <summary>
        /// C# runs instance field initializers before the base constructor, so the NUM_DAYS fields
        /// are already read when the static URL reaches the base client.
        /// CreateEncodingRequestHeader then needs an IPackageInformation registered with
        /// DependencyService.
        /// </summary>
        public AlarmsServiceClient() : base(new Uri(AlarmsServiceClient.CONTROLLERAPP_API_URL))
        {
            this.ServiceHeaders = this.CreateEncodingRequestHeader();
        }

        public void Init()
        {

        }

        /// <summary>
        /// Picks the authority, client ID and redirect URI by platform and by the B2C switch. B2C
        /// uses one redirect URI on both platforms, while the non-B2C path has one for Android and
        /// one for iOS. Any RuntimePlatform other than "Android" or "iOS" returns false without
        /// asking the provider.
        /// </summary>
        public bool CheckUserAuthentication()
        {
            bool authstatus = false;

            if (Device.RuntimePlatform == "Android")
            {
                if (GlobalSettings.IsAlarmB2CEnable)
                {
                    authstatus = this.mLoginProvider.IsUserAuthenticated(GlobalSettings.CREDENTIAL_AUTHORITY_B2C, GlobalSettings.CONTROLLERAPP_CREDENTIAL_NATIVE_CLIENT_ID_B2C, GlobalSettings.CONTROLLERAPP_CREDENTIAL_RETURN_URI_B2C);
                }
                else
                {
                    authstatus = this.mLoginProvider.IsUserAuthenticated(GlobalSettings.CREDENTIAL_AUTHORITY, GlobalSettings.CONTROLLERAPP_CREDENTIAL_NATIVE_CLIENT_ID, GlobalSettings.CONTROLLERAPP_CREDENTIAL_RETURN_URI_ANDROID);
                }
            }
            else if (Device.RuntimePlatform == "iOS")
            {
                if (GlobalSettings.IsAlarmB2CEnable)
                {
                    authstatus = this.mLoginProvider.IsUserAuthenticated(GlobalSettings.CREDENTIAL_AUTHORITY_B2C, GlobalSettings.CONTROLLERAPP_CREDENTIAL_NATIVE_CLIENT_ID_B2C, GlobalSettings.CONTROLLERAPP_CREDENTIAL_RETURN_URI_B2C);
                }
                else
                {
                    authstatus = this.mLoginProvider.IsUserAuthenticated(GlobalSettings.CREDENTIAL_AUTHORITY, GlobalSettings.CONTROLLERAPP_CREDENTIAL_NATIVE_CLIENT_ID, GlobalSettings.CONTROLLERAPP_CREDENTIAL_RETURN_URI_IOS);
                }
            }

            return authstatus;
        }

        /// <summary>
        /// Signs in and installs the token on the base client. Example: with isConnected false, no
        /// login runs, LoginResult stays null, the existing credentials are kept, PropertyChanged
        /// still fires and the method returns null. With isConnected true on Android and B2C off,
        /// DoLogin gets the non-B2C authority, resource ID, client ID and Android redirect URI.
        /// ValidateAndRefreshToken calls back into this method with true when the token has
        /// expired.
        /// </summary>
        public async Task<AuthenticationResult> Authenticate(bool isConnected)
        {
            // A provider given earlier through SetLoginProvider takes priority. The
            // DependencyService lookup happens only when none is set.
            if (this.mLoginProvider == null)
            {
                this.SetLoginProvider(DependencyService.Get<ILoginProvider>());
            }

            await this.mLoginProvider.RetrieveTokenFromSecureStore();

            // Clearing first means that an offline call, an unsupported platform or a login that
            // yields nothing returns null rather than the previous result.
            this.LoginResult = null;

            if (isConnected)
            {
                // Uses the same platform and B2C selection as CheckUserAuthentication, with a
                // resource ID added for the token request.
                if (Device.RuntimePlatform == "Android")
                {
                    if (GlobalSettings.IsAlarmB2CEnable)
                    {
                        this.LoginResult = await this.mLoginProvider?.DoLogin(GlobalSettings.CREDENTIAL_AUTHORITY_B2C, GlobalSettings.CONTROLLERAPP_CREDENTIAL_RESOURCE_ID_B2C, GlobalSettings.CONTROLLERAPP_CREDENTIAL_NATIVE_CLIENT_ID_B2C, GlobalSettings.CONTROLLERAPP_CREDENTIAL_RETURN_URI_B2C);
                    }
                    else
                    {
                        this.LoginResult = await this.mLoginProvider?.DoLogin(GlobalSettings.CREDENTIAL_AUTHORITY, GlobalSettings.CONTROLLERAPP_CREDENTIAL_RESOURCE_ID, GlobalSettings.CONTROLLERAPP_CREDENTIAL_NATIVE_CLIENT_ID, GlobalSettings.CONTROLLERAPP_CREDENTIAL_RETURN_URI_ANDROID);
                    }
                }
                else if (Device.RuntimePlatform == "iOS")
                {
                    if (GlobalSettings.IsAlarmB2CEnable)
                    {

                        this.LoginResult = await this.mLoginProvider?.DoLogin(GlobalSettings.CREDENTIAL_AUTHORITY_B2C, GlobalSettings.CONTROLLERAPP_CREDENTIAL_RESOURCE_ID_B2C, GlobalSettings.CONTROLLERAPP_CREDENTIAL_NATIVE_CLIENT_ID_B2C, GlobalSettings.CONTROLLERAPP_CREDENTIAL_RETURN_URI_B2C);
                    }
                    else
                    {
                        this.LoginResult = await this.mLoginProvider?.DoLogin(GlobalSettings.CREDENTIAL_AUTHORITY, GlobalSettings.CONTROLLERAPP_CREDENTIAL_RESOURCE_ID, GlobalSettings.CONTROLLERAPP_CREDENTIAL_NATIVE_CLIENT_ID, GlobalSettings.CONTROLLERAPP_CREDENTIAL_RETURN_URI_IOS);
                    }
                }
            }


            // Only a non-null access token replaces the credentials. Otherwise the base client
            // keeps whatever credentials it had before.
            if (LoginResult?.AccessToken != null)
                this.SetCredentials(new TokenCredentials(LoginResult.AccessToken));

            // IsAuthenticated can already be true from an earlier sign-in while LoginResult is
            // null now. The second check keeps that case from storing or reading a missing result.
            if (IsAuthenticated == true && this.LoginResult != null)
            {
                this.mLoginProvider.StoreTokenInSecureStore(this.LoginResult);

                // FindFirst returns null when there is no "email" claim, and ?.Value keeps that
                // null. The email is used only when Username is null or empty.
                var email = this.LoginResult.ClaimsPrincipal.FindFirst("email")?.Value;

                if (string.IsNullOrEmpty(this.LoginResult.Account.Username))
                {
                    this.CurrentUserName = email;
                }
                else {
                    this.CurrentUserName = this.LoginResult.Account.Username;
                }

            }
            // Raised on every call, whether or not the value changed, so bound views read
            // IsAuthenticated again after each attempt.
            this.OnPropertyChanged(nameof(this.IsAuthenticated));
            return this.LoginResult;
        }

        /// <summary>
        /// Replaces any provider already held. Calling it before Authenticate means the
        /// DependencyService lookup never happens.
        /// </summary>
        public void SetLoginProvider(ILoginProvider loginProvider)
        {
            mLoginProvider = loginProvider;
        }

        /// <summary>
        /// Only asks the provider to clear its account cache. LoginResult, the client's credentials
        /// and CurrentUserName keep their values here, so IsAuthenticated does not change until the
        /// next Authenticate.
        /// </summary>
        public async Task Logout()
        {
            await mLoginProvider.ClearAccountCache();

        }

        /// <summary>
        /// Calls the plain GetUserAsync rather than a WithHttpMessages variant. No token check, no
        /// ServiceHeaders and no AppDynamics report are involved. Every exception except the one
        /// case below is rethrown to the caller.
        /// </summary>
        public async Task<Bratero.CybeDor.Azure.Core.Library.Model.Core.Community.User> GetUser()
        {
            try
            {
                return await this.Foundation.GetUserAsync();
            }
            catch (TaskCanceledException ex)
            {
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                throw ex;
            }
            catch (Microsoft.Rest.HttpOperationException ex)
            {
                // A 500 response whose body contains the text "Unauthorized" is treated as an
                // unknown or unauthorized user, and null is returned instead of an exception.
                // Every other HttpOperationException (the client's error for a non-success
                // status), and every other exception type, reaches the caller.
                if (ex.Response.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                {
                    if (ex.Response.Content.Contains(System.Net.HttpStatusCode.Unauthorized.ToString()))
                    {
                        return null;
                    }
                }
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Shows the pattern every data method below follows. First the token is checked and the
        /// headers are refreshed. Then the operation is called with ServiceHeaders as
        /// customHeaders, the exchange is reported, and the body is returned. An exception from the
        /// call skips the report and reaches the caller unchanged.
        /// </summary>
        public async Task<IList<UserEnabledFeatures>> GetUserEnabledFeatures()
        {
            await ValidateAndRefreshToken();

            var webResponse =
                await this.Foundation.GetUserFeaturesWithHttpMessagesAsync(customHeaders: ServiceHeaders);
            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                // Reached only when the wrapper, its request and its response are all present.
                // Otherwise the method returns null without reporting, so the caller sees the same
                // null as for an empty body.
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }

            return null;
        }

        /// <summary>
        /// Sends NUM_DAYS_OF_ACTIVE_ALARMS as the day window. The result is the collection type
        /// that GetActiveAlarmsAndFacilitiesByIds also returns, so screens can use either one.
        /// </summary>
        public async Task<IList<AlarmCollection>> GetActiveAlarmsAndFacilities()
        {
            await ValidateAndRefreshToken();

            var webResponse =
                await this.Alarms.GetActiveAlarmsAndFacilitiesWithHttpMessagesAsync(NUM_DAYS_OF_ACTIVE_ALARMS, customHeaders: ServiceHeaders);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }

            return null;
        }
        /// <summary>
        /// searchTerm defaults to null and is passed through as given. The day window comes first,
        /// so it must stay ahead of the term in this call.
        /// </summary>
        public async Task<IList<ControllerFacility>> GetFacilities(string searchTerm = null)
        {
            await ValidateAndRefreshToken();

            var webResponse =
                await this.Alarms.GetFacilitiesWithHttpMessagesAsync(NUM_DAYS_OF_FACILITY, searchTerm, customHeaders: ServiceHeaders);
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }


        /// <summary>
        /// Takes no user argument. The request carries only the day window and the shared headers.
        /// </summary>
        public async Task<IList<ControllerFacility>> GetFavoriteFacilitiesAsync()
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.GetFavoriteFacilitiesWithHttpMessagesAsync(NUM_DAYS_OF_FACILITY, customHeaders: ServiceHeaders);
            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }
        /// <summary>
        /// facilityId comes before the day window. Both are int, so swapping them would still
        /// compile.
        /// </summary>
        public async Task<IList<Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.ControllerLite>> GetControllersByFacilityId(int facilityId)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.GetControllersByFacilityIdWithHttpMessagesAsync(facilityId, NUM_DAYS_OF_FACILITY, customHeaders: ServiceHeaders);
            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }
        /// <summary>
        /// The generated operation has "Async" twice in its name. The argument order is controller
        /// id, technology id, next-gen flag, then the day window, and the two ints before the flag
        /// must not be swapped.
        /// </summary>
        public async Task<IList<AlarmDetails>> GetActiveAlarmsByControllerId(int controllerId, int controllerTechnologyId, bool isNextGenController)
        {
            await ValidateAndRefreshToken();

            var webResponse =
                await this.Alarms.GetAlarmsByControllerIdAsyncWithHttpMessagesAsync(controllerId, controllerTechnologyId, isNextGenController, NUM_DAYS_OF_ALARMS_BY_CONTROLLERS, customHeaders: ServiceHeaders);
            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Same arguments as the active-alarm query, but with the history day window instead of the
        /// per-controller one.
        /// </summary>
        public async Task<IList<AlarmDetails>> GetAlarmsHistoryByControllerId(int controllerId, int conTechId, bool isNextGenController)
        {
            await ValidateAndRefreshToken();

            var webResponse =
                await this.Alarms.GetAlarmsHistoryByControllerIdWithHttpMessagesAsync(controllerId, conTechId, isNextGenController, NUM_DAYS_OF_ALARM_HISTORY, customHeaders: ServiceHeaders);
            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }
        /// <summary>
        /// The arguments are positional: controllerId, parameterIds, graph day window,
        /// contAlarmLogId, conTechId, flag. The last three ints sit next to each other, so a
        /// reordering would compile and send wrong values.
        /// </summary>
        public async Task<AlarmGraphDetailsandRecommendations> GetGraphDetailsAndSacRecommendations(int controllerId, IList<int?> parameterIds, int contAlarmLogId, int conTechId, bool isNextGenController)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.GetGraphDetailsAndSACRecommendationsAsyncWithHttpMessagesAsync(controllerId, parameterIds, NUM_DAYS_ALARM_GRAPH_DATA, contAlarmLogId, conTechId, isNextGenController, customHeaders: ServiceHeaders);
            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }
        /// <summary>
        /// Same graph query without the recommendation part. Only the controller id, the parameter
        /// ids and the graph day window are sent.
        /// </summary>
        public async Task<AlarmGraphDetails> GetGraphDetails(int controllerId, IList<int?> parameterIds)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.GetGraphDetailsWithHttpMessagesAsync(controllerId, parameterIds, NUM_DAYS_ALARM_GRAPH_DATA, customHeaders: ServiceHeaders);
            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        public async Task<bool?> SnoozeAlarmByControllerId(int alarmId, int userId, int controllerId, int snoozeExpireTime, DateTime createdOn)
        {
            // snoozeExpireTime is in hours. For example, 2 becomes 2 * 60 * 60 = 7200 seconds, and
            // the expiry sent is createdOn plus 2 hours, so both values describe the same span.
            // The int product stays in range for inputs up to 596,523 hours.
            int totalTime = snoozeExpireTime * 60 * 60;
            await ValidateAndRefreshToken();
            // This request passes no customHeaders, so AppVersion, Accept-Encoding and the
            // correlation headers are not attached here.
            var webResponse =
                await this.Alarms.UpdateAlarmSnoozeDetailsWithHttpMessagesAsync(new AlarmSnooze(alarmId, userId, controllerId, true, totalTime, createdOn.AddHours(snoozeExpireTime), createdOn, null));

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }

            return null;
        }

        /// <summary>
        /// Like the snooze call, it passes no customHeaders. isFavorite is a byte and goes into the
        /// record as given, together with the caller's createdOn.
        /// </summary>
        public async Task<bool?> UpdateFavoriteStatusByFacilityIdUserId(int userId, int levelType, int facilityOrControllerId, byte isFavorite, DateTime createdOn)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.UpdateFavoriteStatusByFacilityIdUserIdWithHttpMessagesAsync(new Bratero.CybeDor.Azure.Core.Library.Model.Alarms.UserFavoriteFacilityAndController(0, userId, levelType, facilityOrControllerId, isFavorite, createdOn));
            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Returns the controller's parameter list. Its ids are of the kind the graph queries take
        /// as parameterIds.
        /// </summary>
        public async Task<IList<ControllerParameterInfo>> GetControllerParameters(int controllerId, int controllerTechnologyId, bool isNextGenController)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.GetParametersWithHttpMessagesAsync(controllerId, controllerTechnologyId, isNextGenController, customHeaders: ServiceHeaders);
            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Wraps the set-point change and the alarm limit list in one request. alarmId is stored as
        /// ContAlarmLogId. CreatedOn comes from the caller, while ModifiedOn is stamped with UTC
        /// now when the request is built, so the two can differ if createdOn is local time.
        /// </summary>
        public async Task<bool?> SaveAlarmLimitSetPointChange(int userId, int alarmId, short parameterId, double? changedSetPointLimit, List<AlarmLimitChangeRequestLite> alarmLimits, DateTime createdOn)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.SaveAlarmChangeRequestsWithHttpMessagesAsync(new AlarmChangeRequestDetails() { AlarmSetPointDetails = new AlarmSetPointChangeRequest() { UserId = userId, ContAlarmLogId = alarmId, ChangedSetPointLimit = changedSetPointLimit, ParameterId = parameterId, CreatedOn = createdOn, ModifiedOn = DateTime.UtcNow }, AlarmLimit = alarmLimits }, customHeaders: ServiceHeaders);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// The caller's list is sent as one batch. An empty list is sent as it is, and nothing here
        /// checks it.
        /// </summary>
        public async Task<bool?> SaveActionAlarmManuaRelay(IList<ControllerRelayControlActions> controllerRelayControlActions)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.SaveControllerRelayControlActionsWithHttpMessagesAsync(controllerRelayControlActions, customHeaders: ServiceHeaders);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// contAlarmLogId comes before userId, and both are int, so keep that order when calling.
        /// </summary>
        public async Task<bool?> SaveAlarmAcknowledgement(int contAlarmLogId, int userId)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.UpdateAlarmAcknowledgementByUserIdWithHttpMessagesAsync(contAlarmLogId, userId, customHeaders: ServiceHeaders);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Returns the profile together with its notification settings from one request, for the
        /// userId given.
        /// </summary>
        public async Task<UserProfile> GetUserProfileAndNotificationSettings(int userId)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.GetUserProfileAndNotificationSettingsWithHttpMessagesAsync(userId, customHeaders: ServiceHeaders);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// The day window goes first and the ids second. GetActiveAlarmsAndFacilitiesByIds uses the
        /// opposite order.
        /// </summary>
        public async Task<IList<ControllerFacility>> GetFacilitiesByIds(List<int?> facilityIds)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.GetFacilitiesByIdsWithHttpMessagesAsync(NUM_DAYS_OF_FACILITY, facilityIds, customHeaders: ServiceHeaders);
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Only the alarm id is sent. This method adds no day window.
        /// </summary>
        public async Task<IList<ActionLog>> GetActionLogByAlarmId(int alarmId)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.GetActionLogByAlarmWithHttpMessagesAsync(alarmId, customHeaders: ServiceHeaders);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Reads the chat history for one alarm. SaveChatDetails writes entries of the same
        /// SACAlarmMessageHistory type.
        /// </summary>
        public async Task<IList<SACAlarmMessageHistory>> GetChatsByAlarmId(int alarmId)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.GetChatHistoryByAlarmWithHttpMessagesAsync(alarmId, customHeaders: ServiceHeaders);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// The caller builds the whole history entry. It is sent as it is.
        /// </summary>
        public async Task<bool?> SaveChatDetails(SACAlarmMessageHistory chatHistory)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.SaveChatDetailsWithHttpMessagesAsync(chatHistory, customHeaders: ServiceHeaders);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Takes no arguments. The user comes from the request's credentials and headers.
        /// </summary>
        public async Task<IList<UserNotifications>> GetNotifications()
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.GetNotificationsWithHttpMessagesAsync(customHeaders: ServiceHeaders);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Returns null both when the service gives no count and when the response wrapper lacks
        /// its request or response.
        /// </summary>
        public async Task<int?> GetNotificationsCount()
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.GetNotificationsCountWithHttpMessagesAsync(customHeaders: ServiceHeaders);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Three int arguments in the order controller id, alarm log id, notification type. A swap
        /// would still compile.
        /// </summary>
        public async Task<bool?> AcknowledgeNotification(int controllerId, int contAlarmLogId, int notificationType)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.AcknowledgeUserAlarmNotificationsWithHttpMessagesAsync(controllerId, contAlarmLogId, notificationType, customHeaders: ServiceHeaders);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Builds the preferences from the four flags and userId only. Like the snooze call, it
        /// sends no customHeaders.
        /// </summary>
        public async Task<bool?> SaveUserNotificationSetting(int userId, bool receiveSuperCriticalAlarms, bool receiveCriticalAlarms, bool receiveNonCriticalAlarms, bool receiveEmailNotifications, DateTime createdOn)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.SaveUserNotificationSettingsWithHttpMessagesAsync(new Bratero.CybeDor.Azure.Core.Library.Model.Core.Community.UserAlarmPreferences() { ReceiveCriticalAlarms = receiveCriticalAlarms, ReceiveEmailNotifications = receiveEmailNotifications, ReceiveNonCriticalAlarms = receiveNonCriticalAlarms, ReceiveSuperCriticalAlarms = receiveSuperCriticalAlarms, UserId = userId });

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Adds the controller serial number to the usual controller id, technology id and next-gen
        /// flag.
        /// </summary>
        public async Task<IList<string>> GetManualRelaysByControllerId(int controllerId, int controllerTechnologyId, bool isNextGenController, string controllerSerialNumber)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.GetManualRelaysWithHttpMessagesAsync(controllerId, controllerTechnologyId, isNextGenController, controllerSerialNumber, customHeaders: ServiceHeaders);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Sends the new device details along with the previous device UUID and user id, without
        /// customHeaders.
        /// </summary>
        public async Task<bool?> SaveUserMobileDetails(UserMobileDevice userMobileDeviceDetails, Guid oldDeviceUUID, int oldUserId)
        {
            await ValidateAndRefreshToken();

            var webResponse =
                await this.Alarms.SaveUserMobileDetailsWithHttpMessagesAsync(userMobileDeviceDetails, oldDeviceUUID, oldUserId);
            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Takes no arguments and sends no customHeaders. The server decides which notifications
        /// belong to the caller.
        /// </summary>
        public async Task<bool?> AcknowledgeAllAlarmNotifications()
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.AcknowledgeAllAlarmNotificationsWithHttpMessagesAsync();

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Passes Device.RuntimePlatform, for example "Android" or "iOS", so each platform gets its
        /// own version string. No customHeaders are sent.
        /// </summary>
        public async Task<string> GetAlarmManagerAppCurrentVersion()
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.GetAlarmManagerAppCurrentVersionWithHttpMessagesAsync(Device.RuntimePlatform);
            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Same platform argument as the current-version query, but asks for the forced-update
        /// version.
        /// </summary>
        public async Task<string> GetAlarmManagerAppForceUpdateVersion()
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.GetAlarmManagerAppForceUpdateVersionWithHttpMessagesAsync(Device.RuntimePlatform);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// contAlarmLogId may be null and is passed through as it is. No customHeaders are sent.
        /// </summary>
        public async Task<bool?> SetControllerToMaintenanceMode(ControllerMaintenanceModeRequests controllerMaintenanceMode, int? contAlarmLogId)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.Alarms.SetControllerToMaintenanceModeWithHttpMessagesAsync(controllerMaintenanceMode, contAlarmLogId);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// The first of the MultiConfig calls. None of them passes ServiceHeaders, although
        /// UpdateHeaders still runs beforehand. Note that the order here is userId then
        /// controllerID.
        /// </summary>
        public async Task<ControllerConfiguration> GetCachedControllerConfiguration(int userId, int controllerID)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.MultiConfig.GetCachedConfigurationWithHttpMessagesAsync(userId, controllerID);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Gets the controller configuration
        /// </summary>
        /// <returns>Returns JSON string</returns>
        public async Task<string> GetControllerConfiguration(int controllerId, int userId, string ipAddress = null)
        {
            // ipAddress defaults to null and is passed through as given. The order here is
            // controllerId then userId, the reverse of GetCachedControllerConfiguration.
            await ValidateAndRefreshToken();
            var webResponse =
                await this.MultiConfig.GetControllerConfigurationWithHttpMessagesAsync(controllerId, userId, ipAddress);
            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Order is controllerID then userId, and both are int.
        /// </summary>
        public async Task<IList<AlarmManagerRequest>> GetPendingRequests(int controllerID, int userId)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.MultiConfig.GetPendingRequestsWithHttpMessagesAsync(controllerID, userId);
            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Looks up a configuration by the request's Guid instead of by controller and user.
        /// </summary>
        public async Task<ControllerConfiguration> GetConfigurationByRequestId(Guid requestGuid)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.MultiConfig.GetConfigurationByRequestIdWithHttpMessagesAsync(requestGuid);
            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Gets the assets for sold to and ship to for user
        /// </summary>
        public async Task<IList<OipAsset>> GetAssets(string soldTo, string shipTo, int duration)
        {
            // The OIP calls use named arguments, so their order here can change freely. duration
            // is passed as given, with none of the NUM_DAYS settings applied.
            await ValidateAndRefreshToken();
            var webResponse =
                await this.OIP.GetAssetsWithHttpMessagesAsync(customHeaders: ServiceHeaders, soldTo: soldTo, shipTo: shipTo, duration: duration);


            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }
        /// <summary>
        /// Named arguments again. Only the controller id and duration pick the site's assets.
        /// </summary>
        public async Task<IList<OipAsset>> GetAssetsOfSiteByControllerId(int controllerId, int duration)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.OIP.GetAssetsOfSiteByControllerIdWithHttpMessagesAsync(customHeaders: ServiceHeaders, controllerId: controllerId, duration: duration);

            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Gets the assets for the input serial numbers
        /// </summary>
        public async Task<IDictionary<string, IList<OipAsset>>> GetAssetsByController(string soldTo, string shipTo, IList<string> serialNo, int duration)
        {
            // The result is a dictionary of asset lists keyed by string, for the serial numbers
            // given in serialNo.
            await ValidateAndRefreshToken();
            var webResponse =
                await this.OIP.GetAssetsByControllerWithHttpMessagesAsync(customHeaders: ServiceHeaders, soldTo: soldTo, shipTo: shipTo, serialNo: serialNo, duration: duration);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }
        /// <summary>
        /// Same dictionary shape as GetAssetsByController, selected by controller id instead of
        /// sold-to, ship-to and serial numbers.
        /// </summary>
        public async Task<IDictionary<string, IList<OipAsset>>> GetAssetsByControllerId(int controllerId, int duration)
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.OIP.GetAssetsByControllerIdWithHttpMessagesAsync(customHeaders: ServiceHeaders, controllerId: controllerId, duration: duration);

            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }
        /// <summary>
        /// Gets the users for the given sold to and ship to
        /// </summary>
        public async Task<IList<OipUser>> GetUserDetails(string soldTo, string shipTo, string searchKeyWord)
        {
            // This OIP call passes its three strings positionally, so their order here does
            // matter.
            await ValidateAndRefreshToken();
            var webResponse =
                await this.OIP.GetUserDetailsWithHttpMessagesAsync(soldTo, shipTo, searchKeyWord, customHeaders: ServiceHeaders);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Gets the recommendations as per the inputs
        /// </summary>
        public async Task<RecommendationSet> GetRecommendations(string soldTo, string shipTo, DateTime startDate, DateTime endDate, ActionStatusType actionStatusType)
        {
            // The date range and the status filter are passed through as given. Nothing here
            // checks that startDate is before endDate.
            await ValidateAndRefreshToken();
            var webResponse =
                await this.OIP.GetRecommendationsWithHttpMessagesAsync(customHeaders: ServiceHeaders, soldTo: soldTo, shipTo: shipTo, startDate: startDate, endDate: endDate, actionStatusType: actionStatusType);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        public async Task<RecommendationInstance> SaveRecommendations(string soldTo, string shipTo, RecommendationInstance recommendationInstance)
        {
            // Returns the instance as the service sends it back, or null when the wrapper is
            // incomplete.
            await ValidateAndRefreshToken();
            var webResponse =
                await this.OIP.SaveRecommendationsWithHttpMessagesAsync(customHeaders: ServiceHeaders, soldTo: soldTo, shipTo: shipTo, recommendationInstance: recommendationInstance);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// Takes no arguments, so the user is found from the request itself.
        /// </summary>
        public async Task<OipUser> GetUserByEmailAddress()
        {
            await ValidateAndRefreshToken();
            var webResponse =
                await this.OIP.GetUserByEmailAddressWithHttpMessagesAsync(customHeaders: ServiceHeaders);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }
            return null;
        }

        /// <summary>
        /// The ids come first and the day window second, the reverse of GetFacilitiesByIds.
        /// </summary>
        public async Task<IList<AlarmCollection>> GetActiveAlarmsAndFacilitiesByIds(List<int?> facilityIds)
        {
            await ValidateAndRefreshToken();

            var webResponse =
                await this.Alarms.GetActiveAlarmsAndFacilitiesByIdsWithHttpMessagesAsync(facilityIds, NUM_DAYS_OF_ACTIVE_ALARMS, customHeaders: ServiceHeaders);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }

            return null;
        }

        /// <summary>
        /// Get the password for the particular date
        /// </summary>
        public async Task<PasswordOfTheDay> GetPasswordOfTheDay(string passwordDate, int passwordReason,string serialNo,bool isStandAlone)
        {
            // passwordDate is a string and is sent as it is, with no date parsing here.
            await ValidateAndRefreshToken();

            var webResponse =
                await this.Alarms.GetPasswordOfTheDayWithHttpMessagesAsync(passwordDate,passwordReason,serialNo,isStandAlone,customHeaders: ServiceHeaders);

            //Performance
            if (webResponse != null && webResponse.Request != null && webResponse.Response != null)
            {
                RecordAppDNetworkRequests(webResponse.Request.RequestUri, (int)webResponse.Response.StatusCode, webResponse.Response.ReasonPhrase, webResponse.Request.Headers, webResponse.Response.Headers);
                return webResponse.Body;
            }

            return null;
        }

            #region Helpers

        /// <summary>
        /// Headers are refreshed before the expiry test, so even a request that triggers a new
        /// sign-in carries fresh correlation headers. Example: a token that expired at 10:00 UTC,
        /// checked at 10:01, leads to Authenticate(true). A token that expires one second after the
        /// check is still used. When LoginResult is null, no sign-in is attempted.
        /// </summary>
        private async Task ValidateAndRefreshToken()
        {
            UpdateHeaders();
            if (LoginResult != null && LoginResult.ExpiresOn < DateTimeOffset.UtcNow)
            {
                // Authenticate already sets LoginResult itself, so this assignment stores the same
                // result again. A failed sign-in leaves it null, and later checks then skip the
                // refresh.
                LoginResult = await this.Authenticate(true);
            }
        }

        /// <summary>
        /// Updates the correlation headers in the ServiceHeaders collection
        /// </summary>
        private void UpdateHeaders()
        {
            // ServiceHeaders is shared by concurrent requests from the same client, and the static
            // lock keeps two refreshes from changing it at the same time.
            lock (mLocker)
            {
                // Get the dictionary to serialize from the agent.
                foreach (KeyValuePair<string, IList<string>> pair in ServerCorrelationHeaders.Generate)
                {
                    // Existing keys are overwritten and new ones are added. No key is ever
                    // removed, so a correlation header from an earlier call stays until the agent
                    // generates that key again. ToList copies the agent's IList into the List type
                    // the dictionary holds.
                    if (ServiceHeaders.ContainsKey(pair.Key))
                    {
                        ServiceHeaders[pair.Key] = pair.Value.ToList();
                    }
                    else
                    {
                        ServiceHeaders.Add(pair.Key, pair.Value.ToList());
                    }
                }
            }
            
        }

        /// <summary>
        /// Resolves IPackageInformation from DependencyService on each call. The constructor is its
        /// only caller. The result has two entries: the app's version, and an Accept-Encoding of
        /// deflate.
        /// </summary>
        private Dictionary<string, List<string>> CreateEncodingRequestHeader()
        {
            IPackageInformation dependency = DependencyService.Get<IPackageInformation>();

            return new Dictionary<string, List<string>>
            {
                { "AppVersion", new List<string> { dependency.GetAppVersion() } }
                ,{"Accept-Encoding",new List<string>(){ "deflate"}}

            };
        }

        /// <summary>
        /// Creates one AppDynamics tracker per exchange, copies in the status code, reason phrase
        /// and both header sets, and reports it. It is called only after a response has arrived, so
        /// requests that throw are never tracked here.
        /// </summary>
        private void RecordAppDNetworkRequests(Uri requestUri, int statusCode, string reasonPhrase,IEnumerable<KeyValuePair<string, IEnumerable<string>>> requestHeaders, IEnumerable<KeyValuePair<string, IEnumerable<string>>> responseHeaders)
        {
            IHttpRequestTracker nwRequest = HTTPRequestTracker.Create(requestUri);
            nwRequest.ResponseCode = statusCode;
            nwRequest.StatusLine = reasonPhrase;
            nwRequest.RequestHeaderFields = requestHeaders;
            nwRequest.ResponseHeaderFields = responseHeaders;
            nwRequest.ReportDone();
        }

        #endregion
    }
}
