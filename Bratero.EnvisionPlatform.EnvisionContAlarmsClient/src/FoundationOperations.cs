/*
 * Wraps the Foundation routes of the EnvisionContAlarmsApi service as typed asynchronous calls.
 * Each method fixes an HTTP verb and a route under api/Foundation, sends no request body, and
 * passes its arguments as name/value query pairs. It then returns the task from the client's
 * SendAsync, whose type argument names the type the response is read into. The class keeps no
 * state beyond the client reference set in the constructor, so every call uses that one client's
 * configuration and the calls can be made in any order.
 */
namespace Bratero.EnvisionPlatform.EnvisionContAlarmsClient
{
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Microsoft.Rest.Azure;
    using Library.Model.Foundation;
    using Bratero.CybeDor.Azure.Core.Library.Model.Core.Community;
    using System.Collections.Generic;
    using System.Net.Http;

    /// <summary>
    /// FoundationOperations operations: each one names its route (api/Foundation/{operation}) and its query and body,
    /// and hands them to the client's shared request code.
    /// </summary>
    public partial class FoundationOperations : IServiceOperations<EnvisionContAlarmsApi>, IFoundationOperations
    {
        /// <summary>
        /// Initializes a new instance of the FoundationOperations class.
        /// </summary>
        public FoundationOperations(EnvisionContAlarmsApi client)
        {
            // A missing client fails here, at construction, so no operation below has to check
            // Client before calling SendAsync.
            if (client == null)
            {
                throw new System.ArgumentNullException("client");
            }
            // The setter is private, so outside code cannot replace the client that all operations
            // send through after construction.
            Client = client;
        }

        /// <summary>
        /// Gets a reference to the EnvisionContAlarmsApi
        /// </summary>
        public EnvisionContAlarmsApi Client { get; private set; }

        /// <inheritdoc />
        public Task<AzureOperationResponse<string>> GetVersionWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // GET with no body and no query pairs; the response is read as a string.
            return Client.SendAsync<string>(HttpMethod.Get, "api/Foundation/GetVersion", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<User>> GetUserWithHttpMessagesAsync(int? impersonationUserId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The impersonationUserId pair is passed even when it is null, its default. The
            // response is read into a User.
            return Client.SendAsync<User>(HttpMethod.Get, "api/Foundation/GetUser", null, customHeaders, cancellationToken, ("impersonationUserId", impersonationUserId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<string>> WhoAmIWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // POST with no body and no query pairs; the string result is whatever the service
            // writes for the current caller.
            return Client.SendAsync<string>(HttpMethod.Post, "api/Foundation/WhoAmI", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<string>> AzureIdentityWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Same shape as WhoAmI: POST, no body, no query, string result.
            return Client.SendAsync<string>(HttpMethod.Post, "api/Foundation/AzureIdentity", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<UserEnabledFeatures>>> GetUserFeaturesWithHttpMessagesAsync(int? impersonationUserId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The type argument makes SendAsync read the response as a list of
            // UserEnabledFeatures. It takes the same optional impersonationUserId query pair as
            // GetUser.
            return Client.SendAsync<IList<UserEnabledFeatures>>(HttpMethod.Get, "api/Foundation/GetUserFeatures", null, customHeaders, cancellationToken, ("impersonationUserId", impersonationUserId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<string>> UpdateUserFeatureWithHttpMessagesAsync(int userId, int featureId, bool shouldEnable, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // All three arguments travel as query pairs and the body is null. For example, userId
            // 5, featureId 12 and shouldEnable true give three pairs with those values.
            return Client.SendAsync<string>(HttpMethod.Post, "api/Foundation/UpdateUserFeature", null, customHeaders, cancellationToken, ("userId", userId), ("featureId", featureId), ("shouldEnable", shouldEnable));
        }
    }
}
