/*
 * Declares asynchronous calls for controller configurations and their requests. They read a cached
 * or request-specific configuration, list pending requests, set a stored request's status, update
 * a controller's IP address, fetch a save report and send a queue message. Partial declarations
 * merge only within one namespace, so this interface is a different type from the
 * IMultiConfigOperations in EnvisionLiteConfiguratorClient. Every member takes optional custom
 * headers and a cancellation token.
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
    /// MultiConfigOperations operations.
    /// </summary>
    public partial interface IMultiConfigOperations
    {
        /// <summary>
        /// Takes userId before controllerId, and the result is read into a LiteConfigurator
        /// ControllerConfiguration.
        /// </summary>
        Task<AzureOperationResponse<Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControllerConfiguration>> GetCachedConfigurationWithHttpMessagesAsync(int userId, int controllerId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The order here is controllerId then userId, the reverse of GetCachedConfiguration, so
        /// positional callers must not copy one call's argument order into the other. The result is
        /// a string, not a ControllerConfiguration.
        /// </summary>
        Task<AzureOperationResponse<string>> GetControllerConfigurationWithHttpMessagesAsync(int controllerId, int userId, string ipAddress = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The request is identified by a System.Guid here rather than by a string.
        /// </summary>
        Task<AzureOperationResponse<Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControllerConfiguration>> GetConfigurationByRequestIdWithHttpMessagesAsync(System.Guid requestGuid, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The result is a list of AlarmManagerRequest from the Alarms model namespace.
        /// </summary>
        Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Model.Alarms.AlarmManagerRequest>>> GetPendingRequestsWithHttpMessagesAsync(int controllerId, int userId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns a response with no typed body. Both status values are nullable and default to
        /// null.
        /// </summary>
        Task<AzureOperationResponse> MarkConfigStorageCompleteWithHttpMessagesAsync(System.Guid requestGuid, Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models.LiteConfigRequestStatusType? requestStatusType = default(Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models.LiteConfigRequestStatusType?), Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models.LiteConfigResponseType? responseType = default(Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models.LiteConfigResponseType?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<AzureOperationResponse> UpdateIpAddressWithHttpMessagesAsync(int controllerId, string ipAddress, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Both dates are plain strings with null defaults; the signature does not fix their
        /// format.
        /// </summary>
        Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Entity.Alarms.AlarmManagerRequestReportEntity>>> GetReportForSaveWithHttpMessagesAsync(string startDate = default(string), string endDate = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The message is typed as object. The caller names the connection string and the target
        /// queue on each call, and the response has no typed body.
        /// </summary>
        Task<AzureOperationResponse> SendMessageWithHttpMessagesAsync(object msg, string sbConnectionString, string targetQueue, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
