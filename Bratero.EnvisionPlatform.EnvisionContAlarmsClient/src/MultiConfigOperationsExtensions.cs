using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;

namespace Bratero.EnvisionPlatform.EnvisionContAlarmsClient
{
    /// <summary>
    /// Sync and async convenience wrappers over IMultiConfigOperations. Each async method forwards
    /// null custom headers, returns only the response body and disposes the HTTP response. Each
    /// sync method blocks the calling thread until its async counterpart finishes, and none of them
    /// can be cancelled.
    /// </summary>
    public static class MultiConfigOperationsExtensions
    {
        /// <exception cref="Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public static Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControllerConfiguration GetCachedConfiguration(this IMultiConfigOperations operations, int userId, int controllerId)
        {
            // Runs the async call on the default thread pool scheduler and blocks on it. Starting
            // it there, not on the caller's synchronization context, keeps the continuations after
            // ConfigureAwait(false) from needing the blocked thread, which would deadlock under a
            // single-threaded context. GetAwaiter().GetResult() rethrows the original exception
            // instead of wrapping it in an AggregateException.
            return Task.Factory.StartNew(s => ((IMultiConfigOperations)s).GetCachedConfigurationAsync(userId, controllerId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <exception cref="Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public static async System.Threading.Tasks.Task<Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControllerConfiguration> GetCachedConfigurationAsync(this IMultiConfigOperations operations, int userId, int controllerId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The response wrapper is disposed when the block exits, which releases the underlying
            // HTTP request and response. The deserialized body is returned before disposal, so it
            // stays usable afterwards.
            using (var _result = await operations.GetCachedConfigurationWithHttpMessagesAsync(userId, controllerId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <exception cref="Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public static string GetControllerConfiguration(this IMultiConfigOperations operations, int controllerId, int userId, string ipAddress = default(string))
        {
            // Uses the same blocking pattern as GetCachedConfiguration. Note that the argument
            // order is controllerId and then userId, which is the reverse of
            // GetCachedConfiguration. Swapping them still compiles because both are int.
            return Task.Factory.StartNew(s => ((IMultiConfigOperations)s).GetControllerConfigurationAsync(controllerId, userId, ipAddress), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <exception cref="Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public static async System.Threading.Tasks.Task<string> GetControllerConfigurationAsync(this IMultiConfigOperations operations, int controllerId, int userId, string ipAddress = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null ipAddress is forwarded to the operation as is. How it is sent or left out of
            // the request is decided by the operations implementation.
            using (var _result = await operations.GetControllerConfigurationWithHttpMessagesAsync(controllerId, userId, ipAddress, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <exception cref="Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public static Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControllerConfiguration GetConfigurationByRequestId(this IMultiConfigOperations operations, System.Guid requestGuid)
        {
            // Uses the same blocking pattern as GetCachedConfiguration. A Guid argument can never
            // be null, though Guid.Empty is still passed through.
            return Task.Factory.StartNew(s => ((IMultiConfigOperations)s).GetConfigurationByRequestIdAsync(requestGuid), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <exception cref="Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public static async System.Threading.Tasks.Task<Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControllerConfiguration> GetConfigurationByRequestIdAsync(this IMultiConfigOperations operations, System.Guid requestGuid, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.GetConfigurationByRequestIdWithHttpMessagesAsync(requestGuid, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <exception cref="Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public static IList<Bratero.EnvisionPlatform.Library.Model.Alarms.AlarmManagerRequest> GetPendingRequests(this IMultiConfigOperations operations, int controllerId, int userId)
        {
            // The pending requests list is returned as the deserialized body.
            return Task.Factory.StartNew(s => ((IMultiConfigOperations)s).GetPendingRequestsAsync(controllerId, userId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <exception cref="Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public static async System.Threading.Tasks.Task<IList<Bratero.EnvisionPlatform.Library.Model.Alarms.AlarmManagerRequest>> GetPendingRequestsAsync(this IMultiConfigOperations operations, int controllerId, int userId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The returned list is the deserialized body. It may be null if the response carried
            // no content.
            using (var _result = await operations.GetPendingRequestsWithHttpMessagesAsync(controllerId, userId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <exception cref="Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public static void MarkConfigStorageComplete(this IMultiConfigOperations operations, System.Guid requestGuid, Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models.LiteConfigRequestStatusType? requestStatusType = default(Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models.LiteConfigRequestStatusType?), Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models.LiteConfigResponseType? responseType = default(Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models.LiteConfigResponseType?))
        {
            // The sync wrappers pass no cancellation token, so a hung request blocks the caller
            // until the HTTP client's own timeout fires. Use the async overload when cancellation
            // is needed.
            Task.Factory.StartNew(s => ((IMultiConfigOperations)s).MarkConfigStorageCompleteAsync(requestGuid, requestStatusType, responseType), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <exception cref="Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public static async System.Threading.Tasks.Task MarkConfigStorageCompleteAsync(this IMultiConfigOperations operations, System.Guid requestGuid, Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models.LiteConfigRequestStatusType? requestStatusType = default(Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models.LiteConfigRequestStatusType?), Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models.LiteConfigResponseType? responseType = default(Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models.LiteConfigResponseType?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // There is no body to return, but awaiting still surfaces HttpOperationException on a
            // failing status. The response object is not wrapped in a using block here.
            await operations.MarkConfigStorageCompleteWithHttpMessagesAsync(requestGuid, requestStatusType, responseType, null, cancellationToken).ConfigureAwait(false);
        }

        /// <exception cref="Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public static void UpdateIpAddress(this IMultiConfigOperations operations, int controllerId, string ipAddress)
        {
            // Uses the same blocking pattern as GetCachedConfiguration. ipAddress is not validated
            // before it is sent.
            Task.Factory.StartNew(s => ((IMultiConfigOperations)s).UpdateIpAddressAsync(controllerId, ipAddress), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <exception cref="Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public static async System.Threading.Tasks.Task UpdateIpAddressAsync(this IMultiConfigOperations operations, int controllerId, string ipAddress, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Awaiting here surfaces HttpOperationException on a failing status code.
            await operations.UpdateIpAddressWithHttpMessagesAsync(controllerId, ipAddress, null, cancellationToken).ConfigureAwait(false);
        }

        /// <exception cref="Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public static IList<Bratero.EnvisionPlatform.Library.Entity.Alarms.AlarmManagerRequestReportEntity> GetReportForSave(this IMultiConfigOperations operations, string startDate = default(string), string endDate = default(string))
        {
            // startDate and endDate are plain strings and are not validated or parsed here. Their
            // format is passed through unchanged to the operation.
            return Task.Factory.StartNew(s => ((IMultiConfigOperations)s).GetReportForSaveAsync(startDate, endDate), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <exception cref="Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public static async System.Threading.Tasks.Task<IList<Bratero.EnvisionPlatform.Library.Entity.Alarms.AlarmManagerRequestReportEntity>> GetReportForSaveAsync(this IMultiConfigOperations operations, string startDate = default(string), string endDate = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Both dates default to null and are forwarded as they are. How the service treats a
            // missing bound is not decided in this method.
            using (var _result = await operations.GetReportForSaveWithHttpMessagesAsync(startDate, endDate, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <exception cref="Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public static void SendMessage(this IMultiConfigOperations operations, object msg, string sbConnectionString, string targetQueue)
        {
            // The connection string and queue name go to the operations call as ordinary
            // arguments, along with the message object.
            Task.Factory.StartNew(s => ((IMultiConfigOperations)s).SendMessageAsync(msg, sbConnectionString, targetQueue), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <exception cref="Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        public static async System.Threading.Tasks.Task SendMessageAsync(this IMultiConfigOperations operations, object msg, string sbConnectionString, string targetQueue, CancellationToken cancellationToken = default(CancellationToken))
        {
            // msg is typed as object, and its serialization is left to the operation
            // implementation.
            await operations.SendMessageWithHttpMessagesAsync(msg, sbConnectionString, targetQueue, null, cancellationToken).ConfigureAwait(false);
        }
    }
}
