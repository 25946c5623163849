/*
 * Sends JSON requests through one HttpClient made by the nested factory and reports how they went
 * to AppDynamics. The constructor builds the client and then sets the bearer token on it. After
 * that, GetAsync, PostAsync and PutAsync send a request and, on a success status, record the call
 * and deserialize the body into T. On any other status they report an exception and return
 * default(T). UpdateToken can change the client's Authorization header at any time, and the three
 * request methods then send the new value.
 */
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces.Options;
using AppDynamics.Agent;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Identity.Client;
using System.IO;

namespace Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services
{
    /// <summary>
    /// Sends JSON REST calls with an optional bearer token and reports each call to AppDynamics.
    /// </summary>
    public class ClientService : IClientService
    {
        public ClientService(IServiceOptions options)
        {
            // mAccessToken starts with the configured token and is overwritten by UpdateToken, so
            // it holds the value last written to the header.
            mHost = options.BaseUrl;
            mAccessToken = options.AccessToken;
            mSerializer = new JsonSerializer();
            // SetClient must run before UpdateToken, which writes to the client's headers.
            SetClient(options.BaseUrl);
            // With a null token no Authorization header is set, and requests go out without one
            // until UpdateToken is called.
            if (options.AccessToken != null)
            {
                UpdateToken(options.AccessToken);
            }
        }

        private string mHost;
        private string mAccessToken;
        private System.Net.HttpStatusCode mStatusCode;
        private HttpClient mHttpClient;
        /// <summary>
        /// Used only to deserialize responses; requests are serialized with their own settings,
        /// which force UTC dates.
        /// </summary>
        private JsonSerializerSettings JsonSettings = new JsonSerializerSettings();
        private JsonSerializer mSerializer;

        /// <summary>
        /// Replaces mHttpClient with a fresh client. It runs synchronously and returns an already
        /// completed task, so the constructor's call has finished before UpdateToken touches the
        /// client.
        /// </summary>
        private Task SetClient(string host)
        {
            CustomHttpFactory httpFactory = new CustomHttpFactory();
            mHttpClient = httpFactory.GetHttpClient();
            // Without a host no BaseAddress is set, so callers must then pass absolute URIs; with
            // one, a relative path is resolved against it.
            if (!string.IsNullOrEmpty(host))
            {
                mHttpClient.BaseAddress = new Uri(host);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Builds the HttpClient with gzip/deflate decompression and a JSON Accept header.
        /// </summary>
        public class CustomHttpFactory : IMsalHttpClientFactory
        {
            public HttpClient GetHttpClient()
            {
                // The handler decompresses gzip and deflate bodies, so ReadAsStringAsync gets
                // plain JSON text.
                var handler = new HttpClientHandler
                {
                    AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate,
                    UseProxy = true
                };

                var client = new HttpClient(handler);

                // The Accept list is cleared first so application/json is the only media type
                // advertised.
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // TryAddWithoutValidation stores the text without parsing it and returns false
                // instead of throwing if the header is rejected.
                client.DefaultRequestHeaders.TryAddWithoutValidation("Accept-Encoding", "gzip, deflate");

                return client;
            }
        }

        public async Task<T> GetAsync<T>(string requestUri)
        {
            HttpResponseMessage response = null;

            // Network failures and timeouts are not caught here; the exception from HttpClient
            // reaches the caller instead of a default(T).
            response = await mHttpClient.GetAsync(requestUri);

            // Non-success statuses do not throw; they are reported and the caller gets default(T),
            // null for reference types.
            if (response != null && response.IsSuccessStatusCode && response.Content != null)
            {
                // The URI actually requested is reported, so a relative path resolved against
                // BaseAddress is recorded as the absolute URI.
                RecordAppDNetworkRequests(response.RequestMessage.RequestUri, (int)response.StatusCode, response.ReasonPhrase, mHttpClient.DefaultRequestHeaders, response.Headers);
                // Malformed JSON makes DeserializeObject throw, and nothing here catches it, so
                // the caller sees the exception even though the status was a success.
                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), JsonSettings);
            }
            else
            {
                var ex = new Exception("Exception while getting details - " + requestUri);
                RecordHttpExceptionToAppD(response.RequestMessage.RequestUri, ex);
                return default(T);
            }
        }

