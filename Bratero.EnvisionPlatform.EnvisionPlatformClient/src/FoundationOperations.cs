/*
 * Wraps the Foundation endpoints of EnvisionPlatformApi, which report the service version and the
 * calling user or identity. Each method picks GET or POST and the route under api/Foundation, then
 * returns Client.SendAsync's task. None of them sends a body, and only the user lookups take a
 * query value. The class holds only the client it was given.
 */
namespace Bratero.EnvisionPlatform.EnvisionPlatformClient
{
    using Microsoft.Rest;
    using Microsoft.Rest.Azure;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.Net.Http;

    /// <summary>
    /// FoundationOperations operations: each one names its route (api/Foundation/{operation}) and its query and body,
    /// and hands them to the client's shared request code.
    /// </summary>
    public partial class FoundationOperations : IServiceOperations<EnvisionPlatformApi>, IFoundationOperations
    {
        /// <summary>
        /// Initializes a new instance of the FoundationOperations class.
        /// </summary>
        public FoundationOperations(EnvisionPlatformApi client)
        {
            // Rejecting a null client here keeps every later call on a valid client.
            if (client == null)
            {
                throw new System.ArgumentNullException("client");
            }
            Client = client;
        }

        /// <summary>
        /// Gets a reference to the EnvisionPlatformApi
        /// </summary>
        public EnvisionPlatformApi Client { get; private set; }

        /// <inheritdoc />
        public Task<AzureOperationResponse<string>> GetVersionWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // There is no query and no body. The reply is read as JSON, so the version arrives as
            // a JSON string value.
            return Client.SendAsync<string>(HttpMethod.Get, "api/Foundation/GetVersion", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<Bratero.CybeDor.Azure.Core.Library.Model.Core.Community.User>> GetUserObsolete1WithHttpMessagesAsync(int? impersonationUserId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // When impersonationUserId is null, no query is sent at all. A value of 5 gives
            // ?impersonationUserId=5.
            return Client.SendAsync<Bratero.CybeDor.Azure.Core.Library.Model.Core.Community.User>(HttpMethod.Get, "api/Foundation/GetUserObsolete1", null, customHeaders, cancellationToken, ("impersonationUserId", impersonationUserId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<Bratero.CybeDor.Azure.Core.Library.Model.Core.Community.User>> GetUserObsolete2WithHttpMessagesAsync(int? impersonationUserId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This takes the same argument and returns the same reply type as GetUserObsolete1, on
            // its own route.
            return Client.SendAsync<Bratero.CybeDor.Azure.Core.Library.Model.Core.Community.User>(HttpMethod.Get, "api/Foundation/GetUserObsolete2", null, customHeaders, cancellationToken, ("impersonationUserId", impersonationUserId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<Bratero.CybeDor.Azure.Core.Library.Model.Core.Community.User>> GetUserWithHttpMessagesAsync(int? impersonationUserId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This sends the same request shape as the two lookups above, differing only in the
            // route.
            return Client.SendAsync<Bratero.CybeDor.Azure.Core.Library.Model.Core.Community.User>(HttpMethod.Get, "api/Foundation/GetUser", null, customHeaders, cancellationToken, ("impersonationUserId", impersonationUserId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<string>> WhoAmIWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This is a POST with no body, so the request has no content or Content-Type header.
            // The string reply is parsed as JSON.
            return Client.SendAsync<string>(HttpMethod.Post, "api/Foundation/WhoAmI", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<string>> AzureIdentityWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This is the same bodiless POST shape as WhoAmI, on its own route.
            return Client.SendAsync<string>(HttpMethod.Post, "api/Foundation/AzureIdentity", null, customHeaders, cancellationToken);
        }
    }
}
