/*
 * Exposes the TCO web-service operations of the platform client. Each method passes its request to
 * the owning EnvisionPlatformApi's SendAsync: an HTTP verb, a route under api/Tco, a body (null
 * when there is none), the caller's custom headers and cancellation token, and then name/value
 * pairs. The only state is the client given to the constructor, which every operation uses. Each
 * method returns SendAsync's task directly without awaiting it, so the type argument chosen there
 * is the result type the caller gets. All the Get operations use GET with no body;
 * SaveRecentlyViewed and SaveProjectVersion POST a model object; CrmGetCmvsByAccountGuid POSTs
 * with no body.
 */
namespace Bratero.EnvisionPlatform.EnvisionPlatformClient
{
    using Microsoft.Rest;
    using Microsoft.Rest.Azure;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Net.Http;

    /// <summary>
    /// TcoOperations operations: each one names its route (api/Tco/{operation}) and its query and body,
    /// and hands them to the client's shared request code.
    /// </summary>
    public partial class TcoOperations : IServiceOperations<EnvisionPlatformApi>, ITcoOperations
    {
        /// <summary>
        /// Initializes a new instance of the TcoOperations class.
        /// </summary>
        public TcoOperations(EnvisionPlatformApi client)
        {
            // The null check runs before the assignment, so no instance exists without a client,
            // and the operations below use Client without checking it.
            if (client == null)
            {
                // The exception names the parameter by the literal string "client", which must
                // match the constructor's parameter name.
                throw new System.ArgumentNullException("client");
            }
            // Client has a private setter, so code outside this class cannot replace it, and every
            // operation shares this one instance.
            Client = client;
        }