        public async Task<T> PostAsync<T>(string requestUri, object content)
        {
            HttpResponseMessage response = null;

            // Dates are serialized as UTC.
            var jsonRequestBody = JsonConvert.SerializeObject(content, new JsonSerializerSettings() { DateTimeZoneHandling = DateTimeZoneHandling.Utc });
            // StringContent with UTF-8 and application/json gives the request a Content-Type of
            // application/json with a utf-8 charset.
            response = await mHttpClient.PostAsync(requestUri, new StringContent(jsonRequestBody, Encoding.UTF8, "application/json"));

            if (response != null && response.IsSuccessStatusCode && response.Content != null)
            {
                RecordAppDNetworkRequests(response.RequestMessage.RequestUri, (int)response.StatusCode, response.ReasonPhrase, mHttpClient.DefaultRequestHeaders, response.Headers);
                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), JsonSettings);
            }
            else
            {
                var ex = new System.Exception("Exception while posting details - " + requestUri);
                RecordHttpExceptionToAppD(response.RequestMessage.RequestUri, ex);
                return default(T);
            }
        }

        public async Task<T> PutAsync<T>(string requestUri, object content)
        {
            HttpResponseMessage response = null;

            var jsonRequestBody = JsonConvert.SerializeObject(content, new JsonSerializerSettings() { DateTimeZoneHandling = DateTimeZoneHandling.Utc });
            // PUT follows the same serialize, send, record and deserialize path as PostAsync, with
            // a different error message.
            response = await mHttpClient.PutAsync(requestUri, new StringContent(jsonRequestBody, Encoding.UTF8, "application/json"));

            if (response != null && response.IsSuccessStatusCode && response.Content != null)
            {
                RecordAppDNetworkRequests(response.RequestMessage.RequestUri, (int)response.StatusCode, response.ReasonPhrase, mHttpClient.DefaultRequestHeaders, response.Headers);
                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), JsonSettings);
            }
            else
            {
                var ex = new System.Exception("Exception while put - " + requestUri);
                RecordHttpExceptionToAppD(response.RequestMessage.RequestUri, ex);
                return default(T);
            }
        }

        /// <summary>
        /// Replaces the Authorization header on the shared client, so it applies to every later
        /// request.
        /// </summary>
        public void UpdateToken(string newToken)
        {
            mAccessToken = newToken;

            // The header lives on the client's DefaultRequestHeaders, so one change covers
            // GetAsync, PostAsync and PutAsync alike.
            mHttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", newToken);
        }

        /// <summary>
        /// A null exception reports nothing, and any tracker failure is swallowed so reporting
        /// never breaks the request.
        /// </summary>
        public void RecordHttpExceptionToAppD(Uri requestUri, System.Exception exception = null)
        {
            try
            {
                if (exception != null)
                {
                    // A new tracker is made for each report; setting Exception before ReportDone
                    // records the call as failed rather than with a response code.
                    IHttpRequestTracker tracker = HttpRequestTracker.Create(requestUri);
                    tracker.Exception = exception;
                    tracker.ReportDone();
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Maps status codes to handlers; RequestTimeout and any code other than OK or Unauthorized
        /// count as a connection problem.
        /// </summary>
        private void OnResult(HttpResponseMessage response)
        {
            if (response != null)
            {
                switch (response.StatusCode)
                {
                    case System.Net.HttpStatusCode.OK:
                        OnSuccess(response);
                        break;
                    case System.Net.HttpStatusCode.Unauthorized:
                        OnUnauthorized(response);
                        break;
                    // RequestTimeout has no handler of its own and falls through to the default
                    // branch.
                    case System.Net.HttpStatusCode.RequestTimeout:
                    default:
                        OnConnectionProblem();
                        break;
                }
            }
            else
            {
                OnConnectionProblem();
            }
        }

        private void OnSuccess(HttpResponseMessage responseMessage)
        {
        }

        private void OnUnauthorized(HttpResponseMessage response)
        {
        }

        private void OnConnectionProblem()
        {
        }

        /// <summary>
        /// Failures while recording the tracker are swallowed.
        /// </summary>
        private void RecordAppDNetworkRequests(Uri requestUri, int statusCode, string reasonPhrase,
            System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>>> requestHeaders,
            System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>>> responseHeaders)
        {
            try
            {
                // The request headers passed in are the client's default headers, so per-request
                // content headers such as Content-Type do not appear in the recorded call.
                IHttpRequestTracker tracker = HttpRequestTracker.Create(requestUri);
                tracker.ResponseCode = statusCode;
                tracker.StatusLine = reasonPhrase;
                tracker.RequestHeaderFields = requestHeaders;
                tracker.ResponseHeaderFields = responseHeaders;
                tracker.ReportDone();
            }
            catch (System.Exception ex)
            {
            }
        }
    }
}
