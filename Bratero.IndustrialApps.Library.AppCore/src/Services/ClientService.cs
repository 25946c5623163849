/*
 * Sends JSON GET, POST and PUT requests and turns the response bodies into T with Json.NET. All
 * instances share one static HttpClient. Each constructor builds a new one from CustomHttpFactory
 * with the options' base URL and bearer token, replacing the client every existing instance uses,
 * and UpdateToken changes the header on that shared client. Successful calls are logged as
 * AppDynamics network requests. A 401 is logged and thrown as UnauthorizedAccessException, and any
 * other failure status returns default(T).
 */
using Microsoft.Identity.Client;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using System.Collections.Generic;
using AppDynamics.Agent;

namespace Bratero.IndustrialApps.Library.AppCore.Services
{
    public class ClientService : IClientService
    {

        #region properties

        /// <summary>
        /// Copies of the options; requests use the client's BaseAddress and Authorization header,
        /// not these fields.
        /// </summary>
        string mHost, mAccessToken;

        HttpStatusCode mStatusCode;

        JsonSerializer mSerializer;

        /// <summary>
        /// Default settings used to read every response body; request bodies are written with their
        /// own settings.
        /// </summary>
        JsonSerializerSettings JsonSettings = new JsonSerializerSettings();

        static HttpClient mHttpClient { get; set; }
        #endregion


        #region constructors

        /// <summary>
        /// SetClient must run before UpdateToken, because the token goes onto the header of
        /// whichever client the static field holds at that moment. A null token leaves the new
        /// client without an Authorization header.
        /// </summary>
        public ClientService(IServiceOptions options)
        {
            mHost = options.BaseUrl;
            mAccessToken = options.AccessToken;
            mSerializer = new JsonSerializer();

            SetClient(options.BaseUrl);
            if (options.AccessToken != null)
            {
                UpdateToken(options.AccessToken);
            }
        }

        #endregion


        #region helper methods



        private Task SetClient(string host)
        {

            mHttpClient = new CustomHttpFactory().GetHttpClient();

            if (!string.IsNullOrEmpty(host))
            {
                mHttpClient.BaseAddress = new Uri(host);
            }

            return Task.CompletedTask;
        }

        #endregion


        #region methods

        public async Task<T> GetAsync<T>(string requestUri)
        {

            HttpResponseMessage httpResponse = null;
            // Network failures and the ten-minute timeout surface as exceptions from this call,
            // since nothing here catches them.
            httpResponse = await mHttpClient.GetAsync(requestUri);

            if (httpResponse != null && httpResponse.IsSuccessStatusCode && httpResponse.Content != null)
            {
                // The URI actually requested is reported, so a relative path resolved against
                // BaseAddress is recorded as the absolute URI.
                RecordAppDNetworkRequests(httpResponse.RequestMessage.RequestUri, (int)httpResponse.StatusCode, httpResponse.ReasonPhrase, mHttpClient.DefaultRequestHeaders, httpResponse.Headers);
                var result = await httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                return JsonConvert.DeserializeObject<T>(result, JsonSettings);

            }
            else if (httpResponse.StatusCode == HttpStatusCode.Unauthorized)
            {
                // Reached for 401 only. Other failure codes such as 404 or 500 skip this and
                // return default(T), which is null for reference types and 0 for numbers.
                UnauthorizedAccessException ex = new UnauthorizedAccessException("Exception while getting details - " + requestUri + ". StatusCode: " + httpResponse.StatusCode.ToString());
                RecordHttpExceptionToAppD(httpResponse.RequestMessage.RequestUri, ex);

                throw ex;

            }

            return default(T);
        }

        public async Task<T> PostAsync<T>(string requestUri, object content)
        {
            HttpResponseMessage httpResponse = null;
            // Local handling converts UTC DateTime values to local time before writing them, so
            // the body carries local times with their offset.
            string json = JsonConvert.SerializeObject(content, new JsonSerializerSettings()
            {
                DateTimeZoneHandling = DateTimeZoneHandling.Local
            });
            // The body is sent as UTF-8 text with content type application/json.
            httpResponse = await mHttpClient.PostAsync(requestUri, new StringContent(json, Encoding.UTF8, "application/json"));

            if (httpResponse != null && httpResponse.IsSuccessStatusCode && httpResponse.Content != null)
            {
                RecordAppDNetworkRequests(httpResponse.RequestMessage.RequestUri, (int)httpResponse.StatusCode, httpResponse.ReasonPhrase, mHttpClient.DefaultRequestHeaders, httpResponse.Headers);
                var result = await httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                return JsonConvert.DeserializeObject<T>(result, JsonSettings);
            }
            else if (httpResponse.StatusCode == HttpStatusCode.Unauthorized)
            {
                UnauthorizedAccessException ex = new UnauthorizedAccessException("Exception while posting details - " + requestUri + ". StatusCode: " + httpResponse.StatusCode.ToString());
                RecordHttpExceptionToAppD(httpResponse.RequestMessage.RequestUri, ex);
                throw ex;
            }

            return default(T);
        }

