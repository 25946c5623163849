/*
 * Stores the queue of sync actions in the local SQLite database and answers questions about it. An
 * action counts as active while its status is neither Completed nor Cancelled; most queries filter
 * on that, and the list and count queries also leave out SaveRBIImages actions. Rows are moved to
 * a new status by UpdateSyncStatusByActionId or CancelSyncAction. Finished rows stay visible in
 * the finished lists for one day, and ClearSyncActionRecordsAsync deletes them once they are older
 * than the retention period.
 */
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using Bratero.Industrial.Mobile.Edata.Edata.Helpers;
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces; 

namespace Bratero.Industrial.Mobile.Edata.Edata.Repositories
{
    public class SyncActionRepository : ISyncActionRepository
    {
        public SyncActionRepository()
        {
        }

        public async Task AddOrUpdateSyncAction(EdataSyncActionEntity syncAction)
        {
            // Reading and annotation saves are always inserted as new rows, so each save is queued
            // on its own. Any other action first looks for an active row with the same site,
            // action name and parameter, and is inserted only when none is found.
            if (syncAction.SyncAction == "SaveMeasurementReading" || syncAction.SyncAction == "SaveGeneralAnnotation")
            {
                await SQLiteHelper.DB.InsertAsync(syncAction);
            }
            else
            {
                var action = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(i => i.SiteId == syncAction.SiteId && i.SyncAction == syncAction.SyncAction && i.SyncStatus != SyncActionStatusType.Completed && i.SyncStatus != SyncActionStatusType.Cancelled && i.SyncParameter == syncAction.SyncParameter).FirstOrDefaultAsync();
                if (action == null)
                {
                    await SQLiteHelper.DB.InsertAsync(syncAction);
                }
                else
                {
                    // UpdateAsync writes the incoming entity and locates the row by that entity's
                    // own primary key value.
                    await SQLiteHelper.DB.UpdateAsync(syncAction);
                }
            }
        }

        public async Task<EdataSyncActionEntity?> GetSyncActionBySiteIdSyncActionAsync(long siteId, string syncAction)
        {
            // Returns the first active row for this site and action name, or null when none is
            // active.
            var syncActionBySiteId = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(i => i.SiteId == siteId && i.SyncAction == syncAction && i.SyncStatus != SyncActionStatusType.Completed && i.SyncStatus != SyncActionStatusType.Cancelled).FirstOrDefaultAsync();
            return syncActionBySiteId;
        }

        public async Task<bool> HasSyncActionPendingBySiteIdAsync(long siteId, string syncAction)
        {
            // This filter is narrower than the active filter used elsewhere, because only Pending
            // and InProgress count. An empty result list gives false.
            var syncActionBySiteId = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(i => i.SiteId == siteId && i.SyncAction == syncAction && (i.SyncStatus == SyncActionStatusType.Pending || i.SyncStatus == SyncActionStatusType.InProgress)).ToListAsync();
            if(syncActionBySiteId != null && syncActionBySiteId.Count > 0)
            {
                return true;
            }

            return false;
        }

        public async Task<List<EdataSyncActionEntity>?> GetSyncActionBySiteIdAsync(long siteId)
        {
            var syncActionBySiteId = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(i => i.SiteId == siteId && i.SyncStatus != SyncActionStatusType.Completed && i.SyncStatus != SyncActionStatusType.Cancelled).ToListAsync();
            return syncActionBySiteId;
        }

        public async Task<int> GetAllSitesActiveSyncActionsCount()
        {
            // Counts every active row across all sites, skipping SaveRBIImages actions.
            var count = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().CountAsync(i => i.SyncStatus != SyncActionStatusType.Completed && i.SyncStatus != SyncActionStatusType.Cancelled && i.SyncAction != "SaveRBIImages");
            return count;
        }

        public async Task UpdateSyncStatusByActionId(long actionId, SyncActionStatusType syncStatus)
        {
            // The row is found by EdataSyncActionId. Its ModifiedOn is stamped with local time,
            // which the one-day finished lists and the retention cleanup compare against.
            var entity = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(i => i.EdataSyncActionId == actionId).FirstOrDefaultAsync();
            entity.SyncStatus = syncStatus;
            entity.ModifiedOn = DateTime.Now;
            await SQLiteHelper.DB.UpdateAsync(entity);
        }

        public async Task<List<EdataSyncActionEntity>?> GetAllPendingSyncActions()
        {
            // Newest changes come first, ordered by ModifiedOn.
            var sync =  await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(i => i.SyncStatus != SyncActionStatusType.Completed && i.SyncStatus != SyncActionStatusType.Cancelled && i.SyncAction != "SaveRBIImages").OrderByDescending(p => p.ModifiedOn).ToListAsync();
            return sync;
        }

        public async Task<List<EdataSyncActionEntity>?> GetAllCompletedSyncActions()
        {
            // The window is the last 24 hours from now: at 09:00 it keeps rows modified after
            // 09:00 the day before.
            var previousDay = DateTime.Now.Subtract(new TimeSpan(1, 0, 0, 0));
            var completedAction =  await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(i => i.SyncStatus == SyncActionStatusType.Completed && i.SyncAction != "SaveRBIImages" && i.ModifiedOn > previousDay).OrderByDescending(i => i.ModifiedOn).ToListAsync();
            return completedAction;
        }
        public async Task<List<EdataSyncActionEntity>?> GetAllCancelledSyncActions()
        {
            // Uses the same 24-hour window as the completed list, applied to Cancelled rows.
            var previousDay = DateTime.Now.Subtract(new TimeSpan(1, 0, 0, 0));
            var completedAction = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(i => i.SyncStatus == SyncActionStatusType.Cancelled && i.SyncAction != "SaveRBIImages" && i.ModifiedOn > previousDay).OrderByDescending(i => i.ModifiedOn).ToListAsync();
            return completedAction;
        }

        public async Task CancelSyncAction(long syncActionId)
        {
            // An unknown id does nothing. A found row is marked Cancelled, with ModifiedOn and
            // EndDate both set to the current local time.
            var entity = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().FirstOrDefaultAsync(i => i.EdataSyncActionId == syncActionId);
            if (entity != null)
            {
                entity.SyncStatus = SyncActionStatusType.Cancelled;
                entity.ModifiedOn = DateTime.Now;
                entity.EndDate = DateTime.Now;

                await SQLiteHelper.DB.UpdateAsync(entity);
            }            
        }

        public async Task ClearSyncActionRecordsAsync(int retentionInDays)
        {
            // Only finished rows older than the cutoff are removed. With retentionInDays = 7 at
            // noon, Completed or Cancelled rows last modified before noon seven days ago are
            // deleted, and active rows stay whatever their age.
            var dateToDelete = DateTime.Now.Subtract(new TimeSpan(retentionInDays, 0, 0, 0));
            await SQLiteHelper.DB.Table<EdataSyncActionEntity>().DeleteAsync(i => (i.SyncStatus == SyncActionStatusType.Cancelled || i.SyncStatus == SyncActionStatusType.Completed) && i.ModifiedOn < dateToDelete);
        }
    }
}
