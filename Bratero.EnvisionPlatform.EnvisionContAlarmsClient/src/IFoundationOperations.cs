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
    /// FoundationOperations operations.
    /// </summary>
    public partial interface IFoundationOperations
    {
        /// <summary>
        /// Gets the version number.
        /// </summary>
        Task<AzureOperationResponse<string>> GetVersionWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the current logged in user
        /// </summary>
        Task<AzureOperationResponse<User>> GetUserWithHttpMessagesAsync(int? impersonationUserId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns debug information about the current user.
        /// </summary>
        Task<AzureOperationResponse<string>> WhoAmIWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns debug information about the Azure platform identity.
        /// </summary>
        Task<AzureOperationResponse<string>> AzureIdentityWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the current user's features
        /// </summary>
        Task<AzureOperationResponse<IList<UserEnabledFeatures>>> GetUserFeaturesWithHttpMessagesAsync(int? impersonationUserId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Updates a user feature.
        /// </summary>
        Task<AzureOperationResponse<string>> UpdateUserFeatureWithHttpMessagesAsync(int userId, int featureId, bool shouldEnable, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
