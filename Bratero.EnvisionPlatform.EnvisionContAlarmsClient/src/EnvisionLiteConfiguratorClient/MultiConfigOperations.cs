namespace Bratero.EnvisionPlatform.EnvisionLiteConfiguratorClient
{
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Microsoft.Rest.Azure;
    using Bratero.EnvisionPlatform.EnvisionContAlarmsClient;
    using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;

    /// <summary>
    /// MultiConfigOperations operations: each one names its route (api/MultiConfig/{operation}) and its query and body,
    /// and hands them to the client's shared request code.
    /// </summary>
    public partial class MultiConfigOperations : IServiceOperations<EnvisionLiteConfiguratorApi>, IMultiConfigOperations
    {
        /// <summary>
        /// Initializes a new instance of the MultiConfigOperations class.
        /// </summary>
        public MultiConfigOperations(EnvisionLiteConfiguratorApi client)
        {
            if (client == null)
            {
                throw new System.ArgumentNullException("client");
            }
            Client = client;
        }

        /// <summary>
        /// Gets a reference to the EnvisionLiteConfiguratorApi
        /// </summary>
        public EnvisionLiteConfiguratorApi Client { get; private set; }

        /// <inheritdoc />
        public Task<AzureOperationResponse<string>> SaveConfigurationWithHttpMessagesAsync(ControllerConfiguration controllerConfiguration, string requestGUID = null, string ipAddress = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<string>(HttpMethod.Post, "api/MultiConfig/SaveConfiguration", controllerConfiguration, customHeaders, cancellationToken, ("requestGUID", requestGUID), ("ipAddress", ipAddress));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<string>> SendRequestToSACWithHttpMessagesAsync(string requestGUID, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<string>(HttpMethod.Post, "api/MultiConfig/SendRequestToSAC", null, customHeaders, cancellationToken, ("requestGUID", requestGUID));
        }
    }
}
