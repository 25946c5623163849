/*
 * Queue of sync actions kept in the local SQLite table, each row tagged with a site, an action
 * name, a parameter and a status. AddOrUpdateSyncAction adds work, the status methods move rows to
 * other states, and the query methods read open, completed or cancelled rows. Rows count as open
 * while their status is neither Completed nor Cancelled. Most listing and counting methods leave
 * out "SaveRBIImages" actions. ClearSyncActionRecordsAsync deletes finished rows older than a
 * retention window.
 */
using Bratero.IndustrialApps.Edata.Entities;
using Bratero.IndustrialApps.Edata.Helpers;
using Bratero.IndustrialApps.Edata.Models;
using Bratero.IndustrialApps.Edata.Repositories.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bratero.IndustrialApps.Edata.Repositories
{
    public class SyncActionRepository : ISyncActionRepository
    {
        public SyncActionRepository()
        {
        }

        #region Public Methods
        /// <summary>
        /// Actions of the two named types are always inserted, so every reading or annotation gets
        /// its own queued row. Any other action is deduplicated against an open row with the same
        /// site, action name and parameter.
        /// </summary>
        public async Task AddOrUpdateSyncAction(EdataSyncActionEntity syncAction)
        {
            //If save reading, insert all discrete records to sync up along with images and annotations           
            if (syncAction.SyncAction == "SaveMeasurementReading" || syncAction.SyncAction == "SaveGeneralAnnotation")
            {
                await SQLiteHelper.DB.InsertAsync(syncAction);
            }
            else
            {
                var actionToUpdate = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(i =>
                                                     i.SiteId == syncAction.SiteId &&
                                                     i.SyncAction == syncAction.SyncAction &&
                                                     i.SyncStatus != SyncActionStatusType.Completed
                                                     && i.SyncStatus != SyncActionStatusType.Cancelled
                                                     && i.SyncParameter == syncAction.SyncParameter).FirstOrDefaultAsync();
                if (actionToUpdate == null)
                {
                    await SQLiteHelper.DB.InsertAsync(syncAction);
                }
                else
                {
                    // When a matching open row exists, the incoming entity is written with
                    // UpdateAsync instead of being inserted as a new row.
                    await SQLiteHelper.DB.UpdateAsync(syncAction);
                }
            }
        }

        /// <summary>
        /// Returns one open row for the site and action name, or null when none is open.
        /// </summary>
        public async Task<EdataSyncActionEntity> GetSyncActionBySiteIdSyncActionAsync(long siteId, string syncAction)
        {
            EdataSyncActionEntity syncActionFromTable = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(i =>
                                                         i.SiteId == siteId && i.SyncAction == syncAction &&
                                                         i.SyncStatus != SyncActionStatusType.Completed && i.SyncStatus != SyncActionStatusType.Cancelled).FirstOrDefaultAsync();
            return syncActionFromTable;
        }

        /// <summary>
        /// Narrower than the open-row queries: only Pending and InProgress rows count, not every
        /// status other than Completed or Cancelled.
        /// </summary>
        public async Task<bool> HasSyncActionPendingBySiteIdAsync(long siteId, string syncAction)
        {
            List<EdataSyncActionEntity> syncActionFromTable = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(i =>
                                                        i.SiteId == siteId && i.SyncAction == syncAction &&
                                                        (i.SyncStatus == SyncActionStatusType.Pending || i.SyncStatus == SyncActionStatusType.InProgress)).ToListAsync();
            // True when at least one matching row was found.
            if (syncActionFromTable != null && syncActionFromTable.Count > 0)
            {
                return true;
            }
            return false;
        }

        public async Task<List<EdataSyncActionEntity>> GetSyncActionBySiteIdAsync(long siteId)
        {
            // Unlike the global queries, this one includes "SaveRBIImages" rows for the site.
            List<EdataSyncActionEntity> syncActionFromTable = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(i =>
                                                             i.SiteId == siteId && i.SyncStatus != SyncActionStatusType.Completed && i.SyncStatus != SyncActionStatusType.Cancelled).ToListAsync();
            return syncActionFromTable;
        }

        public async Task<int> GetAllSitesActiveSyncActionsCount()
        {
            // The count covers open rows across all sites.
            int count = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().CountAsync(i => i.SyncStatus !=
                        SyncActionStatusType.Completed && i.SyncStatus != SyncActionStatusType.Cancelled && i.SyncAction != "SaveRBIImages");
            return count;
        }

        public async Task UpdateSyncStatusByActionId(long actionId, SyncActionStatusType syncStatus)
        {
            EdataSyncActionEntity syncActionFromTable = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(i =>
                                                         i.EdataSyncActionId == actionId).FirstOrDefaultAsync();
            // The caller must pass the id of an existing row, because the result is used without a
            // null check.
            syncActionFromTable.SyncStatus = syncStatus;
            syncActionFromTable.ModifiedOn = DateTime.Now;
            await SQLiteHelper.DB.UpdateAsync(syncActionFromTable);
        }

        public async Task<List<EdataSyncActionEntity>> GetAllPendingSyncActions()
        {
            // Newest modification first.
            List<EdataSyncActionEntity> syncActionFromTable = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(i =>
                                                         i.SyncStatus != SyncActionStatusType.Completed &&
                                                         i.SyncStatus != SyncActionStatusType.Cancelled &&
                                                         i.SyncAction != "SaveRBIImages").OrderByDescending(p => p.ModifiedOn).ToListAsync();
            return syncActionFromTable;
        }

        public async Task<List<EdataSyncActionEntity>> GetAllCompletedSyncActions()
        {
            // The cutoff is exactly 24 hours before now, so a query run at 10:00 returns rows
            // modified after 10:00 the previous day.
            DateTime previousDay = DateTime.Now.Subtract(new TimeSpan(1, 0, 0, 0));

            List<EdataSyncActionEntity> syncActionFromTable = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(i =>
                                                             i.SyncStatus == SyncActionStatusType.Completed
                                                             && i.SyncAction != "SaveRBIImages"
                                                             && i.ModifiedOn > previousDay).OrderByDescending(i => i.ModifiedOn).ToListAsync();
            return syncActionFromTable;
        }

        public async Task<List<EdataSyncActionEntity>> GetAllCancelledSyncActions()
        {
            DateTime previousDay = DateTime.Now.Subtract(new TimeSpan(1, 0, 0, 0));
            List<EdataSyncActionEntity> syncActionFromTable = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(i =>
                                                           i.SyncStatus == SyncActionStatusType.Cancelled &&
                                                           i.SyncAction != "SaveRBIImages" &&
                                                           i.ModifiedOn > previousDay).OrderByDescending(i => i.ModifiedOn).ToListAsync();
            return syncActionFromTable;
        }

        public async Task CancelSyncAction(long syncActionId)
        {
            // An unknown id leaves the table unchanged.
            var syncActionFromTable = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().FirstOrDefaultAsync(i => i.EdataSyncActionId == syncActionId);
            if (syncActionFromTable != null)
            {
                syncActionFromTable.SyncStatus = SyncActionStatusType.Cancelled;
                syncActionFromTable.ModifiedOn = DateTime.Now;
                // Cancelling stamps both ModifiedOn and EndDate with the same local time.
                syncActionFromTable.EndDate = DateTime.Now;
                await SQLiteHelper.DB.UpdateAsync(syncActionFromTable);
            }
        }

        /// <summary>
        /// Clears the sync action records.
        /// </summary>
        /// <param name="retentionInDays">The retention in days.</param>
        /// <returns></returns>
        public async Task ClearSyncActionRecordsAsync(int retentionInDays)
        {
            // With retentionInDays 7, the cutoff is now minus seven days. Only Completed or
            // Cancelled rows last modified before that point are deleted; open rows are never
            // touched. A value of 0 removes every finished row modified before now.
            DateTime dateToDelete = DateTime.Now.Subtract(new TimeSpan(retentionInDays, 0, 0, 0));
            await SQLiteHelper.DB.Table<EdataSyncActionEntity>().DeleteAsync(i =>
                                                         (i.SyncStatus == SyncActionStatusType.Cancelled ||
                                                          i.SyncStatus == SyncActionStatusType.Completed) &&
                                                         i.ModifiedOn < dateToDelete);
        }

        #endregion
    }
}
