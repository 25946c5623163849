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
    /// TcoOperations operations.
    /// </summary>
    public partial interface ITcoOperations
    {
        /// <summary>
        /// GetFacility
        /// </summary>
        Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Model.Hierarchy.DisplayFacility>>> GetFacilityWithHttpMessagesAsync(int facilityId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// GetFacilities
        /// </summary>
        Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Model.Hierarchy.DisplayFacility>>> GetFacilitiesWithHttpMessagesAsync(int? impersonationUserId = default(int?), System.DateTime? lastSyncDate = default(System.DateTime?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// GetAssets
        /// </summary>
        Task<AzureOperationResponse<IList<Bratero.CybeDor.Azure.Core.Library.Model.Contextualization.ContextPoint>>> GetAssetsWithHttpMessagesAsync(int? impersonationUserId = default(int?), System.DateTime? lastSyncDate = default(System.DateTime?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// GetAssetsByFacilityIds
        /// </summary>
        Task<AzureOperationResponse<IList<Bratero.CybeDor.Azure.Core.Library.Model.Contextualization.ContextPoint>>> GetAssetsByFacilityIdsWithHttpMessagesAsync(IList<long?> facilityIds, int? impersonationUserId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// GetOnlyAccountLocation
        /// </summary>
        Task<AzureOperationResponse<Bratero.CybeDor.Azure.Core.Library.Model.Contextualization.ContextPoint>> GetOnlyAccountLocationWithHttpMessagesAsync(long? accountId = default(long?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// GetLatestProjects
        /// </summary>
        Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Model.Tco.ProjectVersion>>> GetLatestProjectsWithHttpMessagesAsync(int? impersonationUserId = default(int?), System.DateTime? lastSyncDate = default(System.DateTime?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// GetProjectById
        /// </summary>
        Task<AzureOperationResponse<Bratero.EnvisionPlatform.Library.Model.Tco.ProjectVersion>> GetProjectByIdWithHttpMessagesAsync(System.Guid documentId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// GetRecentlyViewed
        /// </summary>
        Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Model.Tco.RecentlyViewed>>> GetRecentlyViewedWithHttpMessagesAsync(int? impersonationUserId = default(int?), System.DateTime? lastSyncDate = default(System.DateTime?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// SaveRecentlyViewed
        /// </summary>
        Task<AzureOperationResponse> SaveRecentlyViewedWithHttpMessagesAsync(Bratero.EnvisionPlatform.Library.Model.Tco.RecentlyViewed recentlyViewed, int? impersonationUserId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// SaveProjectVersion
        /// </summary>
        Task<AzureOperationResponse<SaveProjectVersionOKResponse>> SaveProjectVersionWithHttpMessagesAsync(Bratero.EnvisionPlatform.Library.Model.Tco.ProjectVersion projectVersion, int? impersonationUserId = default(int?), bool? pushToCmv = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// GetAllCurrencies
        /// </summary>
        Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Model.DimensionalUnit.Currency>>> GetAllCurrenciesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// GetSearchText
        /// </summary>
        Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Model.Hierarchy.DisplayFacility>>> GetSearchTextWithHttpMessagesAsync(string searchTerm, int? impersonationUserId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// GetProjectAnalytics
        /// </summary>
        Task<AzureOperationResponse<object>> GetProjectAnalyticsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// GetUsersAnalytics
        /// </summary>
        Task<AzureOperationResponse<object>> GetUsersAnalyticsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// GetCrmAccounts
        /// </summary>
        Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Model.Analytics.CrmAccountAnalytics>>> GetCrmAccountsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// CrmGetCmvsByAccountGuid
        /// </summary>
        Task<AzureOperationResponse<IList<Bratero.EnvisionPlatform.Library.Model.Crm.Cmv>>> CrmGetCmvsByAccountGuidWithHttpMessagesAsync(string accountguid, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
