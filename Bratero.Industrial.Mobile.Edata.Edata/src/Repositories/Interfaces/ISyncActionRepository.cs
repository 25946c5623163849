/*
 * Tracks sync actions per site. Each action is found by site id plus a string action name and
 * carries a SyncActionStatusType that is changed by action id. Actions can be counted, listed by
 * status, cancelled, or cleared after a retention period.
 */
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces
{
    public interface ISyncActionRepository
    {
        Task AddOrUpdateSyncAction(EdataSyncActionEntity syncAction);
        Task<EdataSyncActionEntity> GetSyncActionBySiteIdSyncActionAsync(long siteId, string syncAction);

        //Retrurns active or paused or intiated incomplete tasks
        Task<bool> HasSyncActionPendingBySiteIdAsync(long siteId, string syncAction);

        Task<List<EdataSyncActionEntity>> GetSyncActionBySiteIdAsync(long siteId);

        /// <summary>
        /// Status changes use the long action id, not the site id and name pair used for lookup.
        /// </summary>
        Task UpdateSyncStatusByActionId(long actionId, SyncActionStatusType syncStatus);

        Task<int> GetAllSitesActiveSyncActionsCount();

        Task<List<EdataSyncActionEntity>> GetAllPendingSyncActions();

        Task<List<EdataSyncActionEntity>> GetAllCompletedSyncActions();

        Task<List<EdataSyncActionEntity>> GetAllCancelledSyncActions();

        Task CancelSyncAction(long syncActionId);

        Task ClearSyncActionRecordsAsync(int retentionInDays);
    }
}
