/*
 * Holds the single request routine that the generated operation classes call, plus factories for
 * the JSON settings their clients use. SendAsync<T> flattens named query values into an escaped
 * query string and joins the route onto the client's base URI. It then copies custom headers,
 * attaches a JSON body, lets the credentials sign the request, sends it through the client's
 * HttpClient and parses the reply into T. The non-generic SendAsync reuses that path and drops the
 * parsed body. All state comes from the IRestClient passed in, so the routine itself keeps nothing
 * between calls.
 */
namespace Bratero.EnvisionPlatform.EnvisionContAlarmsClient
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Microsoft.Rest.Azure;
    using Microsoft.Rest.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// The members of a client that the shared request code needs.
    /// </summary>
    internal interface IRestClient
    {
        Uri BaseUri { get; }
        HttpClient HttpClient { get; }
        ServiceClientCredentials Credentials { get; }
        JsonSerializerSettings SerializationSettings { get; }
        JsonSerializerSettings DeserializationSettings { get; }
    }

    /// <summary>
    /// The request code that every operation of the EnvisionContAlarmsApi,
    /// EnvisionLiteConfiguratorApi and (011, compiled in there) EnvisionPlatformApi clients goes through. Route convention: BaseUri +
    /// "api/{Group}/{Operation}"; query values are written as their JSON text (strings as they
    /// are, enums by name, lists as repeated keys, nulls left out); the body is JSON; the credentials sign the
    /// request; a status outside 2xx throws HttpOperationException carrying the response body.
    /// </summary>
    internal static class RestRequest
    {
        /// <summary>
        /// The Microsoft.Rest default settings for request bodies and query values.
        /// </summary>
        internal static JsonSerializerSettings NewSerializationSettings()
        {
            // Each call returns a fresh settings object, so clients never share a mutable
            // instance. NullValueHandling.Ignore leaves null properties out of request bodies, and
            // the TimeSpan converter writes durations in ISO 8601 form.
            return new JsonSerializerSettings
            {
                Formatting = Formatting.Indented,
                DateFormatHandling = DateFormatHandling.IsoDateFormat,
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                NullValueHandling = NullValueHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                ContractResolver = new ReadOnlyJsonContractResolver(),
                Converters = new List<JsonConverter> { new Iso8601TimeSpanConverter() }
            };
        }

        /// <summary>
        /// The Microsoft.Rest.Azure default settings for response bodies.
        /// </summary>
        internal static JsonSerializerSettings NewDeserializationSettings()
        {
            // Unlike the request settings, this adds CloudErrorJsonConverter so that CloudError
            // payloads can be read, and it does not set indentation.
            return new JsonSerializerSettings
            {
                DateFormatHandling = DateFormatHandling.IsoDateFormat,
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                NullValueHandling = NullValueHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                ContractResolver = new ReadOnlyJsonContractResolver(),
                Converters = new List<JsonConverter> { new Iso8601TimeSpanConverter(), new CloudErrorJsonConverter() }
            };
        }

        internal static async Task<AzureOperationResponse> SendAsync(this IRestClient client, HttpMethod method, string path, object body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken, params (string Name, object Value)[] query)
        {
            // The request is run through the generic path with T as object, so sending, status
            // checks and disposal on error behave the same for both overloads.
            var result = await client.SendAsync<object>(method, path, body, customHeaders, cancellationToken, query).ConfigureAwait(false);
            // Only the request, response and request id are carried over. The object parsed from
            // the reply is discarded, although a body that is not valid JSON still raises the
            // SerializationException from the generic path.
            return new AzureOperationResponse { Request = result.Request, Response = result.Response, RequestId = result.RequestId };
        }

        internal static async Task<AzureOperationResponse<T>> SendAsync<T>(this IRestClient client, HttpMethod method, string path, object body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken, params (string Name, object Value)[] query)
        {
            var baseUrl = client.BaseUri.AbsoluteUri;
            var queryParameters = new List<string>();
            foreach (var (name, value) in query)
            {
                // A string is itself enumerable, so it is tested first to keep it whole. Any other
                // IEnumerable is split into one query entry per element, and a scalar or a null
                // becomes a one-item array.
                var values = value is string || !(value is IEnumerable list) ? new[] { value } : list.Cast<object>();
                // Null items are skipped, so a null nullable argument or null list entry adds
                // nothing to the URL.
                foreach (var item in values.Where(v => v != null))
                {
                    // Strings pass through as they are. Enums are written by member name, and any
                    // other value is written as JSON: 42 becomes 42. For a Guid or a DateTime, the
                    // JSON string quotes are trimmed away.
                    var text = item as string ?? (item is Enum
                        ? JsonConvert.SerializeObject(item, new Newtonsoft.Json.Converters.StringEnumConverter())
                        : SafeJsonConvert.SerializeObject(item, client.SerializationSettings)).Trim('"');
                    // Only the value is escaped, for example a space becomes %20. The name is
                    // inserted as given.
                    queryParameters.Add(string.Format("{0}={1}", name, Uri.EscapeDataString(text)));
                }
            }
            // A trailing slash is added when the base lacks one. Without it, a base path ending in
            // /app would lose app when the relative route is resolved; with it, api/OIP/GetAssets
            // lands under /app/api/OIP/GetAssets.
            var url = new Uri(new Uri(baseUrl + (baseUrl.EndsWith("/") ? "" : "/")), path).ToString();
            if (queryParameters.Count > 0)
            {
                url += "?" + string.Join("&", queryParameters);
            }

            var httpRequest = new HttpRequestMessage(method, url);
            HttpResponseMessage httpResponse = null;
            if (customHeaders != null)
            {
                foreach (var header in customHeaders)
                {
                    // Removing any existing header first makes the caller's value replace it
                    // rather than add a second value.
                    if (httpRequest.Headers.Contains(header.Key))
                    {
                        httpRequest.Headers.Remove(header.Key);
                    }
                    httpRequest.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }

            string requestContent = null;
            if (body != null)
            {
                // The body is serialized with the client's request settings. A byte[] body
                // therefore goes out as a base64 JSON string, not as raw bytes.
                requestContent = SafeJsonConvert.SerializeObject(body, client.SerializationSettings);
                httpRequest.Content = new StringContent(requestContent, System.Text.Encoding.UTF8);
                httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            // Signing runs after the headers and body are set, so the credentials act on the
            // request in its final form. With null credentials, the request is sent unsigned.
            if (client.Credentials != null)
            {
                cancellationToken.ThrowIfCancellationRequested();
                await client.Credentials.ProcessHttpRequestAsync(httpRequest, cancellationToken).ConfigureAwait(false);
            }

            cancellationToken.ThrowIfCancellationRequested();
            httpResponse = await client.HttpClient.SendAsync(httpRequest, cancellationToken).ConfigureAwait(false);
            // A cancellation that arrives while the response is in flight stops the call before
            // the body is read.
            cancellationToken.ThrowIfCancellationRequested();
            // The body is read before the status check so that an error can carry the server's
            // reply text.
            string responseContent = httpResponse.Content == null ? null : await httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (!httpResponse.IsSuccessStatusCode)
            {
                // The thrown exception wraps both messages along with their text, and the live
                // request and response are disposed before the throw.
                var ex = new HttpOperationException(string.Format("Operation returned an invalid status code '{0}'", httpResponse.StatusCode));
                ex.Request = new HttpRequestMessageWrapper(httpRequest, requestContent);
                ex.Response = new HttpResponseMessageWrapper(httpResponse, responseContent);
                httpRequest.Dispose();
                httpResponse.Dispose();
                throw ex;
            }

            var result = new AzureOperationResponse<T> { Request = httpRequest, Response = httpResponse };
            if (httpResponse.Headers.Contains("x-ms-request-id"))
            {
                // When the header repeats, only its first value is kept.
                result.RequestId = httpResponse.Headers.GetValues("x-ms-request-id").FirstOrDefault();
            }
            // An empty or missing body leaves Body at default(T), which is null for the reference
            // and list types used by the operations.
            if (!string.IsNullOrEmpty(responseContent))
            {
                try
                {
                    result.Body = SafeJsonConvert.DeserializeObject<T>(responseContent, client.DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    httpRequest.Dispose();
                    httpResponse.Dispose();
                    // A reply that is not valid JSON for T disposes both messages and raises
                    // SerializationException carrying the raw text.
                    throw new SerializationException("Unable to deserialize the response.", responseContent, ex);
                }
            }
            return result;
        }
    }
}
