using System.Collections.Generic;
using System.Threading.Tasks;
using Bratero.IndustrialApps.Edata.Entities;
using Bratero.IndustrialApps.Edata.Models;

namespace Bratero.IndustrialApps.Edata.Repositories.Interfaces
{
    public interface ISyncActionRepository
    {
        Task AddOrUpdateSyncAction(EdataSyncActionEntity syncAction);

        Task<EdataSyncActionEntity> GetSyncActionBySiteIdSyncActionAsync(long siteId, string syncAction);

        /// <summary>
        /// True when the site has an action of this kind still pending.
        /// </summary>
        Task<bool> HasSyncActionPendingBySiteIdAsync(long siteId, string syncAction);

        Task<List<EdataSyncActionEntity>> GetSyncActionBySiteIdAsync(long siteId);

        /// <summary>
        /// Changes only the status of the action with this id.
        /// </summary>
        Task UpdateSyncStatusByActionId(long actionId, SyncActionStatusType syncStatus);

        /// <summary>
        /// Counts active sync actions across every site, not just one.
        /// </summary>
        Task<int> GetAllSitesActiveSyncActionsCount();
        
        /// <summary>
        /// Fetch all pending syncactions
        /// </summary>
        Task<List<EdataSyncActionEntity>> GetAllPendingSyncActions();

        /// <summary>
        /// Fetching all successfully completed syncactions
        /// </summary>
        Task<List<EdataSyncActionEntity>> GetAllCompletedSyncActions();
        
        /// <summary>
        /// Fetching all user cancelled syncactions
        /// </summary>
        Task<List<EdataSyncActionEntity>> GetAllCancelledSyncActions();

        /// <summary>
        /// Marks a sync action as cancelled
        /// </summary>
        Task CancelSyncAction(long syncActionId);

        /// <summary>
        /// Removes stored sync action records older than the given number of days.
        /// </summary>
        Task ClearSyncActionRecordsAsync(int retentionInDays);
    }
}
