namespace Bratero.EnvisionPlatform.EnvisionLiteConfiguratorClient
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest.Azure;
    using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;

    /// <summary>
    /// MultiConfigOperations operations.
    /// </summary>
    public partial interface IMultiConfigOperations
    {
        /// <summary>
        /// Saves a controller configuration for the request (requestGUID) to the controller at
        /// ipAddress.
        /// </summary>
        Task<AzureOperationResponse<string>> SaveConfigurationWithHttpMessagesAsync(ControllerConfiguration controllerConfiguration, string requestGUID = null, string ipAddress = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Sends the request (requestGUID) to the controller.
        /// </summary>
        Task<AzureOperationResponse<string>> SendRequestToSACWithHttpMessagesAsync(string requestGUID, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
