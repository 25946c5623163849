using AppDynamics.Agent;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Bratero.EnvisionPlatform.EnvisionPlatformClient;
using Bratero.EnvisionPlatform.Library.Model.Hierarchy;
using Bratero.EnvisionPlatform.Library.Model.Mde;
using Microsoft.Identity.Client;
using Microsoft.Rest;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.Library.AppCore
{
    /// <summary>
    /// Wraps the generated platform API. Each service method renews the token if needed, records
    /// diagnostics, calls the Mde operation with the shared headers, and reports the call to
    /// AppDynamics. The class also acts as the IAuthenticator and raises PropertyChanged for
    /// IsAuthenticated.
    /// </summary>
    public class ServiceClient : EnvisionPlatformApi, IAuthenticator, INotifyPropertyChanged
    {
        private ILoginProvider mLoginProvider;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// One dictionary is sent with every request and is updated in place before each call.
        /// Replacing it drops the AppVersion and Accept-Encoding entries. It must not be null,
        /// because UpdateHeaders writes into it.
        /// </summary>
        public Dictionary<string, List<string>> ServiceHeaders { get; set; }

        /// <summary>
        /// Overwritten at the start of every service method, before the request is sent. It
        /// therefore always describes the latest call, including one that then threw.
        /// </summary>
        public ServiceDiagnostics MDEServiceDiagnostics { get; set; }

        /// <summary>
        /// Setting this to null turns off the automatic token renewal in ValidateAndRefreshToken.
        /// </summary>
        public AuthenticationResult LoginResult { get; set; }

        /// <summary>
        /// Raises PropertyChanged with the given name; within this class only IsAuthenticated uses
        /// it.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// The header builder resolves IPackageInformation through DependencyService, so
        /// Xamarin.Forms and that service must be ready before construction. The login provider is
        /// attached later through Init.
        /// </summary>
        public ServiceClient() : base(new Uri(GlobalSettings.API_URL))
        {
            ServiceHeaders = CreateEncodingRequestHeader();
        }

        public ServiceClient(string baseUri) : base(new Uri(baseUri))
        {
            ServiceHeaders = CreateEncodingRequestHeader(); ;
        }

        /// <summary>
        /// Resolves the provider through the Xamarin.Forms DependencyService, so the platform
        /// implementation must be registered first. Logout, CheckUserAuthentication and
        /// IsTokenAvailable need the provider set here or through SetLoginProvider.
        /// </summary>
        public void Init()
        {
            SetLoginProvider(DependencyService.Get<ILoginProvider>());
        }

        /// <summary>
        /// True as soon as any credentials are set; token expiry is not considered here.
        /// </summary>
        public bool IsAuthenticated => Credentials != null;

        /// <summary>
        /// Reads the secure store on each access. Requires Init or SetLoginProvider to have run
        /// first; otherwise the provider field is null and this throws.
        /// </summary>
        public bool IsTokenAvailable => Task.Run(() => mLoginProvider.RetrieveTokenFromSecureStore()).Result != null;

        /// <summary>
        /// Set only by a successful sign-in that carries a claims principal, and kept across later
        /// offline or failed attempts.
        /// </summary>
        public string CurrentUserName { get; private set; }

        public async Task<AuthenticationResult> Authenticate(bool isConnected)
        {
            // Cleared first, so a call that does not sign in returns null. That covers offline
            // calls, an unrecognised platform and a missing provider. Credentials set by an
            // earlier sign-in are not cleared here, so IsAuthenticated can stay true.
            LoginResult = null;

            if (mLoginProvider != null)
            {
                mLoginProvider.RetrieveTokenFromSecureStore();

                try
                {
                    // When offline, no login is attempted, LoginResult stays null and the method
                    // returns null.
                    if (isConnected)
                    {
                        
                        // Platform names are compared as exact strings; any other platform leaves
                        // LoginResult null.
                        if (Device.RuntimePlatform == "Android")
                        {

                            // The B2C flag switches authority, resource, client id and return URI
                            // together. Android and iOS share the single B2C return URI, while UWP
                            // always uses the non-B2C settings.
                            if (GlobalSettings.IsEdataB2CEnable)
                            {
                                LoginResult = await mLoginProvider.DoLogin(GlobalSettings.CREDENTIAL_AUTHORITY_B2C,
                                GlobalSettings.CREDENTIAL_RESOURCE_ID_B2C, GlobalSettings.CREDENTIAL_NATIVE_CLIENT_ID_B2C,
                                GlobalSettings.EDATA_CREDENTIAL_RETURN_URI_B2C);
                            }
                            else
                            {
                                LoginResult = await mLoginProvider.DoLogin(GlobalSettings.CREDENTIAL_AUTHORITY,
                                    GlobalSettings.CREDENTIAL_RESOURCE_ID, GlobalSettings.CREDENTIAL_NATIVE_CLIENT_ID,
                                    GlobalSettings.EDATA_CREDENTIAL_RETURN_URI_ANDROID);
                            }
                        }
                        else if (Device.RuntimePlatform == "iOS")
                        {
                            if (GlobalSettings.IsEdataB2CEnable)
                            {
                                LoginResult = await mLoginProvider.DoLogin(GlobalSettings.CREDENTIAL_AUTHORITY_B2C,
                                GlobalSettings.CREDENTIAL_RESOURCE_ID_B2C, GlobalSettings.CREDENTIAL_NATIVE_CLIENT_ID_B2C,
                                GlobalSettings.EDATA_CREDENTIAL_RETURN_URI_B2C);
                            }
                            else
                            {
                                LoginResult = await mLoginProvider.DoLogin(GlobalSettings.CREDENTIAL_AUTHORITY,
                                    GlobalSettings.CREDENTIAL_RESOURCE_ID, GlobalSettings.CREDENTIAL_NATIVE_CLIENT_ID,
                                    GlobalSettings.EDATA_CREDENTIAL_RETURN_URI_IOS);
                            }
                        }
                        else if (Device.RuntimePlatform == "UWP")
                        {
                            LoginResult = await mLoginProvider.DoLogin(
                                GlobalSettings.CREDENTIAL_AUTHORITY,
                                GlobalSettings.CREDENTIAL_RESOURCE_ID,
                                GlobalSettings.CREDENTIAL_NATIVE_CLIENT_ID,
                                GlobalSettings.TCO_CREDENTIAL_RETURN_URI_UWP);
                        }
                    }

                    // Credentials are replaced only when a token came back; otherwise the previous
                    // credentials stay in place.
                    if (LoginResult?.AccessToken != null)
                    {
                        this.SetCredentials(new TokenCredentials(LoginResult.AccessToken));
                    }

                    // IsAuthenticated looks only at Credentials, which may come from an earlier
                    // sign-in. The LoginResult check ensures that only a result from this call is
                    // stored.
                    if (IsAuthenticated && LoginResult != null)
                    {
                        mLoginProvider.StoreTokenInSecureStore(LoginResult);

                        var user = LoginResult.ClaimsPrincipal;

                        if (user != null)
                        {
                            // The email claim is the fallback user name when the account carries
                            // no username. If the result has no claims principal, CurrentUserName
                            // keeps its previous value.
                            var email = user.FindFirst("email")?.Value; // adfs bearer token

                            // AD B2C
                            if (string.IsNullOrEmpty(LoginResult.Account?.Username))
                            {
                                CurrentUserName = email;
                            }
                            else
                            {
                                CurrentUserName = LoginResult.Account.Username;
                            }
                        }
                    }

                    // Raised after every attempt that does not throw, including ones that produced
                    // no result. The string must match the property name for bindings to update.
                    OnPropertyChanged("IsAuthenticated");
                }
                catch (MsalException msalEx)
                {
                    // Rethrown with a bare throw, so the original stack trace is kept.
                    // PropertyChanged is not raised when sign-in fails.
                    throw;
                }
                catch (Exception ex)
                {
                    throw;
                }
                return LoginResult;

            }


            // Reached only when no login provider has been set; LoginResult has already been
            // cleared above.
            return null;
        }

        /// <summary>
        /// Only the provider's account cache is cleared; Credentials, LoginResult and
        /// CurrentUserName are left as they are.
        /// </summary>
        public async Task Logout()
        {
            await mLoginProvider.ClearAccountCache();
        }

        /// <summary>
        /// Replaces any provider set earlier, including the one from Init. A null value makes
        /// Authenticate return null.
        /// </summary>
        public void SetLoginProvider(ILoginProvider loginProvider)
        {
            mLoginProvider = loginProvider;
        }

        /// <summary>
        /// Must choose the same authority, client id and return URI per platform and B2C flag as
        /// Authenticate, or it checks against a different configuration than the one sign-in used.
        /// Returns false on any other platform.
        /// </summary>
        public bool CheckUserAuthentication()
        {
            bool authenticated = false;
            if (Device.RuntimePlatform == "Android")
            {
                if (GlobalSettings.IsEdataB2CEnable)
                {
                    authenticated = mLoginProvider.IsUserAuthenticated(GlobalSettings.CREDENTIAL_AUTHORITY_B2C,
                    GlobalSettings.CREDENTIAL_NATIVE_CLIENT_ID_B2C, GlobalSettings.EDATA_CREDENTIAL_RETURN_URI_B2C);
                }
                else
                {
                    authenticated = mLoginProvider.IsUserAuthenticated(GlobalSettings.CREDENTIAL_AUTHORITY,
                        GlobalSettings.CREDENTIAL_NATIVE_CLIENT_ID,
                        GlobalSettings.EDATA_CREDENTIAL_RETURN_URI_ANDROID);
                }
                
            }
            else if (Device.RuntimePlatform == "iOS")
            {
                if (GlobalSettings.IsEdataB2CEnable)
                {
                    authenticated = mLoginProvider.IsUserAuthenticated(GlobalSettings.CREDENTIAL_AUTHORITY_B2C,
                    GlobalSettings.CREDENTIAL_NATIVE_CLIENT_ID_B2C, GlobalSettings.EDATA_CREDENTIAL_RETURN_URI_B2C);
                }
                else
                {
                    authenticated = mLoginProvider.IsUserAuthenticated(GlobalSettings.CREDENTIAL_AUTHORITY,
                        GlobalSettings.CREDENTIAL_NATIVE_CLIENT_ID,
                        GlobalSettings.EDATA_CREDENTIAL_RETURN_URI_IOS);
                }

            }
            else if (Device.RuntimePlatform == "UWP")
            {
                authenticated = mLoginProvider.IsUserAuthenticated(
                    GlobalSettings.CREDENTIAL_AUTHORITY,
                    GlobalSettings.CREDENTIAL_NATIVE_CLIENT_ID,
                    GlobalSettings.TCO_CREDENTIAL_RETURN_URI_UWP);
            }

            return authenticated;

        }

        ///<summary>
        /// Retrieves a list of facilities.
        ///</summary>
        ///<param name='searchTerm'>
        ///</param>
        ///<param name='impersonationUserId'>
        ///</param>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<IList<DisplayFacility>> GetFacilitiesAsync(string searchTerm = null, string impersonationUserId = null)
        {
            await ValidateAndRefreshToken();
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "GetFacilities",
                ServiceDetails = new Dictionary<string, string>
                {
                    { nameof(searchTerm), searchTerm },
                    { nameof(impersonationUserId), impersonationUserId }
                }
            };
            var response = await Mde.GetFacilitiesWithHttpMessagesAsync(searchTerm, impersonationUserId, ServiceHeaders);
            // Only a response with both request and response messages attached is recorded and
            // returned; otherwise the method returns null without recording. A call that throws,
            // such as on an invalid status code, is never recorded.
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }

        ///<summary>
        /// Retrieves a list of configurations
        ///</summary>
        ///<param name='soldTo'>
        ///</param>
        ///<param name='shipTo'>
        ///</param>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>

        public async Task<IList<Bratero.EnvisionPlatform.Library.Model.Mde.Configuration>> GetAccountConfigurationsAsync(string soldTo, string shipTo)
        {
            await ValidateAndRefreshToken();
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "GetAccountConfigurations",
                ServiceDetails = new Dictionary<string, string>
                {
                    { nameof(soldTo), soldTo },
                    { nameof(shipTo), shipTo }
                }
            };
            var response = await Mde.GetAccountConfigurationsWithHttpMessagesAsync(soldTo, shipTo, ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }

        ///<summary>
        /// Given a facility, retrieve the configuration
        ///</summary>
        ///<param name='facilityId'>
        ///</param>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<IList<Bratero.EnvisionPlatform.Library.Model.Mde.Configuration>> GetConfigurationsAsync(int facilityId)
        {
            await ValidateAndRefreshToken();
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "GetConfigurations",
                ServiceDetails = new Dictionary<string, string>
                {
                    { nameof(facilityId), facilityId.ToString() }
                }
            };
            var response = await Mde.GetConfigurationsWithHttpMessagesAsync(facilityId, ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }

        ///<summary>
        /// Retrieves a list of initial mde setups by facility ids
        ///</summary>
        ///<param name='facilityIds'>
        ///</param>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<IList<MdeSetup>> GetMdeSetupsByFacilityIdsAsync(IList<int?> facilityIds)
        {
            await ValidateAndRefreshToken();
            // string.Join writes null ids as empty entries, so {3, null, 7} is recorded as "3,,7".
            // A null list throws ArgumentNullException here, before any request is sent.
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "GetMdeSetupsByFacilityIds",
                ServiceDetails = new Dictionary<string, string>
                {
                    { nameof(facilityIds), string.Join(",", facilityIds) }
                }
            };
            var response = await Mde.GetMdeSetupsByFacilityIdsWithHttpMessagesAsync(facilityIds, ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }
        ///<summary>
        /// Retrieves all mde configurations
        ///</summary>
        ///<param name='facilityIds'>
        ///</param>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<IList<Bratero.EnvisionPlatform.Library.Model.Mde.Configuration>> GetAllConfigurationsAsync(IList<int?> facilityIds)
        {
            await ValidateAndRefreshToken();
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "GetAllConfigurations",
                ServiceDetails = new Dictionary<string, string>
                {
                    { nameof(facilityIds), string.Join(",", facilityIds) }
                }
            };
            var response = await Mde.GetAllConfigurationsWithHttpMessagesAsync(facilityIds, ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }

        ///<summary>
        /// Retrieves MdeSetup by Configuration ID
        ///</summary>
        ///<param name='soldTo'>
        ///</param>
        ///<param name='shipTo'>
        ///</param>
        ///<param name='configId'>
        ///</param>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<MdeSetup> GetAccountMdeSetupAsync(string soldTo, string shipTo, int configId)
        {
            await ValidateAndRefreshToken();
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "GetAccountMdeSetup",
                ServiceDetails = new Dictionary<string, string>
                {
                    { nameof(soldTo), soldTo },
                    { nameof(shipTo), shipTo },
                    { nameof(configId), configId.ToString() }
                }
            };
            var response = await Mde.GetAccountMdeSetupWithHttpMessagesAsync(soldTo, shipTo, configId, ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }

        ///<summary>
        /// Retrieves MdeSetup by Configuration ID and Facility ID
        ///</summary>
        ///<param name='facilityId'>
        ///</param>
        ///<param name='configId'>
        ///</param>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<MdeSetup> GetMdeSetupAsync(int facilityId, int configId)
        {
            await ValidateAndRefreshToken();
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "GetMdeSetup",
                ServiceDetails = new Dictionary<string, string>
                {
                    { nameof(facilityId), facilityId.ToString() },
                    { nameof(configId), configId.ToString() }
                }
            };
            var response = await Mde.GetMdeSetupWithHttpMessagesAsync(facilityId, configId, ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }

        ///<summary>
        /// Retrieves the most recent collected readings for all stored parameters
        ///</summary>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<IList<ReadingCollection>> GetReadingsAsync()
        {
            // No details are recorded, since this call has no parameters.
            await ValidateAndRefreshToken();
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "GetReadings"
            };
            var response = await Mde.GetReadingsWithHttpMessagesAsync(ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }

        ///<summary>
        /// Given a list of parameter entry Ids, retrieves parameter readings.
        ///</summary>
        ///<param name='parameterEntryIds'>
        ///</param>
        ///<param name='lastSyncDateTimeUtc'>
        ///</param>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<IDictionary<string, ReadingCollection>> GetReadingsByParameterEntryIdsAsync(IList<int?> parameterEntryIds, DateTime lastSyncDateTimeUtc)
        {
            await ValidateAndRefreshToken();
            // The sync time is recorded in the device culture's format and only in diagnostics;
            // the request gets the DateTime value itself.
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "GetReadingsByParameterEntryIds",
                ServiceDetails = new Dictionary<string, string>
                {
                    { nameof(parameterEntryIds), string.Join(",", parameterEntryIds) },
                    { nameof(lastSyncDateTimeUtc), lastSyncDateTimeUtc.ToString() }
                }
            };
            var response = await Mde.GetReadingsByParameterEntryIdsWithHttpMessagesAsync(parameterEntryIds, lastSyncDateTimeUtc, ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }

        ///<summary>
        /// Given a list of facility Ids, lastsyncdatetime, retrieves automatic input enabled tank readings
        ///</summary>
        ///<param name='facilityIds'>
        ///</param>
        ///<param name='lastSyncDateTimeUtc'>
        ///</param>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<IList<Inventory>> GetAutomaticTanksByFacilityIdsAsync(
            IList<int?> facilityIds, DateTime lastSyncDateTimeUtc)
        {
            await ValidateAndRefreshToken();
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "GetAutomaticTanksByFacilityIds",
                ServiceDetails = new Dictionary<string, string>
                {
                    { nameof(facilityIds), string.Join(",", facilityIds) },
                    { nameof(lastSyncDateTimeUtc), lastSyncDateTimeUtc.ToString() }
                }
            };
            var response = await Mde.GetAutomaticTanksByFacilityIdsWithHttpMessagesAsync(facilityIds, lastSyncDateTimeUtc, ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;

        }
        ///<summary>
        /// Given a list of inventory Ids, lastsyncdatetime, retrieves automatic input enabled tank readings
        ///</summary>
        ///<param name='tankIds'>
        ///</param>
        ///<param name='lastSyncDateTimeUtc'>
        ///</param>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<IList<InventoryReading>> GetAutomaticTanksReadingsAsync(
            IList<int?> tankIds, DateTime lastSyncDateTimeUtc)
        {
            await ValidateAndRefreshToken();
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "GetAutomaticTanksReadings",
                ServiceDetails = new Dictionary<string, string>
                {
                    { nameof(tankIds), string.Join(",", tankIds) },
                    { nameof(lastSyncDateTimeUtc), lastSyncDateTimeUtc.ToString() }
                }
            };
            var response = await Mde.GetAutomaticTanksReadingsWithHttpMessagesAsync(tankIds, lastSyncDateTimeUtc, ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;

        }

        ///<summary>
        /// Saves a list of parameter readings.
        ///</summary>
        ///<param name='readingCollection'>
        ///</param>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<string> SaveReadingsAsync(ReadingCollection readingCollection)
        {
            await ValidateAndRefreshToken();
            // Serialized only for the diagnostics record; the generated client produces the
            // request body separately. The whole collection is stored, so a large collection makes
            // a large diagnostics entry.
            var json = JsonConvert.SerializeObject(readingCollection);
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "SaveReadings",
                ServiceDetails = new Dictionary<string, string>
                {
                    { nameof(readingCollection), json }
                }
            };
            var response = await Mde.SaveReadingsWithHttpMessagesAsync(readingCollection, ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }

        ///<summary>
        /// Saves a list of parameter readings.
        ///</summary>
        ///<param name='readingCollection'>
        ///</param>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<bool?> SaveMultipleReadingsAsync(IList<ReadingCollection> readingCollections, bool? recalculate = null, UnitOfMeasureType? unitOfMeasureType = null, int? configurationId = null)
        {
            await ValidateAndRefreshToken();
            // A null recalculate is recorded as an empty string, since Nullable.ToString returns
            // that when there is no value.
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "SaveMultipleReadings",
                ServiceDetails = new Dictionary<string, string>
                {
                    { "readingCollection", JsonConvert.SerializeObject(readingCollections) },
                    { nameof(recalculate), recalculate.ToString() }
                }
            };
            var response = await Mde.SaveMultipleReadingsWithHttpMessagesAsync(readingCollections, recalculate, unitOfMeasureType, configurationId, ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }

        ///<summary>
        /// Saves a list of inventory readings.
        ///</summary>
        ///<param name='inventoryReadingCollection'>
        ///</param>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<bool?> SaveInventoryReadingsAsync(IList<InventoryReading> inventoryReadingCollection)
        {
            await ValidateAndRefreshToken();
            var json = JsonConvert.SerializeObject(inventoryReadingCollection);
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "SaveInventoryReadings",
                ServiceDetails = new Dictionary<string, string>
                {
                    { nameof(inventoryReadingCollection), json }
                }
            };
            var response = await Mde.SaveInventoryReadingsWithHttpMessagesAsync(inventoryReadingCollection, ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }

        ///<summary>
        /// Save image to blob
        ///</summary>
        ///<param name='parameterImage'>
        ///</param>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<bool?> SaveImageToBlobAsync(ParameterImage parameterImage)
        {
            await ValidateAndRefreshToken();
            // Only the image properties are recorded, not the image content. A null parameterImage
            // throws here, before the request is sent.
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "SaveImageToBlob",
                ServiceDetails = new Dictionary<string, string>
                {
                    { $"{nameof(parameterImage)}.{nameof(ParameterImage.Properties)}", JsonConvert.SerializeObject(parameterImage.Properties) }
                }
            };
            var response = await Mde.SaveImageToBlobWithHttpMessagesAsync(parameterImage, ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }

        ///<summary>
        /// Save image blob in chunks
        ///</summary>
        ///<param name='parameterImage'>
        ///</param>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<bool?> SaveImageBlobInChunksAsync(ParameterImage parameterImage)
        {
            await ValidateAndRefreshToken();
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "SaveImageBlobInChunks",
                ServiceDetails = new Dictionary<string, string>
                {
                    { $"{nameof(parameterImage)}.{nameof(ParameterImage.Properties)}", JsonConvert.SerializeObject(parameterImage.Properties) }
                }
            };
            var response = await Mde.SaveImageBlobInChunksWithHttpMessagesAsync(parameterImage, ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }

        ///<summary>
        /// Retrieve current mde app version
        ///</summary>
        ///<param name='platform'>
        ///</param>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<string> GetMDEAppCurrentVersionAsync(string platform = null)
        {
            await ValidateAndRefreshToken();
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "GetMDEAppCurrentVersion",
                ServiceDetails = new Dictionary<string, string>
                {
                    { nameof(platform), platform }
                }
            };
            var response = await Mde.GetMDEAppCurrentVersionWithHttpMessagesAsync(platform, ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;

        }

        ///<summary>
        /// Retrieve force update mde app version
        ///</summary>
        ///<param name='platform'>
        ///</param>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<string> GetMDEAppForceUpdateVersionAsync(string platform = null)
        {
            await ValidateAndRefreshToken();
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "GetMDEAppForceUpdateVersion",
                ServiceDetails = new Dictionary<string, string>
                {
                    { nameof(platform), platform }
                }
            };
            var response = await Mde.GetMDEAppForceUpdateVersionWithHttpMessagesAsync(platform, ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }

        ///<summary>
        /// Gets the Rapid bio image.
        ///</summary>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<string> GetRapidBioBlobImagesToUploadAsync()
        {
            await ValidateAndRefreshToken();
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "GetRapidBioBlobImagesToUpload"
            };
            var response = await Mde.GetRapidBioBlobImagesToUploadWithHttpMessagesAsync(ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }

        ///<summary>
        /// Retrieves parameter options details
        ///</summary>
        ///<param name='optionGroupId'>
        ///</param>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<IList<ParameterOptionsDetails>> GetParameterOptionsDetailsByOptionGroupIdAsync(int optionGroupId)
        {
            await ValidateAndRefreshToken();
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "GetParameterOptionsDetailsByOptionGroupId",
                ServiceDetails = new Dictionary<string, string>
                {
                    { nameof(optionGroupId), optionGroupId.ToString() }
                }
            };
            var response = await Mde.GetParameterOptionsDetailsByOptionGroupIdWithHttpMessagesAsync(optionGroupId, ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }

        ///<summary>
        /// Retrieves mde code master
        ///</summary>
        ///<exception cref="Microsoft.Rest.HttpOperationException">
        ///Thrown when the operation returned an invalid status code
        ///</exception>
        ///<exception cref="Microsoft.Rest.SerializationException">
        ///Thrown when unable to deserialize the response
        ///</exception>
        ///<exception cref="Microsoft.Rest.ValidationException">
        ///Thrown when a required property is null
        ///</exception>
        public async Task<IList<MdeCodeMaster>> GetMdeCodesAsync()
        {
            await ValidateAndRefreshToken();
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "GetMdeCodes"
            };
            var response = await Mde.GetMdeCodesWithHttpMessagesAsync(ServiceHeaders);
            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }

        /// <summary>
        /// Follows the same pattern as the other save methods; the whole external data model is
        /// serialized into the diagnostics record.
        /// </summary>
        public async Task<bool?> SaveMultipleReadingsFromExternalDataSourceAsync(ExternalDataModel externalData)
        {
            await ValidateAndRefreshToken();
            MDEServiceDiagnostics = new ServiceDiagnostics
            {
                ServiceName = "SaveMultipleReadingsFromExternalDataSource",
                ServiceDetails = new Dictionary<string, string>
                {
                    { nameof(externalData), JsonConvert.SerializeObject(externalData) },
                }
            };

            var response = await Mde.SaveMultipleReadingsFromExternalDataSourceWithHttpMessagesAsync(
                externalData,
                ServiceHeaders);

            if (response != null && response.Request != null && response.Response != null)
            {
                RecordAppDNetworkRequests(response.Request.RequestUri, (int)response.Response.StatusCode, response.Response.ReasonPhrase, response.Request.Headers, response.Response.Headers);
                return response.Body;
            }
            else
                return null;
        }

        /// <summary>
        /// Built once per instance. Every request advertises deflate only, together with the
        /// installed app version. IPackageInformation must be registered, or this throws.
        /// </summary>
        private Dictionary<string, List<string>> CreateEncodingRequestHeader()
        {
            var packageInformation = DependencyService.Get<IPackageInformation>();

            return new Dictionary<string, List<string>>
            {
                {"AppVersion", new List<string> {packageInformation.GetAppVersion()}},
                {"Accept-Encoding", new List<string> {"deflate"}}
            };
        }

        /// <summary>
        /// Generated keys overwrite existing entries instead of being added again, because Add
        /// would throw on a key left from the previous call. Keys are never removed, so the entries
        /// set by the constructor persist.
        /// </summary>
        private void UpdateHeaders()
        {
            var refreshedHader = ServerCorrelationHeaders.Generate;
            // Values are copied with ToList, so the stored list does not depend on the generated
            // enumerable.
            foreach (var header in refreshedHader)
            {
                if (ServiceHeaders.ContainsKey(header.Key))
                    ServiceHeaders[header.Key] = header.Value.ToList();
                else
                    ServiceHeaders.Add(header.Key, header.Value.ToList());
            }
        }

        /// <summary>
        /// Runs first in every service method. Headers are refreshed on every call, but the token
        /// is renewed only when a login result exists and has already expired. With no login
        /// result, as after an offline start, the request goes out with whatever credentials are
        /// already set.
        /// </summary>
        private async Task ValidateAndRefreshToken()
        {
            UpdateHeaders();
            // The check is strict and has no leeway, so a token is still sent right up to its
            // expiry instant. Authenticate(true) clears LoginResult before signing in again. If
            // that sign-in throws, the exception leaves the calling service method before its
            // request is sent, and LoginResult stays null.
            if (LoginResult != null && LoginResult.ExpiresOn < DateTimeOffset.UtcNow)
                LoginResult = await Authenticate(true);
        }

        /// <summary>
        /// Reports one completed call to the AppDynamics agent. ReportDone completes the record, so
        /// every field must be set before it.
        /// </summary>
        private void RecordAppDNetworkRequests(Uri requestUri, int statusCode, string reasonPhrase, IEnumerable<KeyValuePair<string, IEnumerable<string>>> requestHeaders, IEnumerable<KeyValuePair<string, IEnumerable<string>>> responseHeaders)
        {
            // The request URI includes any query string, so query parameters are part of the
            // tracked address.
            var requestTracker = HTTPRequestTracker.Create(requestUri);
            requestTracker.ResponseCode = statusCode;
            requestTracker.StatusLine = reasonPhrase;
            requestTracker.RequestHeaderFields = requestHeaders;
            requestTracker.ResponseHeaderFields = responseHeaders;
            requestTracker.ReportDone();
        }
    }
}
