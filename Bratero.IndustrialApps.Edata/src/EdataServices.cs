/*
 * Sends the app's reads and saves to the platform API over HTTP, each wrapped in a retry policy. A
 * public method formats a URL template with BASE_URL and adds query or path values. All but
 * GetUserAsync then pass App.ValidateToken and set App.ServiceDiagnosticsDetails. The URL goes to
 * GetAndRetry or PostAndRetry, which wrap ProcessGetRequestAsync or ProcessPostRequestAsync in a
 * delegate for mNetworkService.Retry. Failed requests are recorded against their URI, and the
 * public method reports the final exception to mAppDiagnostics before rethrowing it or, in two
 * methods, returning null.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Bratero.IndustrialApps.Library.AppCore.Models;
using Bratero.IndustrialApps.Library.AppCore.Services;
using Bratero.IndustrialApps.Edata.Repositories;
using Bratero.IndustrialApps.Edata.Repositories.Interfaces;
using Bratero.IndustrialApps.Edata.Helpers;
using Bratero.IndustrialPlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.CorePlatform.Library.Model.Users;
using Bratero.IndustrialPlatform.Library.Model.Graph;
using Bratero.IndustrialPlatform.Library.Model.Edata;
using Bratero.IndustrialPlatform.Library.Model.DataVisualization;
using Bratero.IndustrialPlatform.Library.Model.EDataConfiguration;
using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;
using Bratero.IndustrialPlatform.Library.Model.Configurations.MobileApps;

namespace Bratero.IndustrialApps.Edata
{
    /// <summary>
    /// Wraps every cloud call used by the app. Each public method builds the URL, checks the token,
    /// records diagnostics details and then calls a retrying helper.
    /// </summary>
    public class EdataServices
    {
        /// <summary>
        /// The four collaborators are copied from App statics in the constructor. mClientService
        /// performs each HTTP request and records its failures, mNetworkService runs the retry
        /// policies, and mAppDiagnostics receives the exception that finally escapes a public
        /// method.
        /// </summary>
        private IClientService mClientService;
        private IUserRepository mUserRepository;
        private INetworkService mNetworkService;
        private IAppDiagnosticsService mAppDiagnostics;
        /// <summary>
        /// These settings are read once per instance. Convert.ToInt32 turns a missing (null)
        /// setting into 0.
        /// </summary>
        private readonly int API_RETRY_COUNT = Convert.ToInt32(AppCore.AppSettingsManager.Settings["EDATA_API_RETRY_COUNT"]);
        /// <summary>
        /// Read only by GetSleepDuration, where it is the number of seconds added per step of the
        /// delay used by the wait-and-retry helpers.
        /// </summary>
        private readonly int API_RETRY_WAIT_SECONDS = Convert.ToInt32(AppCore.AppSettingsManager.Settings["EDATA_API_RETRY_WAIT_SECONDS"]);
        /// <summary>
        /// Fills the {0} slot of every URL template below. If the setting is missing, string.Format
        /// writes an empty string for the null argument, so the URL begins with the bare path, for
        /// example "/api/v1/EDataConfiguration/GetConfigurationSetup".
        /// </summary>
        private readonly string BASE_URL = AppCore.AppSettingsManager.Settings["INDUSTRIAL_PLATFORM_API_URL"];
        /// <summary>
        /// Each template has a single {0} placeholder and nothing after the path. Callers that need
        /// parameters append a query string, or path segments in the case of
        /// GETCurrentAndForceUpdateVersion, after formatting.
        /// </summary>
        private readonly string GETUSER = "{0}/Users/UserDetails"; // CorePlatform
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
        /// Takes its collaborators from static App members, so these must be set before the first
        /// instance is created.
        /// </summary>
        public EdataServices()
        {
            // The App values are read once here, so assigning new objects to those statics later
            // does not change an instance that already exists.
            mClientService = App.EdataClientService;
            mNetworkService = App.EdataNetworkService;
            mUserRepository = App.EdataUserRepo;
            mAppDiagnostics = App.EdataAppDiagnosticsService;
        }

        /// <summary>
        /// Unlike every other public method here, this one calls GetAndRetry without
        /// App.ValidateToken and without setting App.ServiceDiagnosticsDetails, so no token refresh
        /// happens before this request.
        /// </summary>
        public async Task<User> GetUserAsync(string emailAddress, Func<Exception, int, Task> onRetry)
        {
            try
            {
                string url = string.Format(GETUSER, BASE_URL);
                // A null address is sent as an empty value. The address is escaped because it can
                // contain '+' and '@'.
                url = url + "?emailAddress=" + Uri.EscapeDataString(emailAddress ?? string.Empty);
                // The Func callback selects the awaitable GetAndRetry overload. The URL is fixed
                // before the first attempt and is reused unchanged on each retry.
                return await GetAndRetry<User>(url, API_RETRY_COUNT, onRetry);
            }
            catch (Exception ex)
            {
                // Any exception raised in the try block is reported here once and then rethrown
                // with throw;, which keeps the original stack trace for the caller.
                mAppDiagnostics.ReportException(ex);
                throw;
            }
        }

        /// <summary>
        /// The filter travels as a POSTed SitePaging body rather than as query parameters. Only uId
        /// goes in the query string.
        /// </summary>
        public async Task<SiteMetrics> GetAllMySitesAsync(long uId, Func<Exception, int, Task> onRetry)
        {
            try
            {
                string url = string.Format(GETSITES, BASE_URL);
                // Get all sites mapped to the user
                SitePaging sitePaging = new SitePaging()
                {
                    PageIndex = 1,
                    Dag = "CybeDor",
                    PageSize = -1,
                    SearchIds = null,
                    SearchString = "",
                    ServiceTypeId = default(ServiceType),
                    SiteSearchType = SiteSearchType.MySites
                };

                // The token is validated before each request. A failed validation throws, the
                // catch block reports it, and the error reaches the caller.
                if (await App.ValidateToken())
                {
                    // ServiceDiagnosticsDetails is one static slot on App. Each call overwrites
                    // it, so overlapping calls replace one another's details.
                    App.ServiceDiagnosticsDetails = new ServiceDiagnostics { ServiceName = "GetSites" };
                    // uId is appended only after the token check passes. A long converts to plain
                    // digits, so it needs no escaping: uId 7 gives "...DagPagingByUser?uId=7".
                    url += "?uId=" + uId;
                    // The generic PostAndRetry<SiteMetrics> applies because SiteMetrics is a
                    // reference type and meets its class constraint. The endpoints that return
                    // bool use the non-generic overloads.
                    return await PostAndRetry<SiteMetrics>(url, API_RETRY_COUNT, sitePaging, onRetry);
                }
                else
                {
                    throw new UnauthorizedAccessException("Unable to refresh/validate token.");
                }
            }
            catch (Exception ex)
            {
                mAppDiagnostics.ReportException(ex);
                throw;
            }
        }

        /// <summary>
        /// The shouldReturnMeasurementInstance argument is sent under the query name
        /// shouldReturnEntirePayload. Because onRetry is an Action here, the synchronous-callback
        /// GetAndRetry overload is chosen.
        /// </summary>
        public async Task<List<ConfigurationSetup>> GetConfigurationSetupAsync(long uId, long siteCpId, bool shouldIncludeAllTours, bool shouldReturnMeasurementInstance, Action<Exception, int> onRetry)
        {
            try
            {
                // Example: siteCpId 42, uId 7 and both flags true give
                // "...GetConfigurationSetup?siteCpId=42&shouldIncludeAllTours=True&shouldReturnEntirePayload=True&configurationStatus=Active&uId=7".
                string url = string.Format(GETCONFIGURATIONSETUP, BASE_URL);
                // Booleans are written as "True" or "False". siteCpId and uId are numbers, so they
                // need no escaping.
                url += "?siteCpId=" + siteCpId + "&shouldIncludeAllTours=" + shouldIncludeAllTours + "&shouldReturnEntirePayload=" + shouldReturnMeasurementInstance + "&configurationStatus=Active" + "&uId=" + uId;

                // This entry is written before the token check, so it appears even when the call
                // never reaches the server.
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", ("GetConfigurationSetup SiteCPId - " + siteCpId + " at : " + DateTime.Now));

                if (await App.ValidateToken())
                {
                    // Only SiteId goes into the diagnostics details. uId and the two flags are
                    // left out.
                    App.ServiceDiagnosticsDetails = new ServiceDiagnostics { ServiceName = "GetConfigurationSetup", ServiceDetails = new Dictionary<string, string> { { "SiteId", siteCpId.ToString() } } };
                    return await GetAndRetry<List<ConfigurationSetup>>(url, API_RETRY_COUNT, onRetry);
                }
                else
                {
                    throw new UnauthorizedAccessException("Unable to refresh/validate token.");
                }
            }
            catch (Exception ex)
            {
                // The sync log records the failure in addition to diagnostics, then the exception
                // is rethrown.
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", ("GetConfigurationSetup Exception: SiteCPId - " + siteCpId + ". Message: " + ex.Message));
                mAppDiagnostics.ReportException(ex);
                throw;
            }
        }
        /// <summary>
        /// A token failure and a request failure both end in the catch below, so a null result
        /// cannot tell a caller which of the two happened.
        /// </summary>
        public async Task<AppSettings> GetCurrentAndForceUpdateVersionAsync(string appPackageName, string deviceOperatingSystemType, Func<Exception, int, Task> onRetry)
        {
            try
            {
                // Example: package "pkg" and OS type "os1" give BASE_URL +
                // "/GetMobileApplicationConfiguration/pkg/os1". If either value is null,
                // concatenation treats it as empty, which leaves an empty path segment such as
                // ".../pkg/".
                string url = string.Format(GETCurrentAndForceUpdateVersion, BASE_URL);

                // The package name and OS type are joined into the path without escaping, so they
                // must already be URL-safe.
                url = url + "/" + appPackageName + "/" + deviceOperatingSystemType;

                if (await App.ValidateToken())
                {
                    App.ServiceDiagnosticsDetails = new ServiceDiagnostics
                    {
                        ServiceName = "GetCurrentAndForceUpdateVersion",
                        ServiceDetails = new Dictionary<string, string>
                        {
                            {"platform", deviceOperatingSystemType}
                        }
                    };
                    return await GetAndRetry<AppSettings>(url, API_RETRY_COUNT, onRetry);
                }
                else
                {
                    throw new UnauthorizedAccessException("Unable to refresh/validate token.");
                }
            }
            catch (Exception ex)
            {
                mAppDiagnostics.ReportException(ex);
                // Unlike most methods here, this one returns null on any failure, including token
                // failure; callers must handle null instead of an exception.
                return null;
            }
        }

        /// <summary>
        /// Writes a sync-log entry before the token check. Unlike GetConfigurationSetupAsync, it
        /// writes no sync-log entry on failure, so only mAppDiagnostics sees the exception before
        /// it is rethrown.
        /// </summary>
        public async Task<List<MeasurementInstanceReading>> GetHistoricalReadingsForMeasurement(long uId, string configId, string startDate, string endDate, Func<Exception, int, Task> onRetry)
        {
            try
            {
                // Example: configId "c1", dates "d1" and "d2", and uId 7 give
                // "...GetLastNHistoricalReadingsForMeasurementInstances?configurationid=c1&startDate=d1&endDate=d2&pageSize=3&uId=7".
                string url = string.Format(GETGetHistoricalReadingsForMeasurement, BASE_URL);
                // configId and the dates are added without escaping, so callers must pass URL-safe
                // strings. pageSize is fixed at 3 readings.
                url += "?configurationid=" + configId + "&startDate=" + startDate + "&endDate=" + endDate + "&pageSize=3" + "&uId=" + uId;

                // The timestamp in the log text comes from DateTime.Now, so it is the device's
                // local time.
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", ("GetHistoricalReadingsForMeasurement configId - " + configId + " at : " + DateTime.Now));

                if (await App.ValidateToken())
                {
                    App.ServiceDiagnosticsDetails = new ServiceDiagnostics
                    {
                        ServiceName = "GetHistoricalReadingsForMeasurement",
                        ServiceDetails = new Dictionary<string, string>
                        {
                            {"ConfigId", configId}
                        }
                    };
                    return await GetAndRetry<List<MeasurementInstanceReading>>(url, API_RETRY_COUNT, onRetry);
                }
                else
                {
                    throw new UnauthorizedAccessException("Unable to refresh/validate token.");
                }
            }
            catch (Exception ex)
            {
                mAppDiagnostics.ReportException(ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same steps as GetHistoricalReadingsForMeasurement: a sync-log entry before
        /// the token check, ConfigId in the diagnostics details, and failures reported and rethrown
        /// with no sync-log entry.
        /// </summary>
        public async Task<List<ContextPointAnnotations>> GetCPAndGeneralAnnotationsByConfigIdAsync(long uId, string configId, string startDate, string endDate, Func<Exception, int, Task> onRetry)
        {
            try
            {
                string url = string.Format(GetAnnotationsByConfigurationId, BASE_URL);
                // Uses the same unescaped query building as the historical readings call, but with
                // no page size.
                url += "?configurationid=" + configId + "&startDate=" + startDate + "&endDate=" + endDate + "&uId=" + uId;

                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", ("GetAnnotationsByConfigurationId configId - " + configId + " at : " + DateTime.Now));

                if (await App.ValidateToken())
                {
                    App.ServiceDiagnosticsDetails = new ServiceDiagnostics
                    {
                        ServiceName = "GetAnnotationsByConfigurationId",
                        ServiceDetails = new Dictionary<string, string>
                        {
                            {"ConfigId", configId}
                        }
                    };
                    return await GetAndRetry<List<ContextPointAnnotations>>(url, API_RETRY_COUNT, onRetry);
                }
                else
                {
                    throw new UnauthorizedAccessException("Unable to refresh/validate token.");
                }
            }
            catch (Exception ex)
            {
                mAppDiagnostics.ReportException(ex);
                throw;
            }
        }

        /// <summary>
        /// Posts one image record and returns the bool result of the request. A null rapidBioImage
        /// throws a NullReferenceException at ToString inside the token branch, and the catch
        /// reports and rethrows it.
        /// </summary>
        public async Task<bool> SaveRapidBioImageAsync(RapidBioImage rapidBioImage , Func<Exception, int, Task> onRetry)
        {
            try
            {
                string url = string.Format(RapidBioImage, BASE_URL);

                if (await App.ValidateToken())
                {
                    // The details hold rapidBioImage.ToString() encoded as a JSON string. The
                    // stored value is that text in quotes, with its own quotes and backslashes
                    // escaped; the object's properties are not serialized one by one.
                    App.ServiceDiagnosticsDetails = new ServiceDiagnostics
                    {
                        ServiceName = "RapidBioImage",
                        ServiceDetails = new Dictionary<string, string>
                        {
                            { "rapidBioImage.Properties", Newtonsoft.Json.JsonConvert.SerializeObject(rapidBioImage.ToString()) }
                        }
                    };
                    // The Func callback selects the non-generic PostAndRetry overload that takes
                    // an awaitable callback.
                    return await PostAndRetry(url, API_RETRY_COUNT, rapidBioImage, onRetry);
                }
                else
                {
                    throw new UnauthorizedAccessException("Unable to refresh/validate token.");
                }
            }
            catch (Exception ex)
            {
                mAppDiagnostics.ReportException(ex);
                throw;
            }
        }

        /// <summary>
        /// Requests the formatted template with no query parameters. The response is read as a
        /// plain string.
        /// </summary>
        public async Task<string> GetRapidBioBlobImageTypeAsync(Func<Exception, int, Task> onRetry)
        {
            try
            {
                string url = string.Format(RapidBioImageTypesToUpload, BASE_URL);

                if (await App.ValidateToken())
                {
                    App.ServiceDiagnosticsDetails = new ServiceDiagnostics
                    {
                        ServiceName = "RapidBioImageTypesToUpload"
                    };
                    // T is string, which meets the class constraint on GetAndRetry.
                    return await GetAndRetry<string>(url, API_RETRY_COUNT, onRetry);
                }
                else
                {
                    throw new UnauthorizedAccessException("Unable to refresh/validate token.");
                }
            }
            catch (Exception ex)
            {
                mAppDiagnostics.ReportException(ex);
                // Returns null on failure, as GetCurrentAndForceUpdateVersionAsync does.
                return null;
            }
        }

        /// <summary>
        /// The same list is serialized into the diagnostics details and also passed as the POST
        /// body. A null list appears as the text null in the details and is still passed on to
        /// PostAndRetry.
        /// </summary>
        public async Task<bool> SaveContextPointAnnotationAsync(long uId, List<ContextPointAnnotations> contextPointAnnotations, Func<Exception, int, Task> onRetry)
        {
            try
            {
                string url = string.Format(SaveContextPointAnnotation, BASE_URL);

                if (await App.ValidateToken())
                {
                    App.ServiceDiagnosticsDetails = new ServiceDiagnostics
                    {
                        ServiceName = "SaveContextPointAnnotation",
                        ServiceDetails = new Dictionary<string, string>
                        {
                            { "contextPointAnnotations", Newtonsoft.Json.JsonConvert.SerializeObject(contextPointAnnotations) }
                        }
                    };
                    // uId is added after the diagnostics details are built, so it is not recorded
                    // in them.
                    url += "?uId=" + uId;
                    return await PostAndRetry(url, API_RETRY_COUNT, contextPointAnnotations, onRetry);
                }
                else
                {
                    throw new UnauthorizedAccessException("Unable to refresh/validate token.");
                }
            }
            catch (Exception ex)
            {
                mAppDiagnostics.ReportException(ex);
                throw;
            }
        }

        /// <summary>
        /// Matches SaveContextPointAnnotationAsync step for step, except that it takes a
        /// synchronous Action callback. That callback routes it to the Action overload of
        /// PostAndRetry.
        /// </summary>
        public async Task<bool> SaveMeasurementInstanceReadingsAndAnnotationsAsync(long uId, List<MeasurementInstanceReading> measurementInstanceReadings, Action<Exception, int> onRetry)
        {
            try
            {
                string url = string.Format(SaveMeasurementInstanceReadingsAndAnnotations, BASE_URL);

                if (await App.ValidateToken())
                {
                    App.ServiceDiagnosticsDetails = new ServiceDiagnostics
                    {
                        ServiceName = "SaveMeasurementInstanceReadingsAndAnnotations",
                        ServiceDetails = new Dictionary<string, string>
                        {
                            { "measurementInstanceReadings", Newtonsoft.Json.JsonConvert.SerializeObject(measurementInstanceReadings) }
                        }
                    };
                    url += "?uId=" + uId;
                    return await PostAndRetry(url, API_RETRY_COUNT, measurementInstanceReadings, onRetry);
                }
                else
                {
                    throw new UnauthorizedAccessException("Unable to refresh/validate token.");
                }
            }
            catch (Exception ex)
            {
                mAppDiagnostics.ReportException(ex);
                throw;
            }
        }

        /// <summary>
        /// There are two overloads so callers can pass either a synchronous or an asynchronous
        /// retry callback. The delegate type chosen picks the Retry overload.
        /// </summary>
        private async Task<T> GetAndRetry<T>(string uri, int retryCount, Action<Exception, int> onRetry = null) where T: class
        {
            // The catch rethrows with throw;, so callers see the same exception and stack trace as
            // they would with no try block.
            try
            {
                // The lambda captures uri and starts a new request each time it is invoked, so the
                // retry policy can run it once per attempt.
                Func<Task<T>> retryableOperation = () => ProcessGetRequestAsync<T>(uri);
                // Every caller passes API_RETRY_COUNT, which is 0 when the setting is missing.
                // What a count of 0 means is decided by mNetworkService.Retry.
                return await mNetworkService.Retry(retryableOperation, retryCount, onRetry);
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Same as the overload above but with an awaitable callback. A call that passes null for
        /// onRetry, or omits it, matches both overloads and does not compile, so every caller here
        /// passes a typed delegate.
        /// </summary>
        private async Task<T> GetAndRetry<T>(string uri, int retryCount, Func<Exception, int, Task> onRetry = null) where T : class
        {
            try
            {
                Func<Task<T>> retryableOperation = () => ProcessGetRequestAsync<T>(uri);
                return await mNetworkService.Retry(retryableOperation, retryCount, onRetry);
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// The generic POST path, used only for SiteMetrics. The lambda captures parameter, so
        /// every attempt posts the same body object.
        /// </summary>
        private async Task<T> PostAndRetry<T>(string uri, int retryCount, object parameter, Func<Exception, int, Task> onRetry = null) where T : class
        {
            try
            {
                Func<Task<T>> retryableOperation = () => ProcessPostRequestAsync<T>(uri, parameter);
                return await mNetworkService.Retry(retryableOperation, retryCount, onRetry);
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// This is a separate non-generic bool overload because the generic PostAndRetry&lt;T&gt;
        /// requires T to be a class.
        /// </summary>
        private async Task<bool> PostAndRetry(string uri, int retryCount, object parameter, Func<Exception, int, Task> onRetry = null)
        {
            try
            {
                // ProcessPostRequestAsync<bool> is allowed because that method has no class
                // constraint, unlike the generic PostAndRetry<T>.
                Func<Task<bool>> retryableOperation = () => ProcessPostRequestAsync<bool>(uri, parameter);
                return await mNetworkService.Retry(retryableOperation, retryCount, onRetry);
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// The synchronous-callback twin of the overload above. Its only caller is
        /// SaveMeasurementInstanceReadingsAndAnnotationsAsync.
        /// </summary>
        private async Task<bool> PostAndRetry(string uri, int retryCount, object parameter, Action<Exception, int> onRetry = null)
        {
            try
            {
                Func<Task<bool>> retryableOperation = () => ProcessPostRequestAsync<bool>(uri, parameter);
                return await mNetworkService.Retry(retryableOperation, retryCount, onRetry);
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// This variant waits between attempts using GetSleepDuration instead of retrying at once.
        /// </summary>
        private async Task<T> GetWaitAndRetry<T>(string uri, int retryCount, Func<Exception, TimeSpan, Task> onRetry = null) where T : class
        {
            // GetSleepDuration is passed as a method group, so mNetworkService.WaitAndRetry
            // decides which count it passes in. The delay scales with API_RETRY_WAIT_SECONDS.
            Func<Task<T>> retryableOperation = () => ProcessGetRequestAsync<T>(uri);
            return await mNetworkService.WaitAndRetry(retryableOperation, GetSleepDuration, retryCount, onRetry);
        }

        private async Task<T> PostWaitAndRetry<T>(string uri, int retryCount, object parameter, Func<Exception, TimeSpan, Task> onRetry = null) where T : class
        {
            // The POST counterpart of GetWaitAndRetry, with the same delay schedule. The same
            // parameter object is sent on every attempt.
            Func<Task<T>> retryableOperation = () => ProcessPostRequestAsync<T>(uri, parameter);
            return await mNetworkService.WaitAndRetry(retryableOperation, GetSleepDuration, retryCount, onRetry);
        }

        private TimeSpan GetSleepDuration(int retryCount)
        {
            // The delay grows linearly. With API_RETRY_WAIT_SECONDS = 5, attempt 3 waits 15 s. A
            // wait setting of 0 means no delay.
            return TimeSpan.FromSeconds(retryCount * API_RETRY_WAIT_SECONDS);
        }

        /// <summary>
        /// The lowest layer of the GET path: one attempt, made with one call to
        /// mClientService.GetAsync&lt;T&gt;. It has no class constraint of its own.
        /// </summary>
        private async Task<T> ProcessGetRequestAsync<T>(string uri)
        {
            try
            {
                return await mClientService.GetAsync<T>(uri);
            }
            catch (Exception ex)
            {
                // The failure is recorded against the request URI and then rethrown, so the retry
                // policy still sees the original exception.
                mClientService.RecordHttpExceptionToAppD(new Uri(uri), ex);
                throw;
            }
        }

        /// <summary>
        /// One POST attempt. A failure is recorded against the exact URI the public method built,
        /// including any uId query.
        /// </summary>
        private async Task<T> ProcessPostRequestAsync<T>(string uri, object parameter)
        {
            try
            {
                return await mClientService.PostAsync<T>(uri, parameter);
            }
            catch (Exception ex)
            {
                // Recording happens in every failed attempt that reaches this catch. A call that
                // fails on several attempts therefore leaves several records before the last
                // exception reaches the public method.
                mClientService.RecordHttpExceptionToAppD(new Uri(uri), ex);
                throw;
            }
        }
    }
}
