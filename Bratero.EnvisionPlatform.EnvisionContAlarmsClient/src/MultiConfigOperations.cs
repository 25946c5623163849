/*
 * Wraps the MultiConfig endpoints of the EnvisionContAlarmsApi service as typed async calls. Each
 * method only picks the HTTP verb, the route under api/MultiConfig, an optional body and a list of
 * named query values, then returns the task from Client.SendAsync, which builds the URL, signs and
 * sends the request and parses the reply. The GET calls return parsed bodies, while the POST calls
 * return a bare AzureOperationResponse with no Body. The class keeps no state of its own beyond
 * the client it was given, so every call shares that client's HttpClient, credentials and JSON
 * settings.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;
using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Azure;

namespace Bratero.EnvisionPlatform.EnvisionContAlarmsClient
{
    /// <summary>
    /// MultiConfigOperations operations: each one names its route (api/MultiConfig/{operation}) and its query and body,
    /// and hands them to the client's shared request code.
    /// </summary>
    public partial class MultiConfigOperations : IServiceOperations<EnvisionContAlarmsApi>, IMultiConfigOperations
    {
        /// <summary>
        /// Initializes a new instance of the MultiConfigOperations class.
        /// </summary>
        public MultiConfigOperations(EnvisionContAlarmsApi client)
        {
            // Rejecting null here means every operation below can use Client without a check of
            // its own.
            if (client == null)
            {
                throw new System.ArgumentNullException("client");
            }
            Client = client;
        }

        /// <summary>
        /// Gets a reference to the EnvisionContAlarmsApi
        /// </summary>
        public EnvisionContAlarmsApi Client { get; private set; }

        /// <inheritdoc />
        public Task<AzureOperationResponse<Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControllerConfiguration>> GetCachedConfigurationWithHttpMessagesAsync(int userId, int controllerId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Query values go out in the listed order; userId 7 and controllerId 12 give
            // api/MultiConfig/GetCachedConfiguration?userId=7&controllerId=12.
            return Client.SendAsync<Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControllerConfiguration>(HttpMethod.Get, "api/MultiConfig/GetCachedConfiguration", null, customHeaders, cancellationToken, ("userId", userId), ("controllerId", controllerId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<string>> GetControllerConfigurationWithHttpMessagesAsync(int controllerId, int userId, string ipAddress = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // ipAddress is optional, and when it is null the shared request code drops the key, so
            // only controllerId and userId are sent. The reply is read as JSON, so the
            // configuration arrives as a JSON string value.
            return Client.SendAsync<string>(HttpMethod.Get, "api/MultiConfig/GetControllerConfiguration", null, customHeaders, cancellationToken, ("controllerId", controllerId), ("userId", userId), ("ipAddress", ipAddress));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControllerConfiguration>> GetConfigurationByRequestIdWithHttpMessagesAsync(System.Guid requestGuid, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The Guid is written as its JSON text with the surrounding quotes trimmed, so the
            // server sees the plain hyphenated form.
            return Client.SendAsync<Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControllerConfiguration>(HttpMethod.Get, "api/MultiConfig/GetConfigurationByRequestId", null, customHeaders, cancellationToken, ("requestGuid", requestGuid));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Model.Alarms.AlarmManagerRequest>>> GetPendingRequestsWithHttpMessagesAsync(int controllerId, int userId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The reply body must be a JSON array, which is read into a list of requests; an empty
            // body leaves Body null.
            return Client.SendAsync<IList<Bratero.EnvisionPlatform.Library.Model.Alarms.AlarmManagerRequest>>(HttpMethod.Get, "api/MultiConfig/GetPendingRequests", null, customHeaders, cancellationToken, ("controllerId", controllerId), ("userId", userId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse> MarkConfigStorageCompleteWithHttpMessagesAsync(System.Guid requestGuid, Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models.LiteConfigRequestStatusType? requestStatusType = default(Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models.LiteConfigRequestStatusType?), Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models.LiteConfigResponseType? responseType = default(Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models.LiteConfigResponseType?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This is a POST with no body: all three values travel in the query string. Each
            // status value is written by its enum member name, and a null value leaves its key
            // out.
            return Client.SendAsync(HttpMethod.Post, "api/MultiConfig/MarkConfigStorageComplete", null, customHeaders, cancellationToken, ("requestGuid", requestGuid), ("requestStatusType", requestStatusType), ("responseType", responseType));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse> UpdateIpAddressWithHttpMessagesAsync(int controllerId, string ipAddress, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // There is no body here either; controllerId and ipAddress are both sent as query
            // values on the POST.
            return Client.SendAsync(HttpMethod.Post, "api/MultiConfig/UpdateIpAddress", null, customHeaders, cancellationToken, ("controllerId", controllerId), ("ipAddress", ipAddress));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Entity.Alarms.AlarmManagerRequestReportEntity>>> GetReportForSaveWithHttpMessagesAsync(string startDate = default(string), string endDate = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Both dates are passed through as the strings given, without reformatting, and a null
            // date is left out of the query.
            return Client.SendAsync<IList<Bratero.EnvisionPlatform.Library.Entity.Alarms.AlarmManagerRequestReportEntity>>(HttpMethod.Get, "api/MultiConfig/GetReportForSave", null, customHeaders, cancellationToken, ("startDate", startDate), ("endDate", endDate));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse> SendMessageWithHttpMessagesAsync(object msg, string sbConnectionString, string targetQueue, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only msg becomes the JSON body, serialized with the client's serialization settings.
            // The other two arguments are sent as query values.
            return Client.SendAsync(HttpMethod.Post, "api/MultiConfig/SendMessage", msg, customHeaders, cancellationToken, ("sbConnectionString", sbConnectionString), ("targetQueue", targetQueue));
        }
    }
}
