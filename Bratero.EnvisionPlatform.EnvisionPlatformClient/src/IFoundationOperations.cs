namespace Bratero.EnvisionPlatform.EnvisionPlatformClient
{
    using Microsoft.Rest;
    using Microsoft.Rest.Azure;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.Net.Http;

    /// <summary>
    /// FoundationOperations operations.
    /// </summary>
    public partial interface IFoundationOperations
    {
        /// <summary>
        /// Get generic info.
        /// </summary>
        Task<AzureOperationResponse<string>> GetVersionWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get the current user.
        /// </summary>
        Task<AzureOperationResponse<Bratero.CybeDor.Azure.Core.Library.Model.Core.Community.User>> GetUserObsolete1WithHttpMessagesAsync(int? impersonationUserId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get the current user.
        /// </summary>
        Task<AzureOperationResponse<Bratero.CybeDor.Azure.Core.Library.Model.Core.Community.User>> GetUserObsolete2WithHttpMessagesAsync(int? impersonationUserId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get the current user.
        /// </summary>
        Task<AzureOperationResponse<Bratero.CybeDor.Azure.Core.Library.Model.Core.Community.User>> GetUserWithHttpMessagesAsync(int? impersonationUserId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns user UPN
        /// </summary>
        Task<AzureOperationResponse<string>> WhoAmIWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get azure identity token.
        /// </summary>
        Task<AzureOperationResponse<string>> AzureIdentityWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