        /// <summary>
        /// Gets a reference to the EnvisionPlatformApi
        /// </summary>
        public EnvisionPlatformApi Client { get; private set; }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Model.Hierarchy.DisplayFacility>>> GetFacilityWithHttpMessagesAsync(int facilityId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // facilityId is a non-nullable int, so a value is always passed. The result is still
            // read as a list of DisplayFacility, although only one id is given.
            return Client.SendAsync<IList<Bratero.EnvisionPlatform.Library.Model.Hierarchy.DisplayFacility>>(HttpMethod.Get, "api/Tco/GetFacility", null, customHeaders, cancellationToken, ("facilityId", facilityId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Model.Hierarchy.DisplayFacility>>> GetFacilitiesWithHttpMessagesAsync(int? impersonationUserId = default(int?), System.DateTime? lastSyncDate = default(System.DateTime?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // impersonationUserId and lastSyncDate are optional and null by default. Both are
            // passed as pairs either way, so SendAsync decides what a null value does.
            return Client.SendAsync<IList<Bratero.EnvisionPlatform.Library.Model.Hierarchy.DisplayFacility>>(HttpMethod.Get, "api/Tco/GetFacilities", null, customHeaders, cancellationToken, ("impersonationUserId", impersonationUserId), ("lastSyncDate", lastSyncDate));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<Bratero.CybeDor.Azure.Core.Library.Model.Contextualization.ContextPoint>>> GetAssetsWithHttpMessagesAsync(int? impersonationUserId = default(int?), System.DateTime? lastSyncDate = default(System.DateTime?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This uses the same optional pairs as GetFacilities, but the result is a list of
            // ContextPoint from the core library.
            return Client.SendAsync<IList<Bratero.CybeDor.Azure.Core.Library.Model.Contextualization.ContextPoint>>(HttpMethod.Get, "api/Tco/GetAssets", null, customHeaders, cancellationToken, ("impersonationUserId", impersonationUserId), ("lastSyncDate", lastSyncDate));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<Bratero.CybeDor.Azure.Core.Library.Model.Contextualization.ContextPoint>>> GetAssetsByFacilityIdsWithHttpMessagesAsync(IList<long?> facilityIds, int? impersonationUserId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The whole facilityIds list is passed as one pair value, and SendAsync decides how a
            // list is written into the request. Its elements are long?, while GetFacility takes an
            // int.
            return Client.SendAsync<IList<Bratero.CybeDor.Azure.Core.Library.Model.Contextualization.ContextPoint>>(HttpMethod.Get, "api/Tco/GetAssetsByFacilityIds", null, customHeaders, cancellationToken, ("facilityIds", facilityIds), ("impersonationUserId", impersonationUserId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<Bratero.CybeDor.Azure.Core.Library.Model.Contextualization.ContextPoint>> GetOnlyAccountLocationWithHttpMessagesAsync(long? accountId = default(long?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This returns a single ContextPoint rather than a list. accountId is a nullable long
            // that defaults to null.
            return Client.SendAsync<Bratero.CybeDor.Azure.Core.Library.Model.Contextualization.ContextPoint>(HttpMethod.Get, "api/Tco/GetOnlyAccountLocation", null, customHeaders, cancellationToken, ("accountId", accountId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Model.Tco.ProjectVersion>>> GetLatestProjectsWithHttpMessagesAsync(int? impersonationUserId = default(int?), System.DateTime? lastSyncDate = default(System.DateTime?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This takes the same two optional pairs as the other list reads and returns a list of
            // ProjectVersion.
            return Client.SendAsync<IList<Bratero.EnvisionPlatform.Library.Model.Tco.ProjectVersion>>(HttpMethod.Get, "api/Tco/GetLatestProjects", null, customHeaders, cancellationToken, ("impersonationUserId", impersonationUserId), ("lastSyncDate", lastSyncDate));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<Bratero.EnvisionPlatform.Library.Model.Tco.ProjectVersion>> GetProjectByIdWithHttpMessagesAsync(System.Guid documentId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // documentId is a non-nullable Guid, so a value is always sent. The result is one
            // ProjectVersion, the same type that SaveProjectVersion posts.
            return Client.SendAsync<Bratero.EnvisionPlatform.Library.Model.Tco.ProjectVersion>(HttpMethod.Get, "api/Tco/GetProjectById", null, customHeaders, cancellationToken, ("documentId", documentId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Model.Tco.RecentlyViewed>>> GetRecentlyViewedWithHttpMessagesAsync(int? impersonationUserId = default(int?), System.DateTime? lastSyncDate = default(System.DateTime?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This reads a list of RecentlyViewed, the type whose items SaveRecentlyViewed posts.
            return Client.SendAsync<IList<Bratero.EnvisionPlatform.Library.Model.Tco.RecentlyViewed>>(HttpMethod.Get, "api/Tco/GetRecentlyViewed", null, customHeaders, cancellationToken, ("impersonationUserId", impersonationUserId), ("lastSyncDate", lastSyncDate));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse> SaveRecentlyViewedWithHttpMessagesAsync(Bratero.EnvisionPlatform.Library.Model.Tco.RecentlyViewed recentlyViewed, int? impersonationUserId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This calls the non-generic SendAsync, so the response has no typed body.
            // recentlyViewed is the request body and impersonationUserId is the only pair.
            return Client.SendAsync(HttpMethod.Post, "api/Tco/SaveRecentlyViewed", recentlyViewed, customHeaders, cancellationToken, ("impersonationUserId", impersonationUserId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<SaveProjectVersionOKResponse>> SaveProjectVersionWithHttpMessagesAsync(Bratero.EnvisionPlatform.Library.Model.Tco.ProjectVersion projectVersion, int? impersonationUserId = default(int?), bool? pushToCmv = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // projectVersion is the body, and impersonationUserId and pushToCmv are pairs. The
            // response type stores every field the service returns as extension data.
            return Client.SendAsync<SaveProjectVersionOKResponse>(HttpMethod.Post, "api/Tco/SaveProjectVersion", projectVersion, customHeaders, cancellationToken, ("impersonationUserId", impersonationUserId), ("pushToCmv", pushToCmv));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Model.DimensionalUnit.Currency>>> GetAllCurrenciesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // No pairs follow the token; the call passes only the verb, the route, a null body,
            // the headers and the token.
            return Client.SendAsync<IList<Bratero.EnvisionPlatform.Library.Model.DimensionalUnit.Currency>>(HttpMethod.Get, "api/Tco/GetAllCurrencies", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Model.Hierarchy.DisplayFacility>>> GetSearchTextWithHttpMessagesAsync(string searchTerm, int? impersonationUserId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // searchTerm is passed as given, with no null or empty check in this method.
            return Client.SendAsync<IList<Bratero.EnvisionPlatform.Library.Model.Hierarchy.DisplayFacility>>(HttpMethod.Get, "api/Tco/GetSearchText", null, customHeaders, cancellationToken, ("searchTerm", searchTerm), ("impersonationUserId", impersonationUserId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<object>> GetProjectAnalyticsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Typing the result as object binds the response to no model type, so callers get
            // whatever shape deserialization produces.
            return Client.SendAsync<object>(HttpMethod.Get, "api/Tco/GetProjectAnalytics", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<object>> GetUsersAnalyticsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Like GetProjectAnalytics, this has an object result and no pairs.
            return Client.SendAsync<object>(HttpMethod.Get, "api/Tco/GetUsersAnalytics", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Model.Analytics.CrmAccountAnalytics>>> GetCrmAccountsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This returns a list of CrmAccountAnalytics and sends no pairs.
            return Client.SendAsync<IList<Bratero.EnvisionPlatform.Library.Model.Analytics.CrmAccountAnalytics>>(HttpMethod.Get, "api/Tco/GetCrmAccounts", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Model.Crm.Cmv>>> CrmGetCmvsByAccountGuidWithHttpMessagesAsync(string accountguid, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This is sent as POST with a null body, and the account guid goes as a string pair
            // under the exact name "accountguid".
            return Client.SendAsync<IList<Bratero.EnvisionPlatform.Library.Model.Crm.Cmv>>(HttpMethod.Post, "api/Tco/CrmGetCmvsByAccountGuid", null, customHeaders, cancellationToken, ("accountguid", accountguid));
        }
    }
}