        /// <summary>
        /// Same contract as PostAsync, using HTTP PUT.
        /// </summary>
        public async Task<T> PutAsync<T>(string requestUri, object content)
        {

            HttpResponseMessage httpResponse = null;
            string json = JsonConvert.SerializeObject(content, new JsonSerializerSettings()
            {
                DateTimeZoneHandling = DateTimeZoneHandling.Local
            });
            httpResponse = await mHttpClient.PutAsync(requestUri, new StringContent(json, Encoding.UTF8, "application/json"));

            if (httpResponse != null && httpResponse.IsSuccessStatusCode && httpResponse.Content != null)
            {
                RecordAppDNetworkRequests(httpResponse.RequestMessage.RequestUri, (int)httpResponse.StatusCode, httpResponse.ReasonPhrase, mHttpClient.DefaultRequestHeaders, httpResponse.Headers);
                var result = await httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                return JsonConvert.DeserializeObject<T>(result, JsonSettings);

            }
            else if (httpResponse.StatusCode == HttpStatusCode.Unauthorized)
            {
                UnauthorizedAccessException ex = new UnauthorizedAccessException("Exception while put - " + requestUri + ". StatusCode: " + httpResponse.StatusCode.ToString());
                RecordHttpExceptionToAppD(httpResponse.RequestMessage.RequestUri, ex);

                throw ex;
            }

            return default(T);
        }

        public void UpdateToken(string newToken)
        {
            mAccessToken = newToken;
            // The header is set on the shared static client, so every ClientService instance sends
            // the new token from its next request on.
            mHttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", newToken);
        }

        /// <summary>
        /// Implements MSAL's IMsalHttpClientFactory. Each GetHttpClient call returns a new client
        /// that decompresses gzip and deflate, uses the system proxy, waits up to ten minutes and
        /// asks for JSON.
        /// </summary>
        public class CustomHttpFactory : IMsalHttpClientFactory
        {
            public HttpClient GetHttpClient()
            {
                var httpClient = new HttpClient(new HttpClientHandler
                {
                    AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
                    UseProxy = true
                })
                {
                    // A request running longer than this is cancelled and throws
                    // TaskCanceledException to the caller.
                    Timeout = TimeSpan.FromMinutes(10),
                };
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Accept-Encoding", "gzip, deflate");
                return httpClient;
            }
        }


        /// <summary>
        /// Records a failed request and its exception as an AppDynamics tracker. A null exception
        /// records nothing, and tracker errors are swallowed so logging never breaks the request
        /// path.
        /// </summary>
        public void RecordHttpExceptionToAppD(Uri requestUri, Exception exception = null)
        {
            try
            {
                if (exception != null)
                {
                    IHttpRequestTracker iHttpRequestTracker = HTTPRequestTracker.Create(requestUri);
                    iHttpRequestTracker.Exception = exception;
                    iHttpRequestTracker.ReportDone();
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// OK goes to OnSuccess and 401 to OnUnauthorized. Every other code, including 408 and
        /// other success codes such as 201, goes to OnConnectionProblem, as does a null response.
        /// </summary>
        private void OnResult(HttpResponseMessage response)
        {
            if (response != null)
            {
                switch (response.StatusCode)
                {
                    case HttpStatusCode.OK:
                        OnSuccess(response);
                        break;
                    case HttpStatusCode.Unauthorized:
                        OnUnauthorized(response);
                        break;
                    case HttpStatusCode.RequestTimeout:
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
        /// Reports one completed request with its status code, reason phrase and both header sets.
        /// It is called only on success paths, and any tracker error is swallowed.
        /// </summary>
        private void RecordAppDNetworkRequests(Uri requestUri, int statusCode, string reasonPhrase, IEnumerable<KeyValuePair<string, IEnumerable<string>>> requestHeaders, IEnumerable<KeyValuePair<string, IEnumerable<string>>> responseHeaders)
        {
            try
            {
                IHttpRequestTracker iHttpRequestTracker = HTTPRequestTracker.Create(requestUri);
                iHttpRequestTracker.ResponseCode = statusCode;
                iHttpRequestTracker.StatusLine = reasonPhrase;
                iHttpRequestTracker.RequestHeaderFields = requestHeaders;
                iHttpRequestTracker.ResponseHeaderFields = responseHeaders;
                iHttpRequestTracker.ReportDone();
            }
            catch (Exception)
            {
            }

        }
        #endregion

    }
}
