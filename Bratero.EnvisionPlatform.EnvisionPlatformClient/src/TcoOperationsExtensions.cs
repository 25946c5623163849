namespace Bratero.EnvisionPlatform.EnvisionPlatformClient
{
    using Microsoft.Rest;
    using Microsoft.Rest.Azure;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Extension methods for TcoOperations.
    /// </summary>
    public static class TcoOperationsExtensions
    {
            /// <summary>
            /// GetFacility
            /// </summary>
            /// <remarks>
            /// Get a tenant's facility by Id
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='facilityId'>
            /// </param>
        public static IList<Bratero.EnvisionPlatform.Library.Model.Hierarchy.DisplayFacility> GetFacility(this ITcoOperations operations, int facilityId)
        {
            // Runs the async call on the default thread-pool scheduler so its continuations do not
            // try to resume on a caller's synchronization context that this blocking wait is
            // holding; calling GetResult directly from a UI or request thread could otherwise
            // deadlock. GetAwaiter().GetResult() rethrows the original exception instead of
            // wrapping it in an AggregateException. Every blocking wrapper in this class follows
            // the same pattern.
            return Task.Factory.StartNew(s => ((ITcoOperations)s).GetFacilityAsync(facilityId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// GetFacility
        /// </summary>
        /// <remarks>
        /// Get a tenant's facility by Id
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='facilityId'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<Bratero.EnvisionPlatform.Library.Model.Hierarchy.DisplayFacility>> GetFacilityAsync(this ITcoOperations operations, int facilityId, CancellationToken cancellationToken = default)
        {
            // ConfigureAwait(false) keeps the continuation off the caller's context, which the
            // blocking wrapper relies on to avoid deadlock. The null argument sends no custom
            // headers.
            using (var _result = await operations.GetFacilityWithHttpMessagesAsync(facilityId, null, cancellationToken).ConfigureAwait(false))
            {
                // Only the deserialized body leaves the using block; the response wrapper and its
                // HTTP message are disposed on return, so status codes and headers are not
                // available to callers of this method.
                return _result.Body;
            }
        }

        /// <summary>
        /// GetFacilities
        /// </summary>
        /// <remarks>
        /// Get a tenant's facility collection</remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='impersonationUserId'>
        /// </param>
        /// <param name='lastSyncDate'>
        /// Only return facilities that were modified since this date
        /// </param>
        public static IList<Bratero.EnvisionPlatform.Library.Model.Hierarchy.DisplayFacility> GetFacilities(this ITcoOperations operations, int? impersonationUserId = default(int?), System.DateTime? lastSyncDate = default(System.DateTime?))
        {
            // The operations instance is passed as task state instead of being captured, and the
            // lambda casts it back. Both optional filters are forwarded unchanged, so null means
            // the filter is not applied.
            return Task.Factory.StartNew(s => ((ITcoOperations)s).GetFacilitiesAsync(impersonationUserId, lastSyncDate), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// GetFacilities
        /// </summary>
        /// <remarks>
        /// Get a tenant's facility collection</remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='impersonationUserId'>
        /// </param>
        /// <param name='lastSyncDate'>
        /// Only return facilities that were modified since this date
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<Bratero.EnvisionPlatform.Library.Model.Hierarchy.DisplayFacility>> GetFacilitiesAsync(this ITcoOperations operations, int? impersonationUserId = default(int?), System.DateTime? lastSyncDate = default(System.DateTime?), CancellationToken cancellationToken = default)
        {
            // A null lastSyncDate asks for the whole collection rather than only the changes since
            // a date.
            using (var _result = await operations.GetFacilitiesWithHttpMessagesAsync(impersonationUserId, lastSyncDate, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// GetAssets
        /// </summary>
        /// <remarks>
        /// Get all assets for a given account
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='impersonationUserId'>
        /// </param>
        /// <param name='lastSyncDate'>
        /// Only return assets that were modified since this date
        /// </param>
        public static IList<Bratero.CybeDor.Azure.Core.Library.Model.Contextualization.ContextPoint> GetAssets(this ITcoOperations operations, int? impersonationUserId = default(int?), System.DateTime? lastSyncDate = default(System.DateTime?))
        {
            return Task.Factory.StartNew(s => ((ITcoOperations)s).GetAssetsAsync(impersonationUserId, lastSyncDate), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// GetAssets
        /// </summary>
        /// <remarks>
        /// Get all assets for a given account
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='impersonationUserId'>
        /// </param>
        /// <param name='lastSyncDate'>
        /// Only return assets that were modified since this date
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<Bratero.CybeDor.Azure.Core.Library.Model.Contextualization.ContextPoint>> GetAssetsAsync(this ITcoOperations operations, int? impersonationUserId = default(int?), System.DateTime? lastSyncDate = default(System.DateTime?), CancellationToken cancellationToken = default)
        {
            using (var _result = await operations.GetAssetsWithHttpMessagesAsync(impersonationUserId, lastSyncDate, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// GetAssetsByFacilityIds
        /// </summary>
        /// <remarks>
        /// Get all assets for a given facilityId list
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='facilityIds'>
        /// </param>
        /// <param name='impersonationUserId'>
        /// </param>
        public static IList<Bratero.CybeDor.Azure.Core.Library.Model.Contextualization.ContextPoint> GetAssetsByFacilityIds(this ITcoOperations operations, IList<long?> facilityIds, int? impersonationUserId = default(int?))
        {
            // The facility id list is passed by reference into the task, so changing it before the
            // call completes changes what is sent.
            return Task.Factory.StartNew(s => ((ITcoOperations)s).GetAssetsByFacilityIdsAsync(facilityIds, impersonationUserId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// GetAssetsByFacilityIds
        /// </summary>
        /// <remarks>
        /// Get all assets for a given facilityId list
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='facilityIds'>
        /// </param>
        /// <param name='impersonationUserId'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<Bratero.CybeDor.Azure.Core.Library.Model.Contextualization.ContextPoint>> GetAssetsByFacilityIdsAsync(this ITcoOperations operations, IList<long?> facilityIds, int? impersonationUserId = default(int?), CancellationToken cancellationToken = default)
        {
            using (var _result = await operations.GetAssetsByFacilityIdsWithHttpMessagesAsync(facilityIds, impersonationUserId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// GetOnlyAccountLocation
        /// </summary>
        /// <remarks>
        /// Get ContextPoint by AccountId
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='accountId'>
        /// </param>
        public static Bratero.CybeDor.Azure.Core.Library.Model.Contextualization.ContextPoint GetOnlyAccountLocation(this ITcoOperations operations, long? accountId = default(long?))
        {
            return Task.Factory.StartNew(s => ((ITcoOperations)s).GetOnlyAccountLocationAsync(accountId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// GetOnlyAccountLocation
        /// </summary>
        /// <remarks>
        /// Get ContextPoint by AccountId
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='accountId'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<Bratero.CybeDor.Azure.Core.Library.Model.Contextualization.ContextPoint> GetOnlyAccountLocationAsync(this ITcoOperations operations, long? accountId = default(long?), CancellationToken cancellationToken = default)
        {
            using (var _result = await operations.GetOnlyAccountLocationWithHttpMessagesAsync(accountId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// GetLatestProjects
        /// </summary>
        /// <remarks>
        /// Get latest projects for the logged user</remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='impersonationUserId'>
        /// </param>
        /// <param name='lastSyncDate'>
        /// Only return facilities that were modified since this date
        /// </param>
        public static IList<Bratero.EnvisionPlatform.Library.Model.Tco.ProjectVersion> GetLatestProjects(this ITcoOperations operations, int? impersonationUserId = default(int?), System.DateTime? lastSyncDate = default(System.DateTime?))
        {
            return Task.Factory.StartNew(s => ((ITcoOperations)s).GetLatestProjectsAsync(impersonationUserId, lastSyncDate), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// GetLatestProjects
        /// </summary>
        /// <remarks>
        /// Get latest projects for the logged user</remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='impersonationUserId'>
        /// </param>
        /// <param name='lastSyncDate'>
        /// Only return facilities that were modified since this date
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<Bratero.EnvisionPlatform.Library.Model.Tco.ProjectVersion>> GetLatestProjectsAsync(this ITcoOperations operations, int? impersonationUserId = default(int?), System.DateTime? lastSyncDate = default(System.DateTime?), CancellationToken cancellationToken = default)
        {
            using (var _result = await operations.GetLatestProjectsWithHttpMessagesAsync(impersonationUserId, lastSyncDate, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// GetProjectById
        /// </summary>
        /// <remarks>
        /// Get project by its unique Id.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='documentId'>
        /// </param>
        public static Bratero.EnvisionPlatform.Library.Model.Tco.ProjectVersion GetProjectById(this ITcoOperations operations, System.Guid documentId)
        {
            return Task.Factory.StartNew(s => ((ITcoOperations)s).GetProjectByIdAsync(documentId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// GetProjectById
        /// </summary>
        /// <remarks>
        /// Get project by its unique Id.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='documentId'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<Bratero.EnvisionPlatform.Library.Model.Tco.ProjectVersion> GetProjectByIdAsync(this ITcoOperations operations, System.Guid documentId, CancellationToken cancellationToken = default)
        {
            using (var _result = await operations.GetProjectByIdWithHttpMessagesAsync(documentId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// GetRecentlyViewed
        /// </summary>
        /// <remarks>
        /// Get recently viewed projects for the logged user</remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='impersonationUserId'>
        /// </param>
        /// <param name='lastSyncDate'>
        /// Only return facilities that were modified since this date
        /// </param>
        public static IList<Bratero.EnvisionPlatform.Library.Model.Tco.RecentlyViewed> GetRecentlyViewed(this ITcoOperations operations, int? impersonationUserId = default(int?), System.DateTime? lastSyncDate = default(System.DateTime?))
        {
            return Task.Factory.StartNew(s => ((ITcoOperations)s).GetRecentlyViewedAsync(impersonationUserId, lastSyncDate), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// GetRecentlyViewed
        /// </summary>
        /// <remarks>
        /// Get recently viewed projects for the logged user</remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='impersonationUserId'>
        /// </param>
        /// <param name='lastSyncDate'>
        /// Only return facilities that were modified since this date
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<Bratero.EnvisionPlatform.Library.Model.Tco.RecentlyViewed>> GetRecentlyViewedAsync(this ITcoOperations operations, int? impersonationUserId = default(int?), System.DateTime? lastSyncDate = default(System.DateTime?), CancellationToken cancellationToken = default)
        {
            using (var _result = await operations.GetRecentlyViewedWithHttpMessagesAsync(impersonationUserId, lastSyncDate, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// SaveRecentlyViewed
        /// </summary>
        /// <remarks>
        /// Save recently viewed projects for the logged user</remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='recentlyViewed'>
        /// </param>
        /// <param name='impersonationUserId'>
        /// </param>
        public static void SaveRecentlyViewed(this ITcoOperations operations, Bratero.EnvisionPlatform.Library.Model.Tco.RecentlyViewed recentlyViewed, int? impersonationUserId = default(int?))
        {
            // This wrapper has no result to return, but GetResult still blocks until the save
            // finishes and rethrows any failure.
            Task.Factory.StartNew(s => ((ITcoOperations)s).SaveRecentlyViewedAsync(recentlyViewed, impersonationUserId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// SaveRecentlyViewed
        /// </summary>
        /// <remarks>
        /// Save recently viewed projects for the logged user</remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='recentlyViewed'>
        /// </param>
        /// <param name='impersonationUserId'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task SaveRecentlyViewedAsync(this ITcoOperations operations, Bratero.EnvisionPlatform.Library.Model.Tco.RecentlyViewed recentlyViewed, int? impersonationUserId = default(int?), CancellationToken cancellationToken = default)
        {
            // The response is not wrapped in a using block here, so the wrapper returned by the
            // save call is not disposed by this method.
            await operations.SaveRecentlyViewedWithHttpMessagesAsync(recentlyViewed, impersonationUserId, null, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// SaveProjectVersion
        /// </summary>
        /// <remarks>
        /// Save new project version
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='projectVersion'>
        /// </param>
        /// <param name='impersonationUserId'>
        /// </param>
        /// <param name='pushToCmv'>
        /// </param>
        public static SaveProjectVersionOKResponse SaveProjectVersion(this ITcoOperations operations, Bratero.EnvisionPlatform.Library.Model.Tco.ProjectVersion projectVersion, int? impersonationUserId = default(int?), bool? pushToCmv = default(bool?))
        {
            // pushToCmv is a nullable flag; leaving it null forwards null, not false.
            return Task.Factory.StartNew(s => ((ITcoOperations)s).SaveProjectVersionAsync(projectVersion, impersonationUserId, pushToCmv), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// SaveProjectVersion
        /// </summary>
        /// <remarks>
        /// Save new project version
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='projectVersion'>
        /// </param>
        /// <param name='impersonationUserId'>
        /// </param>
        /// <param name='pushToCmv'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<SaveProjectVersionOKResponse> SaveProjectVersionAsync(this ITcoOperations operations, Bratero.EnvisionPlatform.Library.Model.Tco.ProjectVersion projectVersion, int? impersonationUserId = default(int?), bool? pushToCmv = default(bool?), CancellationToken cancellationToken = default)
        {
            using (var _result = await operations.SaveProjectVersionWithHttpMessagesAsync(projectVersion, impersonationUserId, pushToCmv, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// GetAllCurrencies
        /// </summary>
        /// <remarks>
        /// Get all currencies
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        public static IList<Bratero.EnvisionPlatform.Library.Model.DimensionalUnit.Currency> GetAllCurrencies(this ITcoOperations operations)
        {
            return Task.Factory.StartNew(s => ((ITcoOperations)s).GetAllCurrenciesAsync(), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// GetAllCurrencies
        /// </summary>
        /// <remarks>
        /// Get all currencies
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<Bratero.EnvisionPlatform.Library.Model.DimensionalUnit.Currency>> GetAllCurrenciesAsync(this ITcoOperations operations, CancellationToken cancellationToken = default)
        {
            using (var _result = await operations.GetAllCurrenciesWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// GetSearchText
        /// </summary>
        /// <remarks>
        /// Get search list of facilities
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='searchTerm'>
        /// </param>
        /// <param name='impersonationUserId'>
        /// </param>
        public static IList<Bratero.EnvisionPlatform.Library.Model.Hierarchy.DisplayFacility> GetSearchText(this ITcoOperations operations, string searchTerm, int? impersonationUserId = default(int?))
        {
            return Task.Factory.StartNew(s => ((ITcoOperations)s).GetSearchTextAsync(searchTerm, impersonationUserId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// GetSearchText
        /// </summary>
        /// <remarks>
        /// Get search list of facilities
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='searchTerm'>
        /// </param>
        /// <param name='impersonationUserId'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<Bratero.EnvisionPlatform.Library.Model.Hierarchy.DisplayFacility>> GetSearchTextAsync(this ITcoOperations operations, string searchTerm, int? impersonationUserId = default(int?), CancellationToken cancellationToken = default)
        {
            using (var _result = await operations.GetSearchTextWithHttpMessagesAsync(searchTerm, impersonationUserId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// GetProjectAnalytics
        /// </summary>
        /// <remarks>
        /// Get Project Analytics
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        public static object GetProjectAnalytics(this ITcoOperations operations)
        {
            // The analytics body is typed as object, so callers have to inspect or cast whatever
            // the deserializer produced.
            return Task.Factory.StartNew(s => ((ITcoOperations)s).GetProjectAnalyticsAsync(), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// GetProjectAnalytics
        /// </summary>
        /// <remarks>
        /// Get Project Analytics
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<object> GetProjectAnalyticsAsync(this ITcoOperations operations, CancellationToken cancellationToken = default)
        {
            using (var _result = await operations.GetProjectAnalyticsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// GetUsersAnalytics
        /// </summary>
        /// <remarks>
        /// GetUsersAnalytics
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        public static object GetUsersAnalytics(this ITcoOperations operations)
        {
            return Task.Factory.StartNew(s => ((ITcoOperations)s).GetUsersAnalyticsAsync(), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// GetUsersAnalytics
        /// </summary>
        /// <remarks>
        /// GetUsersAnalytics
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<object> GetUsersAnalyticsAsync(this ITcoOperations operations, CancellationToken cancellationToken = default)
        {
            using (var _result = await operations.GetUsersAnalyticsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// GetCrmAccounts
        /// </summary>
        /// <remarks>
        /// Get Crm Accounts
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        public static IList<Bratero.EnvisionPlatform.Library.Model.Analytics.CrmAccountAnalytics> GetCrmAccounts(this ITcoOperations operations)
        {
            return Task.Factory.StartNew(s => ((ITcoOperations)s).GetCrmAccountsAsync(), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// GetCrmAccounts
        /// </summary>
        /// <remarks>
        /// Get Crm Accounts
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<Bratero.EnvisionPlatform.Library.Model.Analytics.CrmAccountAnalytics>> GetCrmAccountsAsync(this ITcoOperations operations, CancellationToken cancellationToken = default)
        {
            using (var _result = await operations.GetCrmAccountsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// CrmGetCmvsByAccountGuid
        /// </summary>
        /// <remarks>
        /// Get all CMVs by guid
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='accountguid'>
        /// </param>
        public static IList<Bratero.EnvisionPlatform.Library.Model.Crm.Cmv> CrmGetCmvsByAccountGuid(this ITcoOperations operations, string accountguid)
        {
            return Task.Factory.StartNew(s => ((ITcoOperations)s).CrmGetCmvsByAccountGuidAsync(accountguid), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// CrmGetCmvsByAccountGuid
        /// </summary>
        /// <remarks>
        /// Get all CMVs by guid
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='accountguid'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<Bratero.EnvisionPlatform.Library.Model.Crm.Cmv>> CrmGetCmvsByAccountGuidAsync(this ITcoOperations operations, string accountguid, CancellationToken cancellationToken = default)
        {
            // The account guid is passed as a string and is not checked or parsed here.
            using (var _result = await operations.CrmGetCmvsByAccountGuidWithHttpMessagesAsync(accountguid, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }
    }
}
