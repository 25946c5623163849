/*
 * Wraps the industrial platform REST endpoints that the eData mobile app calls. Each public method
 * builds a URL from the configured base URL and a path template, and all but GetUserAsync first
 * check the app token and record a service name on App.ServiceDiagnosticsDetails. The request then
 * goes out as a GET or POST through a retry wrapper. That wrapper hands a closure to the network
 * service, which reruns it; the closure calls the client service, records HTTP failures and
 * rethrows them. Failures are reported to the diagnostics service, and most public methods
 * rethrow, while GetCurrentAndForceUpdateVersionAsync and GetRapidBioBlobImageTypeAsync return
 * null instead.
 */
namespace Bratero.Industrial.Mobile.Edata.Edata.Services
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Bratero.CorePlatform.Library.Model.Users;
    using Bratero.IndustrialPlatform.Library.Base.Graph;
    using Bratero.IndustrialPlatform.Library.Model.Configurations.MobileApps;
    using Bratero.IndustrialPlatform.Library.Model.DataVisualization;
    using Bratero.IndustrialPlatform.Library.Model.Edata;
    using Bratero.IndustrialPlatform.Library.Model.EDataConfiguration;
    using Bratero.IndustrialPlatform.Library.Model.Graph;
    using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;
    using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.AppSettings;
    using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Models;
    using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces;
    using Bratero.Industrial.Mobile.Edata.Edata.Helpers;
    using Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces;
    using Microsoft.Maui.Controls;

    /// <summary>
    /// Calls all necessary services for eData
    /// </summary>
    public class EdataServices
    {
        /// <summary>
        /// The four collaborators are read from static App properties in the constructor, so App
        /// must have them set before an instance is created.
        /// </summary>
        private IClientService mClientService;
        private IUserRepository mUserRepository;
        private INetworkService mNetworkService;
        private EdataAppDiagnosticServices mAppDiagnostics;
        /// <summary>
        /// Parsed with Convert.ToInt32 when the instance is constructed, so a non-numeric setting
        /// makes construction fail. Every public method passes this as the retry count.
        /// </summary>
        private readonly int API_RETRY_COUNT = Convert.ToInt32(AppSettingsManager.Settings["EDATA_API_RETRY_COUNT"]);
        /// <summary>
        /// Used only by GetSleepDuration, which supplies the delays for the wait-and-retry helpers.
        /// </summary>
        private readonly int API_RETRY_WAIT_SECONDS = Convert.ToInt32(AppSettingsManager.Settings["EDATA_API_RETRY_WAIT_SECONDS"]);
        /// <summary>
        /// Substituted for the {0} placeholder in each template below. Each template supplies its
        /// own leading slash after the base URL.
        /// </summary>
        private readonly string BASE_URL = AppSettingsManager.Settings["INDUSTRIAL_PLATFORM_API_URL"];
        /// <summary>
        /// Callers append query strings or path segments to these formatted templates by plain
        /// concatenation, so the values go into the URL exactly as given.
        /// </summary>
        private readonly string GETUSER = "{0}/Users/UserDetails";
        private readonly string GETSITES = "{0}/api/v1/AssetHarvester/DagPagingByUser";
        private readonly string GETCONFIGURATIONSETUP = "{0}/api/v1/EDataConfiguration/GetConfigurationSetup";
        private readonly string GETCurrentAndForceUpdateVersion = "{0}/GetMobileApplicationConfiguration";
        private readonly string GETGetHistoricalReadingsForMeasurement = "{0}/api/v1/EDataEntryV1/GetLastNHistoricalReadingsForMeasurementInstances";
        private readonly string RapidBioImage = "{0}/api/v1/EDataEntryV1/RapidBioImage";
        private readonly string RapidBioImageTypesToUpload = "{0}/api/v1/EDataEntryV1/RapidBioImageTypesToUpload";
        private readonly string GetAnnotationsByConfigurationId = "{0}/api/v1/EDataEntryV1/GetAnnotationsByConfigurationId";
        private readonly string SaveMeasurementInstanceReadingsAndAnnotations = "{0}/api/v1/EDataEntryV1/SaveMeasurementInstanceReadingsAndAnnotations";
        private readonly string SaveContextPointAnnotation = "{0}/api/v1/Annotations/SaveContextPointAnnotation";

        /// <summary>
        /// Initializes a new instance of the <see cref="EdataServices"/> class.
        /// </summary>
        public EdataServices()
        {
            // These references are captured once, so later changes to the App properties do not
            // reach an existing instance.
            this.mClientService = App.EdataClientService;
            this.mNetworkService = App.EdataNetworkService;
            this.mUserRepository = App.EdataUserRepo;
            this.mAppDiagnostics = App.EdataAppDiagnosticsService;
        }

        /// <summary>
        /// To get user details
        /// </summary>
        /// <param name="emailAddress">pass email</param>
        /// <param name="onRetry">context passed</param>
        /// <returns>user details or null</returns>
        public async Task<User> GetUserAsync(string emailAddress, Func<Exception, int, Task> onRetry)
        {
            try
            {
                // Unlike the other public methods, this one neither validates the token nor sets
                // App.ServiceDiagnosticsDetails before sending.
                string urlToAppend = string.Format(this.GETUSER, this.BASE_URL);
                urlToAppend = urlToAppend + "?emailAddress=" + emailAddress;
                // The whole GET is repeated by the retry wrapper, and onRetry is handed on so the
                // caller can react to each failed attempt.
                User user = await this.GetAndRetry<User>(urlToAppend, this.API_RETRY_COUNT, onRetry);
                return user;
            }
            catch (Exception ex)
            {
                // The exception is reported and then rethrown with a bare throw, so the caller
                // still receives the original exception and stack trace.
                this.mAppDiagnostics.ReportException(ex);
                throw;
            }
        }

        /// <summary>
        /// Get My Sites Async
        /// </summary>
        /// <param name="uId">User Id</param>
        /// <param name="onRetry">On retry event to handle loader</param>
        /// <returns>Sites for the User logged</returns>
        public async Task<SiteMetrics> GetAllMySitesAsync(long uId, Func<Exception, int, Task> onRetry)
        {
            try
            {
                string baseUrl = string.Format(this.GETSITES, this.BASE_URL);
                // The paging filter is fixed for every call, and only uId varies between requests.
                // It is sent as the POST body, while uId travels in the query string.
                SitePaging stePaging = new SitePaging()
                {
                    PageIndex = 1,
                    Dag = "CybeDor",
                    PageSize = -1,
                    SearchIds = null,
                    SearchString = string.Empty,
                    ServiceTypeId = Bratero.CorePlatform.Library.Base.WaterServices.ServiceType.None,
                    SiteSearchType = SiteSearchType.Retail
                };
                // The token is checked before any request. A false result throws
                // UnauthorizedAccessException, which the catch below reports and rethrows like a
                // network failure.
                bool tokenValidated = await App.ValidateToken();

                if (tokenValidated)
                {
                    // ServiceDiagnosticsDetails is shared App-level state that each call
                    // overwrites, so it describes whichever request set it last.
                    App.ServiceDiagnosticsDetails = new ServiceDiagnostics
                    {
                        ServiceName = "GetSites"
                    };
                    // The query string is added only after the token check and just before the
                    // POST.
                    baseUrl += "?uId=" + uId.ToString();
                    return await this.PostAndRetry<SiteMetrics>(baseUrl, this.API_RETRY_COUNT, stePaging, onRetry);
                }
                else
                {
                    throw new UnauthorizedAccessException("Unable to refresh/validate token.");
                }
            }
            catch (Exception ex)
            {
                this.mAppDiagnostics.ReportException(ex);
                throw;
            }
        }

        /// <summary>
        /// Get Configuration Setup For Site including Lines and Instances.
        /// </summary>
        /// <param name="uId">User Id</param>
        /// <param name="siteCpId">Site Id</param>
        /// <param name="shouldIncludeAllTours">indicator weather to include all tours or just program tours.</param>
        /// <param name="shouldReturnMeasurementInstance">Measurement instance required or not</param>
        /// <param name="onRetry">perform Retry Action</param>
        /// <returns> Configuration Setup of Site</returns>
        public async Task<List<ConfigurationSetup>> GetConfigurationSetupAsync(long uId, long siteCpId, bool shouldIncludeAllTours, bool shouldReturnMeasurementInstance, Func<Exception, int, Task> onRetry)
        {
            try
            {
                string baseUrl = string.Format(this.GETCONFIGURATIONSETUP, this.BASE_URL);
                // For example, siteCpId 42, shouldIncludeAllTours true,
                // shouldReturnMeasurementInstance false and uId 7 give
                // "?siteCpId=42&shouldIncludeAllTours=True&shouldReturnEntirePayload=False&configurationStatus=Active&uId=7".
                // Booleans are written as "True" or "False" by ToString, and the
                // measurement-instance flag is sent under the shouldReturnEntirePayload name.
                baseUrl += "?siteCpId=" + siteCpId + "&shouldIncludeAllTours=" + shouldIncludeAllTours + "&shouldReturnEntirePayload=" + shouldReturnMeasurementInstance + "&configurationStatus=Active&uId=" + uId;
                // The local log entry is written before the token check, so an attempt is logged
                // even when validation fails. The timestamp is local time in the current culture's
                // format.
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "GetConfigurationSetup SiteCPId - " + siteCpId + " at : " + DateTime.Now.ToString(), null);
                bool tokenValidated = await App.ValidateToken();

                if (tokenValidated)
                {
                    App.ServiceDiagnosticsDetails = new ServiceDiagnostics
                    {
                        ServiceName = "GetConfigurationSetup",
                        ServiceDetails = new Dictionary<string, string> { { "SiteId", siteCpId.ToString() } }
                    };
                    return await this.GetAndRetry<List<ConfigurationSetup>>(baseUrl, this.API_RETRY_COUNT, onRetry);
                }
                else
                {
                    throw new UnauthorizedAccessException("Unable to refresh/validate token.");
                }
            }
            catch (Exception ex)
            {
                // The failure is written to the same local log with the exception message before
                // being reported, so the sync log shows both the attempt and its error.
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "GetConfigurationSetup Exception: SiteCPId - " + siteCpId + ". Message: " + ex.Message, null);
                this.mAppDiagnostics.ReportException(ex);
                throw;
            }
        }

        /// <summary>
        /// Get Current and Force Update Version Async
        /// </summary>
        /// <param name="appPackageName">app Package Name</param>
        /// <param name="deviceOperatingSystemType"> device Operatingt System Type</param>
        /// <param name="onRetry">on retry</param>
        /// <returns>on retry</returns>
        public async Task<AppSettings> GetCurrentAndForceUpdateVersionAsync(string appPackageName, string deviceOperatingSystemType, Func<Exception, int, Task> onRetry)
        {
            try
            {
                string baseUrl = string.Format(this.GETCurrentAndForceUpdateVersion, this.BASE_URL);
                // The package name and operating system type become path segments, not query
                // parameters. For example, "pkg" and "Android" give base URL +
                // "/GetMobileApplicationConfiguration/pkg/Android".
                baseUrl = baseUrl + "/" + appPackageName + "/" + deviceOperatingSystemType;
                bool tokenValidated = await App.ValidateToken();

                if (tokenValidated)
                {
                    App.ServiceDiagnosticsDetails = new ServiceDiagnostics
                    {
                        ServiceName = "GetCurrentAndForceUpdateVersion",
                        ServiceDetails = new Dictionary<string, string> { { "platform", deviceOperatingSystemType } }
                    };
                    return await this.GetAndRetry<AppSettings>(baseUrl, this.API_RETRY_COUNT, onRetry);
                }
                else
                {
                    throw new UnauthorizedAccessException("Unable to refresh/validate token.");
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a failed token check, is reported and then swallowed. A
                // null result is the only failure signal, so callers must check for it.
                this.mAppDiagnostics.ReportException(ex);
                return null;
            }
        }

        /// <summary>
        /// Get Historical Readings For Measurement.
        /// </summary>
        /// <param name="uId">User Id</param>
        /// <param name="configId">Config Id</param>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <param name="onRetry">perform Retry Action</param>
        /// <returns> Get History</returns>
        public async Task<List<MeasurementInstanceReading>> GetHistoricalReadingsForMeasurement(long uId, string configId, string startDate, string endDate, Func<Exception, int, Task> onRetry)
        {
            try
            {
                string baseUrl = string.Format(this.GETGetHistoricalReadingsForMeasurement, this.BASE_URL);
                // startDate and endDate are passed through as the caller formatted them, and
                // pageSize is fixed at 3 for this request.
                baseUrl += "?configurationid=" + configId + "&startDate=" + startDate + "&endDate=" + endDate + "&pageSize=3&uId=" + uId;
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "GetHistoricalReadingsForMeasurement configId - " + configId + " at : " + DateTime.Now.ToString(), null);
                bool tokenValidated = await App.ValidateToken();

                if (tokenValidated)
                {
                    App.ServiceDiagnosticsDetails = new ServiceDiagnostics
                    {
                        ServiceName = "GetHistoricalReadingsForMeasurement",
                        ServiceDetails = new Dictionary<string, string> { { "ConfigId", configId } }
                    };
                    return await this.GetAndRetry<List<MeasurementInstanceReading>>(baseUrl, this.API_RETRY_COUNT, onRetry);
                }
                else
                {
                    throw new UnauthorizedAccessException("Unable to refresh/validate token.");
                }
            }
            catch (Exception ex)
            {
                this.mAppDiagnostics.ReportException(ex);
                throw;
            }
        }

        /// <summary>
        /// Get CP And General Annotations By ConfigId Async.
        /// </summary>
        /// <param name="uId">User Id</param>
        /// <param name="configId">Config Id</param>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <param name="onRetry">perform Retry Action</param>
        /// <returns> Get CP And General Annotations By ConfigId Async</returns>
        public async Task<List<ContextPointAnnotations>> GetCPAndGeneralAnnotationsByConfigIdAsync(long uId, string configId, string startDate, string endDate, Func<Exception, int, Task> onRetry)
        {
            try
            {
                string baseUrl = string.Format(this.GetAnnotationsByConfigurationId, this.BASE_URL);
                // This is the same query shape as the historical readings request but without
                // pageSize, so paging is left to the server.
                baseUrl += "?configurationid=" + configId + "&startDate=" + startDate + "&endDate=" + endDate + "&uId=" + uId;
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "GetAnnotationsByConfigurationId configId - " + configId + " at : " + DateTime.Now.ToString(), null);
                bool tokenValidated = await App.ValidateToken();

                if (tokenValidated)
                {
                    App.ServiceDiagnosticsDetails = new ServiceDiagnostics
                    {
                        ServiceName = "GetAnnotationsByConfigurationId",
                        ServiceDetails = new Dictionary<string, string> { { "ConfigId", configId } }
                    };
                    return await this.GetAndRetry<List<ContextPointAnnotations>>(baseUrl, this.API_RETRY_COUNT, onRetry);
                }
                else
                {
                    throw new UnauthorizedAccessException("Unable to refresh/validate token.");
                }
            }
            catch (Exception ex)
            {
                this.mAppDiagnostics.ReportException(ex);
                throw;
            }
        }

        /// <summary>
        /// Save Rapid Bio Image.
        /// </summary>
        /// <param name="rapidBioImage">rapidBioImage</param>
        /// <param name="onRetry">perform Retry Action</param>
        /// <returns> true/false</returns>
        public async Task<bool> SaveRapidBioImageAsync(RapidBioImage rapidBioImage, Func<Exception, int, Task> onRetry)
        {
            try
            {
                string baseUrl = string.Format(this.RapidBioImage, this.BASE_URL);
                bool tokenValidated = await App.ValidateToken();

                if (tokenValidated)
                {
                    App.ServiceDiagnosticsDetails = new ServiceDiagnostics
                    {
                        ServiceName = "RapidBioImage",
                        ServiceDetails = new Dictionary<string, string> { { "rapidBioImage.Properties", Newtonsoft.Json.JsonConvert.SerializeObject(rapidBioImage.ToString()) } }
                    };
                    // The non-generic PostAndRetry overload is needed because bool is a value type
                    // and cannot satisfy the class constraint on the generic version.
                    return await this.PostAndRetry(baseUrl, this.API_RETRY_COUNT, rapidBioImage, onRetry);
                }
                else
                {
                    throw new UnauthorizedAccessException("Unable to refresh/validate token.");
                }
            }
            catch (Exception ex)
            {
                this.mAppDiagnostics.ReportException(ex);
                throw;
            }
        }

        /// <summary>
        /// Get Rapid Bio Blob Image Type Async.
        /// </summary>
        /// <param name="onRetry">perform Retry Action</param>
        /// <returns> RapidBioImageTypesToUpload</returns>
        public async Task<string> GetRapidBioBlobImageTypeAsync(Func<Exception, int, Task> onRetry)
        {
            try
            {
                string baseUrl = string.Format(this.RapidBioImageTypesToUpload, this.BASE_URL);
                bool tokenValidated = await App.ValidateToken();

                if (tokenValidated)
                {
                    App.ServiceDiagnosticsDetails = new ServiceDiagnostics
                    {
                        ServiceName = "RapidBioImageTypesToUpload"
                    };
                    // The response body is deserialized as a string, which satisfies the class
                    // constraint of GetAndRetry.
                    return await this.GetAndRetry<string>(baseUrl, this.API_RETRY_COUNT, onRetry);
                }
                else
                {
                    throw new UnauthorizedAccessException("Unable to refresh/validate token.");
                }
            }
            catch (Exception ex)
            {
                // As in GetCurrentAndForceUpdateVersionAsync, errors are swallowed after
                // reporting, and null is returned in place of the image type.
                this.mAppDiagnostics.ReportException(ex);
                return null;
            }
        }

        /// <summary>
        /// Save Context Point Annotation Async.
        /// </summary>
        /// <param name="uId">user id</param>
        /// <param name="contextPointAnnotations">contextPointAnnotations</param>
        /// <param name="onRetry">perform Retry Action</param>
        /// <returns> true/false</returns>
        public async Task<bool> SaveContextPointAnnotationAsync(long uId, List<ContextPointAnnotations> contextPointAnnotations, Func<Exception, int, Task> onRetry)
        {
            try
            {
                string baseUrl = string.Format(this.SaveContextPointAnnotation, this.BASE_URL);
                bool tokenValidated = await App.ValidateToken();

                if (tokenValidated)
                {
                    App.ServiceDiagnosticsDetails = new ServiceDiagnostics
                    {
                        ServiceName = "SaveContextPointAnnotation",
                        ServiceDetails = new Dictionary<string, string> { { "contextPointAnnotations", Newtonsoft.Json.JsonConvert.SerializeObject(contextPointAnnotations) } }
                    };
                    // uId goes in the query string while the annotation list is the POST body.
                    baseUrl += "?uId=" + uId;
                    return await this.PostAndRetry(baseUrl, this.API_RETRY_COUNT, contextPointAnnotations, onRetry);
                }
                else
                {
                    throw new UnauthorizedAccessException("Unable to refresh/validate token.");
                }
            }
            catch (Exception ex)
            {
                this.mAppDiagnostics.ReportException(ex);
                throw;
            }
        }

        /// <summary>
        /// Save Measurement Instance Readings And Annotations Async.
        /// </summary>
        /// <param name="uId">user id</param>
        /// <param name="measurementInstanceReadings">measurementInstanceReadings</param>
        /// <param name="onRetry">perform Retry Action</param>
        /// <returns> true/false</returns>
        public async Task<bool> SaveMeasurementInstanceReadingsAndAnnotationsAsync(long uId, List<MeasurementInstanceReading> measurementInstanceReadings, Func<Exception, int, Task> onRetry)
        {
            try
            {
                string baseUrl = string.Format(this.SaveMeasurementInstanceReadingsAndAnnotations, this.BASE_URL);
                bool tokenValidated = await App.ValidateToken();

                if (tokenValidated)
                {
                    App.ServiceDiagnosticsDetails = new ServiceDiagnostics
                    {
                        ServiceName = "SaveMeasurementInstanceReadingsAndAnnotations",
                        ServiceDetails = new Dictionary<string, string> { { "measurementInstanceReadings", Newtonsoft.Json.JsonConvert.SerializeObject(measurementInstanceReadings) } }
                    };
                    // uId is appended after the diagnostics entry is set. The readings list is
                    // resent as the body on every retry attempt.
                    baseUrl += "?uId=" + uId;
                    return await this.PostAndRetry(baseUrl, this.API_RETRY_COUNT, measurementInstanceReadings, onRetry);
                }
                else
                {
                    throw new UnauthorizedAccessException("Unable to refresh/validate token.");
                }
            }
            catch (Exception ex)
            {
                this.mAppDiagnostics.ReportException(ex);
                throw;
            }
        }

        /// <summary>
        /// The request is wrapped in a closure so the network service can run the full GET again on
        /// each attempt. How retryCount is counted and when onRetry fires are decided by
        /// mNetworkService.Retry.
        /// </summary>
        private async Task<T> GetAndRetry<T>(string uri, int retryCount, Func<Exception, int, Task> onRetry = null)
            where T : class
        {
            try
            {
                Func<Task<T>> action = () => this.ProcessGetRequestAsync<T>(uri);
                return await this.mNetworkService.Retry(action, retryCount, onRetry);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The body object is captured by the closure, so each retry sends the same instance. Any
        /// change made to it between attempts would be sent too.
        /// </summary>
        private async Task<T> PostAndRetry<T>(string uri, int retryCount, object parameter, Func<Exception, int, Task> onRetry = null)
           where T : class
        {
            try
            {
                Func<Task<T>> action = () => this.ProcessPostRequestAsync<T>(uri, parameter);
                return await this.mNetworkService.Retry(action, retryCount, onRetry);
            }
            catch (Exception)
            {
                throw;
            }
        }

        // Bool Return Type
        private async Task<bool> PostAndRetry(string uri, int retryCount, object parameter, Func<Exception, int, Task> onRetry = null)
        {
            try
            {
                // ProcessPostRequestAsync has no class constraint, so it can deserialize the
                // response straight into a bool.
                Func<Task<bool>> action = () => this.ProcessPostRequestAsync<bool>(uri, parameter);
                return await this.mNetworkService.Retry(action, retryCount, onRetry);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Unlike GetAndRetry, this uses WaitAndRetry with GetSleepDuration as the delay source,
        /// and its onRetry callback receives the computed delay as a TimeSpan instead of an attempt
        /// number.
        /// </summary>
        private async Task<T> GetWaitAndRetry<T>(string uri, int retryCount, Func<Exception, TimeSpan, Task> onRetry = null)
          where T : class
        {
            Func<Task<T>> action = () => this.ProcessGetRequestAsync<T>(uri);
            return await this.mNetworkService.WaitAndRetry<T>(action, this.GetSleepDuration, retryCount, onRetry);
        }

        /// <summary>
        /// This is the POST counterpart of GetWaitAndRetry, with the same delay source and TimeSpan
        /// callback.
        /// </summary>
        private async Task<T> PostWaitAndRetry<T>(string uri, int retryCount, object parameter, Func<Exception, TimeSpan, Task> onRetry = null)
           where T : class
        {
            Func<Task<T>> action = () => this.ProcessPostRequestAsync<T>(uri, parameter);
            return await this.mNetworkService.WaitAndRetry<T>(action, this.GetSleepDuration, retryCount, onRetry);
        }

        /// <summary>
        /// Sets the duration for a wait
        /// </summary>
        /// <param name="retryCount">retry count. only useful if you want to factor this into your duration algorithm</param>
        /// <returns>sleep duration</returns>
        private TimeSpan GetSleepDuration(int retryCount)
        {
            // The delay grows linearly with the attempt number. For example, with
            // API_RETRY_WAIT_SECONDS set to 5, attempt 3 waits 15 seconds, and a setting of 0
            // means there is no wait at all.
            return TimeSpan.FromSeconds(retryCount * this.API_RETRY_WAIT_SECONDS);
        }

        private async Task<T> ProcessGetRequestAsync<T>(string uri)
        {
            try
            {
                // Deserialization into T is left to the client service. Whatever it throws reaches
                // the catch below.
                return await this.mClientService.GetAsync<T>(uri);
            }
            catch (Exception ex)
            {
                // The failure is recorded against the request Uri and then rethrown, so the
                // surrounding retry wrapper still sees it and can decide whether to try again.
                this.mClientService.RecordHttpExceptionToAppD(new Uri(uri), ex);
                throw;
            }
        }

        private async Task<T> ProcessPostRequestAsync<T>(string uri, object parameter)
        {
            try
            {
                // The parameter object is handed to the client service unchanged as the request
                // body.
                return await this.mClientService.PostAsync<T>(uri, parameter);
            }
            catch (Exception ex)
            {
                // This is the same record-then-rethrow step as for GET, so POST failures are
                // recorded once per attempt, before the retry wrapper acts on them.
                this.mClientService.RecordHttpExceptionToAppD(new Uri(uri), ex);
                throw;
            }
        }
    }
}
