/*
 * Runs the app's background synchronisation between the local SQLite store and the EData service.
 * DoSynchronize is the entry point. It blocks overlapping runs with App.IsSyncInProgress, loads
 * the API token from the stored user, and starts an Auto site sync for each site that is due. It
 * then returns stale InProgress or Failed actions to Pending and works through the Pending
 * sync-action rows one at a time. GetNextSyncActionAsync picks each row by a fixed priority, and a
 * switch hands it to a worker that uploads readings, uploads annotations, pulls a whole site or
 * uploads an image. The workers write InProgress before working and usually Completed or Failed
 * afterwards, and because only Pending rows are selected, a handled row is not picked again in the
 * same run.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using SkiaSharp;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Bratero.CorePlatform.Library.Base.EData;
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using Bratero.CorePlatform.Library.Model.Telemetry.TimeSeries;
using Bratero.Industrial.Mobile.Edata.Edata.Helpers;
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using Bratero.Industrial.Mobile.Edata.Edata.Extensions;
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using Bratero.Industrial.Mobile.Edata.Edata.Dependencies;
using Bratero.IndustrialPlatform.Library.Model.Edata;
using Bratero.IndustrialPlatform.Library.Model.EDataConfiguration;
using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;
using Bratero.IndustrialPlatform.Library.Model.DataVisualization;
using Bratero.CorePlatform.Library.Model.UnitConversion;
using Bratero.CorePlatform.Library.Model.Measurements;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;

namespace Bratero.Industrial.Mobile.Edata.Edata.SyncJob
{
    /// <summary>
    /// EData Sync background job.
    /// </summary>
    public class EdataSyncJob
    {
        #region EdataSyncJob constructor
        /// <summary>
        /// Constructor for EdataSyncJob.
        /// </summary>
        public EdataSyncJob()
        {
            // InitializeUserDetails is async void, so this call returns at its first await and the
            // constructor finishes before the App user fields and the diagnostics service are
            // assigned.
            InitializeUserDetails();
        }
        #endregion EdataSyncJob constructor

        // Reset the sync action status to Pending in case it is InProgress or Failed more than 5 minutes. In case of failed - retry will be attempted.
        private const int mResetSiteSyncStatusInMinutes = 5;

        #region InitializeUserDetails
        /// <summary>
        /// InitializeUserDetails.
        /// </summary>
        private async void InitializeUserDetails()
        {
            // Reads the stored user rows and copies the first row's email and first name into
            // App-wide fields, which other code reads as the current user.
            List<EdataUserEntity> singleUser = await App.EdataUserRepo.GetUserAsync();

            // Both fields get the "--" placeholder first, so they hold that text rather than a
            // previous value when no user row exists.
            App.LoggedInUserEmailId = "--";
            App.LoggedInUserName = "--";

            // Only the first row is used, and a null or empty result keeps the placeholders.
            if (singleUser != null && singleUser.Any())
            {
                App.LoggedInUserEmailId = singleUser.FirstOrDefault()?.EmailAddress;
                App.LoggedInUserName = singleUser.FirstOrDefault()?.FirstName;
            }

            // A new diagnostics service is assigned on every construction. Every catch block in
            // this class reports exceptions through App.EdataAppDiagnosticsService.
            App.EdataAppDiagnosticsService = new EdataAppDiagnosticServices();
        }
        #endregion InitializeUserDetails

        #region DoSynchronize
        /// <summary>
        /// DoSynchronize.
        /// </summary>
        public async Task<bool> DoSynchronize(bool performFetch)
        {
            // A second call made while a run is active only logs and returns. The flag is set a
            // few lines below, and only when the device is connected.
            if (!App.IsSyncInProgress)
            {
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Sync started at: " + DateTime.Now.ToString());
                try
                {
                    // When offline, nothing is synced and the run just logs. The flag reset at the
                    // end still runs, which does no harm because the flag was never set.
                    if (App.IsConnected)
                    {
                        try
                        {
                            // The flag is set inside the try, and both catch blocks lead to the
                            // reset after them, so an exception inside the run still clears it.
                            App.IsSyncInProgress = true;
                            // performFetch changes only what is logged, here and in the offline
                            // message. The sync steps are the same either way.
                            if (performFetch)
                            {
                                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Sync initiated when app is not in running state.");
                            }

                            // The user row is read again here rather than taken from the
                            // constructor, because a background run can start after logout, when
                            // the row or its token may be gone.
                            var singleUser = await App.EdataUserRepo.GetUserAsync();

                            // Sync background jobs may be triggered even after user has logged out. 
                            // Check if user token is not null or Sync is initiated in BG and User has not yet logged in, close the EdataSyncJob.
                            if (singleUser != null && singleUser.Any())
                            {
                                // Without a stored token the whole run is skipped and only logged.
                                // Sites are not queued and no action rows are touched.
                                if (!string.IsNullOrEmpty(singleUser.FirstOrDefault()?.UserToken))
                                {
                                    App.UserAccessToken = singleUser.FirstOrDefault()?.UserToken;
                                    // The token is pushed into the client service before any
                                    // network call in this run, so site syncs and uploads use the
                                    // stored user's current token.
                                    App.EdataClientService.UpdateToken(App.UserAccessToken);

                                    // Before proceeding with sync of the sites, identify the sites which are due for Sync and initiate syncing silently in background for the same.
                                    List<EdataSitesEntity> allSites = await SQLiteHelper.DB.Table<EdataSitesEntity>()
                                        .OrderByDescending(s => s.IsFavourite)
                                        .ToListAsync().ConfigureAwait(false);

                                    // Site tasks are collected here and awaited together, so all
                                    // due sites are queued before the action rows are read below.
                                    List<Task> taskList = new List<Task>();

                                    foreach (EdataSitesEntity thisSite in allSites)
                                    {
                                        // The null test is required because a comparison with a
                                        // null DateTime? is false, which would otherwise skip
                                        // sites that have never been synced. A site is due when
                                        // its last sync is older than
                                        // App.SITES_TO_SYNC_INTERVAL_HOURS hours.
                                        if (thisSite.LastSyncDate == null 
                                            || thisSite.LastSyncDate < DateTime.Now.Subtract(new TimeSpan(App.SITES_TO_SYNC_INTERVAL_HOURS, 0, 0)))
                                        {
                                            // Each due site goes to App.ManualSyncSite with mode
                                            // "Auto". Sites were sorted by IsFavourite descending,
                                            // so favourite sites start first, though the tasks
                                            // then run at the same time.
                                            taskList.Add(App.ManualSyncSite(thisSite.ToUIModel(), "Auto", false));
                                        }
                                    }

                                    // If any site task throws, WhenAll rethrows it into the catch
                                    // below. The rest of the run, including the pending-action
                                    // loop, is then skipped.
                                    await Task.WhenAll(taskList).ConfigureAwait(false);

                                    // Loads every action that is not finished, oldest ModifiedOn
                                    // first. The Pending and stuck subsets are split from this
                                    // single read.
                                    List<EdataSyncActionEntity> syncActionList = await SQLiteHelper.DB.Table<EdataSyncActionEntity>()
                                    .Where(psa => psa.SyncStatus == SyncActionStatusType.Pending 
                                    || psa.SyncStatus == SyncActionStatusType.InProgress 
                                    || psa.SyncStatus == SyncActionStatusType.Failed)
                                    .OrderBy(o => o.ModifiedOn)
                                    .ToListAsync().ConfigureAwait(false);

                                    // Rows count as stuck when their StartDate is before this
                                    // moment. For example, a run at 10:00 gives a cut-off of
                                    // 09:55, so a Failed row started at 09:50 is reset and one
                                    // started at 09:58 is left for a later run.
                                    DateTime stuckDateTime = DateTime.Now.Subtract(new TimeSpan(0, mResetSiteSyncStatusInMinutes, 0));

                                    List<EdataSyncActionEntity> pendingSyncActions = syncActionList
                                            .Where(psa => psa.SyncStatus == SyncActionStatusType.Pending).ToList();

                                    // Only InProgress and Failed rows are tested for age. A row
                                    // whose StartDate was never set compares as not stuck.
                                    List<EdataSyncActionEntity> stuckPendingSyncActions = syncActionList
                                            .Where(psa => (psa.SyncStatus == SyncActionStatusType.InProgress || psa.SyncStatus == SyncActionStatusType.Failed) && psa.StartDate < stuckDateTime).ToList();
                                    if (stuckPendingSyncActions != null && stuckPendingSyncActions.Any())
                                    {
                                        foreach (EdataSyncActionEntity thisSyncActionEntity in stuckPendingSyncActions)
                                        {
                                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent(
                                                    $"Sync", $"Sync action for Site Id {thisSyncActionEntity.SiteId} is stuck for more than {mResetSiteSyncStatusInMinutes} minutes. SyncAction: {thisSyncActionEntity.SyncAction}. Resetting the state to Pending for next execution.");

                                            // The reset is written to the database row by row,
                                            // because GetNextSyncActionAsync selects from the
                                            // database and would not see an in-memory change.
                                            thisSyncActionEntity.SyncStatus = SyncActionStatusType.Pending;
                                            thisSyncActionEntity.ModifiedOn = DateTime.Now;
                                            await SQLiteHelper.DB.UpdateAsync(thisSyncActionEntity).ConfigureAwait(false);

                                            // Add to the existing list of Sync Actions.
                                            pendingSyncActions.Add(thisSyncActionEntity);
                                        }
                                    }

                                    // The list acts only as a continue condition. The next action
                                    // is read from the database each time, and the loop also ends
                                    // if connectivity drops between actions.
                                    while (pendingSyncActions.Count > 0 && App.IsConnected)
                                    {
                                        // The user is read again on every pass, so a logout during
                                        // a long run stops the loop before the next action starts.
                                        singleUser = await App.EdataUserRepo.GetUserAsync();
                                        if (string.IsNullOrEmpty(singleUser?.FirstOrDefault()?.UserToken))
                                        {
                                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Exiting the pending actions sync as UserToken is empty.");
                                            break;
                                        }

                                        EdataSyncActionEntity syncAction = null;
                                        // The choice is made by GetNextSyncActionAsync from the
                                        // current Pending rows, not by position in
                                        // pendingSyncActions, so rows whose status a worker has
                                        // already changed are not chosen again.
                                        syncAction = await GetNextSyncActionAsync();
                                        if (syncAction == null)
                                        {
                                            // When no action qualifies, the list is rebuilt from
                                            // the database and the loop ends, since the remaining
                                            // Pending rows cannot be selected on this pass.
                                            List<EdataSyncActionEntity> pendingSyncActionList = await SQLiteHelper.DB.Table<EdataSyncActionEntity>()
                                          .Where(psa => psa.SyncStatus == SyncActionStatusType.Pending || psa.SyncStatus == SyncActionStatusType.InProgress || psa.SyncStatus == SyncActionStatusType.Failed)
                                          .OrderBy(o => o.ModifiedOn)
                                          .ToListAsync().ConfigureAwait(false);

                                            // The rebuilt list is not used after the break below.
                                            // The rows that remain Pending are left for a later
                                            // run.
                                            pendingSyncActions = pendingSyncActionList.Where(psa => psa.SyncStatus == SyncActionStatusType.Pending).ToList();

                                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "syncAction null at: " + DateTime.Now.ToString());
                                            break;
                                        }

                                        if (syncAction != null)
                                        {
                                            long siteId = syncAction.SiteId;
                                            // Action names not listed here match no case and do
                                            // nothing. GetNextSyncActionAsync also never returns
                                            // them, so such rows stay Pending.
                                            switch (syncAction.SyncAction)
                                            {
                                                case "SaveMeasurementReading":
                                                    // The first user row's UserId identifies the caller
                                                    // to the service. The row was checked for a
                                                    // non-empty token just above.
                                                    await SaveMeasurementReadingsAndAnnotationsAsync(singleUser.FirstOrDefault().UserId, syncAction);
                                                    break;
                                                case "SaveGeneralAnnotation":
                                                    await SaveCPAndGeneralAnnotationsAsync(singleUser.FirstOrDefault().UserId, syncAction);
                                                    break;
                                                case "SyncSite":
                                                    await PerformSiteSyncActionAsync(singleUser.FirstOrDefault().UserId, syncAction);
                                                    break;
                                                case "SaveRBIImages":
                                                    await SyncImages(syncAction);
                                                    break;
                                            }

                                            // App.Instance is null when the job runs with no app
                                            // UI, and the message is skipped then. The site id was
                                            // captured before the worker ran.
                                            if (App.Instance != null)
                                            {
                                                // Update the site in the list view. Message not sent during background sync and app is not running.
                                                MessagingCenter.Send<object, long>(this, "SiteUpdated", siteId);
                                            }
                                        }

                                        // A null action never reaches this point, because the
                                        // loop ends above in that case.
                                        pendingSyncActions.Remove(syncAction);
                                    }
                                }
                                else
                                {
                                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Exiting the sync job as UserToken is empty.");
                                }
                            }
                            else
                            {
                                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "User information is not available.");
                            }
                        }
                        catch (Exception ex)
                        {
                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Exception: " + ex.Message, ex.StackTrace);
                            App.EdataAppDiagnosticsService.ReportException(ex);
                        }
                    }
                    else
                    {
                        EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "No Network connectivity. " + performFetch.ToString());
                    }
                }
                catch (Exception exc)
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Exception in DoSynchronize " + exc?.ToString());
                }

                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Sync ended at: " + DateTime.Now.ToString());
                App.IsSyncInProgress = false;
            }
            else
            {
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Previous sync is still in progress. " + DateTime.Now.ToString());
            }

            return true;
        }
        #endregion DoSynchronize

        /// <summary>
        /// Returns the Pending action to run next, or null when none qualifies. The categories are
        /// tried in a fixed order, and the first non-empty one wins. Readings come first, oldest
        /// CreatedOn first, then general annotations by CreatedOn, then Manual site syncs by
        /// ModifiedOn, then Auto site syncs by ModifiedOn, then images. For example, with one Auto
        /// SyncSite row and one SaveGeneralAnnotation row pending, the annotation row is returned
        /// even if the site row is older.
        /// </summary>
        private async Task<EdataSyncActionEntity> GetNextSyncActionAsync()
        {
            List<EdataSyncActionEntity> pendingSyncActions = await SQLiteHelper.DB.Table<EdataSyncActionEntity>()
                                       .Where(psa => psa.SyncStatus == SyncActionStatusType.Pending)
                                       .OrderBy(o => o.ModifiedOn)
                                       .ToListAsync().ConfigureAwait(false);

            // Sync Measurement Readings and General Annotations first.

            EdataSyncActionEntity syncAction = pendingSyncActions.Where(psa => psa.SyncAction == "SaveMeasurementReading")
                .OrderBy(o => o.CreatedOn).FirstOrDefault();
            if (syncAction != null)
            {
                return syncAction;
            }

            syncAction = pendingSyncActions.Where(psa => psa.SyncAction == "SaveGeneralAnnotation")
                .OrderBy(o => o.CreatedOn).FirstOrDefault();
            if (syncAction != null)
            {
                return syncAction;
            }

            // Then Sync all the manual sync site operation - in the order of data modified on. 
            syncAction = pendingSyncActions.Where(psa => psa.SyncAction == "SyncSite" && psa.SyncMode == "Manual")
                .OrderBy(o => o.ModifiedOn).FirstOrDefault();
            if (syncAction != null)
            {
                return syncAction;
            }

            // Then Sync all the auto sync site operations - in the order of data modified on.
            syncAction = pendingSyncActions.Where(psa => psa.SyncAction == "SyncSite" && psa.SyncMode == "Auto")
                .OrderBy(o => o.ModifiedOn).FirstOrDefault();
            if (syncAction != null)
            {
                return syncAction;
            }

            // Then sync images in order of last modified on.
            if (App.Instance != null)
            {
                // Image uploads are returned only while the app instance exists, so a run with no
                // app UI leaves SaveRBIImages rows Pending and the loop ends once nothing else
                // remains.
                syncAction = pendingSyncActions.Where(psa => psa.SyncAction == "SaveRBIImages")
                    .OrderBy(o => o.ModifiedOn).FirstOrDefault();
                if (syncAction != null)
                {
                    return syncAction;
                }
            }
            
            // Null is also the result when Pending rows exist but none has a known action name, or
            // only image rows remain without an app instance.
            return null;
        }

        /// <summary>
        /// Runs one SyncSite action. The action and the site are marked InProgress together,
        /// PerformSiteSyncAsync pulls the site's data, and then both rows are marked Completed or
        /// Failed in one transaction. Returns the pull result, or false after an exception.
        /// </summary>
        private async Task<bool> PerformSiteSyncActionAsync(long uId, EdataSyncActionEntity esa)
        {
            // The id is copied first so the catch block can log it.
            long siteId = esa.SiteId;
            try
            {
                // Fetch the individual site for which pull and push operations are to be performed.

                esa.SyncStatus = SyncActionStatusType.InProgress;
                esa.ModifiedOn = DateTime.Now;
                esa.StartDate = DateTime.Now;

                // The site row is looked up by the action's SiteId.
                EdataSitesEntity siteForSync = await SQLiteHelper.DB.Table<EdataSitesEntity>()
                                             .FirstOrDefaultAsync(s => s.SiteId == esa.SiteId).ConfigureAwait(false);

                siteForSync.ModifiedOn = DateTime.Now;
                siteForSync.SyncStatus = SyncActionStatusType.InProgress;

                // The action and the site are updated in one transaction, so the list view never
                // shows one as InProgress while the other still shows its old status.
                await SQLiteHelper.DB.RunInTransactionAsync(tran =>
                {
                    tran.Update(esa);
                    tran.Update(siteForSync);
                }).ConfigureAwait(false);

                if (App.Instance != null)
                {
                    // Update the site in the list view. Message not sent during background sync and app is not running.
                    MessagingCenter.Send<object, long>(this, "SiteUpdated", esa.SiteId);
                }

                // The pull runs outside any transaction. The local data it replaces is written by
                // the repository calls inside PerformSiteSyncAsync.
                bool siteSyncResult = await PerformSiteSyncAsync(uId, siteId);

                // Only a successful pull moves the site's LastSyncDate forward. That is the value
                // DoSynchronize compares with the interval to decide whether the site is due.
                if (siteSyncResult)
                {
                    esa.SyncStatus = SyncActionStatusType.Completed;
                    esa.ModifiedOn = DateTime.Now;
                    esa.EndDate = DateTime.Now;
                    siteForSync.LastSyncDate = DateTime.Now;
                    siteForSync.ModifiedOn = DateTime.Now;
                    siteForSync.SyncStatus = SyncActionStatusType.Completed;

                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Site synced successfully. Site Id - " + siteId.ToString());
                }
                else
                {
                    // A failed pull sets ShowRetry on the action. Failed rows are picked up again
                    // once the stuck check in DoSynchronize finds their StartDate older than five
                    // minutes.
                    esa.SyncStatus = SyncActionStatusType.Failed;
                    esa.ModifiedOn = DateTime.Now;
                    esa.ShowRetry = true;
                    siteForSync.ModifiedOn = DateTime.Now;
                    siteForSync.SyncStatus = SyncActionStatusType.Failed;

                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Site failed to Sync. Changed state to Failed. Site Id - " + siteId.ToString());
                }

                await SQLiteHelper.DB.RunInTransactionAsync(tran =>
                {
                    tran.Update(esa);
                    tran.Update(siteForSync);
                }).ConfigureAwait(false);

                return siteSyncResult;
            }
            catch (Exception exc)
            {
                // The catch writes Failed and ShowRetry only to the action row. The site row keeps
                // whatever status was last stored.
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Exception while syncing site: " + siteId.ToString()
                    + ". Mode: " + esa.SyncMode + ". Message: " + exc.Message, exc.StackTrace);

                esa.SyncStatus = SyncActionStatusType.Failed;
                esa.ModifiedOn = DateTime.Now;
                esa.ShowRetry = true;
                await SQLiteHelper.DB.UpdateAsync(esa).ConfigureAwait(false);

                App.EdataAppDiagnosticsService.ReportException(exc);
            }

            return false;
        }

        #region PerformSiteSyncAsync
        /// <summary>
        /// Pulls everything for one site from the service and replaces the local copies. It first
        /// gets the site's configurations. For each configuration it fetches one year of historical
        /// readings and annotations, then swaps in the sub-configurations, readings and
        /// annotations. Returns true only when the configuration list came back non-null and every
        /// step finished without an exception.
        /// </summary>
        private async Task<bool> PerformSiteSyncAsync(long uId, long siteId)
        {
            bool result = false;
            try
            {
                // Configurations
                var historicalReadings = new ConcurrentDictionary<string, List<MeasurementInstanceReading>>();
                // Both dictionaries are keyed by config.id as text. The same text is parsed back
                // to a Guid when the local rows are replaced below.
                var contextPointAndGeneralAnnotations = new ConcurrentDictionary<string, List<ContextPointAnnotations>>();
                List<ConfigurationSetup> configurationsBySiteId = null;
                // When offline the method returns false without logging, and the caller marks the
                // action Failed.
                if (App.IsConnected)
                {
                    var siteSyncStartDateTime = DateTime.Now;
                    var siteSyncEndDateTime = DateTime.Now;
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Sync started for SiteId - " + siteId.ToString() + " at : " + siteSyncStartDateTime.ToString());
                    try
                    {
                        // The two true flags and the retry handler go to
                        // GetConfigurationSetupAsync. A null result is treated below as a failed
                        // sync.
                        configurationsBySiteId = await App.EdataService.GetConfigurationSetupAsync(uId, siteId, true, true, GetConfigurationSetUpOnRetry);

                        // A null list means failure. An empty list still counts as success,
                        // leaving all local data for the site untouched and returning true.
                        if (configurationsBySiteId != null)
                        {
                            if (configurationsBySiteId.Count > 0)
                            {
                                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Configurations exists for - " + siteId.ToString() + " at : " + siteSyncStartDateTime.ToString());
                                foreach (var config in configurationsBySiteId)
                                {
                                    // The window runs from exactly one year before now up to now.
                                    // Both ends are formatted to whole seconds with no time zone,
                                    // and the window is recomputed for each configuration.
                                    var endDateTimeConfigForHistReadings = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                                    var startDateTimeConfigForHistReadings = DateTime.Now.AddYears(-1).ToString("yyyy-MM-ddTHH:mm:ss");

                                    // Readings and annotations for one configuration are requested
                                    // at the same time, but configurations are handled one after
                                    // another.
                                    var historicalReadingsTask = App.EdataService.GetHistoricalReadingsForMeasurement(uId, config.id.ToString(),
                                       startDateTimeConfigForHistReadings, endDateTimeConfigForHistReadings, GetHistoricalReadingsForMeasurementOnRetry);
                                    var contextPointAnnotationsTask = App.EdataService.GetCPAndGeneralAnnotationsByConfigIdAsync(uId, config.id.ToString(),
                                      startDateTimeConfigForHistReadings, endDateTimeConfigForHistReadings, GetCPAnnotationsSetUpOnRetry);

                                    await Task.WhenAll(new Task[]
                                    {
                                            historicalReadingsTask,
                                            contextPointAnnotationsTask
                                    }).ConfigureAwait(false);

                                    // Awaiting tasks that WhenAll has already finished only
                                    // unwraps their results. If a configuration id repeats, TryAdd
                                    // keeps the first result and drops the later one.
                                    historicalReadings.TryAdd(config.id.ToString(),
                                        await historicalReadingsTask.ConfigureAwait(false));

                                    contextPointAndGeneralAnnotations.TryAdd(config.id.ToString(),
                                        await contextPointAnnotationsTask.ConfigureAwait(false));
                                }

                                // All stored sub-configurations for the site are deleted before
                                // the fresh list is added, so configurations removed on the server
                                // disappear locally. This runs only after every fetch above has
                                // succeeded.
                                await App.EdataConfigRepo.DeleteAllSubConfigurationsAsync(siteId);

                                // The adds run at the same time, one per configuration, and all
                                // must finish before readings are replaced.
                                await Task.WhenAll(configurationsBySiteId.Select(
                                   config => App.EdataConfigRepo.AddOrUpdateSubConfiguration(config))).ConfigureAwait(false);
                            }
                            else
                            {
                                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "No Configurations exists for - " + siteId.ToString() + " at : " + siteSyncStartDateTime.ToString());
                            }

                            #region Historical Readings and Context Point and General Annotations

                            if (historicalReadings.Count > 0)
                            {
                                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", " Has Historical Readings." 
                                    + "Count: " + historicalReadings.Count.ToString());
                                foreach (var hr in historicalReadings)
                                {
                                    // The key is config.id rendered as text. If that text is not a
                                    // valid GUID, Guid.Parse throws, the inner catch sets the
                                    // result to false and the remaining keys are skipped.
                                    Guid subConfigId = Guid.Parse(hr.Key);

                                    // Readings for this site and configuration are deleted before
                                    // the add. When the service returned null for a configuration,
                                    // its local readings are cleared and nothing replaces them.
                                    await App.EdataMeasurementInstanceRepo.DeleteAllMeasurementReadingsBySiteIdConfigIdAsync(siteId, subConfigId);
                                    if (hr.Value != null)
                                    {
                                        // Each reading is stored with DataStatus.Success, which
                                        // marks it as server data rather than a submitted reading
                                        // waiting for upload.
                                        await Task.WhenAll(hr.Value.Select(
                                          mr => App.EdataMeasurementInstanceRepo.AddOrUpdateMeasurementReadingAsync(mr, DataStatus.Success, subConfigId, siteId)))
                                          .ConfigureAwait(false);
                                    }
                                }
                            }

                            if (contextPointAndGeneralAnnotations.Count > 0)
                            {
                                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", " Has contextPointAndGeneralAnnotations Readings. "
                                    + "Count: " + contextPointAndGeneralAnnotations.Count.ToString());
                                foreach (var cpAnnotation in contextPointAndGeneralAnnotations)
                                {
                                    Guid subConfigId = Guid.Parse(cpAnnotation.Key);

                                    // Annotations follow the same delete-then-add rule as
                                    // readings, per configuration, and a null list also leaves
                                    // them empty.
                                    await App.EdataMeasurementInstanceRepo.DeleteAllContextPointAnnotationsByConfigIdSiteIdAsync(siteId, subConfigId);
                                    if (cpAnnotation.Value != null)
                                    {
                                        await App.EdataMeasurementInstanceRepo.AddOrUpdateGeneralAndContextPointAnnotations(
                                               siteId, subConfigId, cpAnnotation.Value);
                                    }
                                }
                            }
                            #endregion Historical Readings and Context Point and General Annotations

                            siteSyncEndDateTime = DateTime.Now;
                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Sync ended for SiteId - " + siteId.ToString()
                                + " at : " + siteSyncEndDateTime.ToString() + ". Total Time(in Mins): " + siteSyncEndDateTime.Subtract(siteSyncStartDateTime).TotalMinutes.ToString());
                            // The result becomes true only here, after every replacement step has
                            // finished.
                            result = true;

                        }
                        else
                        {
                            siteSyncEndDateTime = DateTime.Now;
                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Sync failed for SiteId - " + siteId.ToString()
                                + " at : " + siteSyncEndDateTime.ToString() + ". Total Time(in Mins): " + siteSyncEndDateTime.Subtract(siteSyncStartDateTime).TotalMinutes.ToString());

                            // This branch handles a null configuration list, the only result that
                            // leaves the local configurations as they were and still counts as a
                            // failure.
                            result = false;
                        }
                    }
                    catch (Exception exc)
                    {
                        // Exceptions from any fetch, delete or add above end up here. Steps
                        // already finished are not undone, so a site can be left partly replaced.
                        result = false;
                        EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Exception GetConfigurationSetup. Site - " + siteId.ToString() + "Exception: " + exc.Message, exc.StackTrace);
                        App.EdataAppDiagnosticsService.ReportException(exc);
                    }
                }
            }

            catch (Exception exc)
            {
                // The outer catch covers the dictionary set-up and the connectivity check outside
                // the inner try.
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "  Exception while syncing Site - " + siteId.ToString() + "Exception: " + exc.Message, exc.StackTrace);
                App.EdataAppDiagnosticsService.ReportException(exc);
                result = false;
            }

            return result;
        }
        #endregion PerformSiteSyncAsync

        #region SaveMeasurementReadingsAndAnnotationsAsync

        /// <summary>
        /// Uploads submitted readings for the action's site and collection. On success, rows are
        /// marked Success, or deleted when empty. On a false result or an exception the action
        /// is marked Failed.
        /// </summary>
        private async Task SaveMeasurementReadingsAndAnnotationsAsync(long uId, EdataSyncActionEntity pendingSyncAction)
        {
            try
            {
                // InProgress and StartDate are written before any query or upload, so if the run
                // stops here the stuck check can later return the row to Pending.
                pendingSyncAction.SyncStatus = SyncActionStatusType.InProgress;
                pendingSyncAction.ModifiedOn = DateTime.Now;
                pendingSyncAction.StartDate = DateTime.Now;
                await SQLiteHelper.DB.UpdateAsync(pendingSyncAction);

                // Only Submitted rows for this action's site and collection are sent. Rows for
                // other collections wait for their own action.
                List<EdataMeasurementReadingEntity> measurementReadings = await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>()
                    .Where(i => i.Status == DataStatus.Submitted && i.SiteId == pendingSyncAction.SiteId && i.CollectionId == pendingSyncAction.CollectionId)
                    .ToListAsync().ConfigureAwait(false);

                List<MeasurementInstanceReading> measurementInstanceReadings = new List<MeasurementInstanceReading>();

                // Rows are grouped by context point and measurement instance, and only the first
                // row of each group is uploaded. For example, two submitted rows for the same
                // instance produce a single reading. The success branch below still goes over
                // every fetched row, including those left out here.
                List<EdataMeasurementReadingEntity> measurementReadingsModified =
                        measurementReadings.GroupBy(p => new { p.ContextPointId, p.MeasurementInstanceId }).Select(p =>
                             p.FirstOrDefault()).ToList();

                foreach (EdataMeasurementReadingEntity reading in measurementReadingsModified)
                {
                    // Seconds and smaller units are cut off, so a reading taken at 14:37:52.418 is
                    // sent as 14:37:00. The same value is used as the annotation time and as the
                    // reading's Identity.
                    var measurementInstanceDateTime = reading.MeasurementInstanceDateTime.Date + new TimeSpan(reading.MeasurementInstanceDateTime.Hour, reading.MeasurementInstanceDateTime.Minute, 0);

                    // A null ModifiedBy, and a null CreatedBy below, are sent as 0.
                    var measurementInstanceAnnotation = new MeasurementInstanceAnnotation()
                    {
                        MeasurementInstanceId = reading.MeasurementInstanceId,
                        MeasurementInstanceDateTime = measurementInstanceDateTime,
                        Annotation = reading.CurrentAnnotation,
                        IsDeleted = false,
                        ModifiedBy = reading.ModifiedBy ?? 0
                    };

                    // The reading is tagged as coming from the EData mobile app. The numeric value
                    // and its text form are both sent as stored.
                    var measurementValue = new MeasurementValue()
                    {
                        AdditionalData = new AdditionalData()
                        {
                            ReadingSourceApplication = ReadingSourceApplication.EDataMobile
                        },
                        Identity = measurementInstanceDateTime,
                        Value = reading.CurrentValue,
                        ValueText = reading.CurrentValueText
                    };

                    var measurementInstanceLite = new MeasurementInstanceLite()
                    {
                        Measurement = new MeasurementLite()
                        {
                            VelrirelNumericsUnitOrSpecies = reading.VelrirelNumericsUnitOrSpecies
                        },
                        MeasurementInstanceId = reading.MeasurementInstanceId,
                        ContextPointId = reading.ContextPointId,
                        OriginType = reading.OriginType,
                        SourceApplication = reading.SourceApplication,
                        CreatedBy = reading.CreatedBy ?? 0
                    };

                    // Each upload item bundles the annotation, the value, a small instance
                    // description and the unit name taken from the local row.
                    measurementInstanceReadings.Add(new MeasurementInstanceReading()
                    {
                        MeasurementInstanceAnnotation = measurementInstanceAnnotation,
                        MeasurementValue = measurementValue,
                        MeasurementInstanceLite = measurementInstanceLite,
                        DataCaptureDimensionalSubUnit = new DimensionalSubUnit()
                        {
                            UnitName = reading.UnitName
                        }                       
                    });
                }
                // When offline, nothing else is written, so the action keeps the InProgress status
                // saved above until the stuck check resets it.
                if (App.IsConnected)
                {
                    // An empty list is still sent when no Submitted rows were found, and a true
                    // result then completes the action.
                    if (await App.EdataService.SaveMeasurementInstanceReadingsAndAnnotationsAsync(uId, measurementInstanceReadings, SaveMeasurementReadingsAndAnnotationsOnRetry))
                    {
                        List<EdataMeasurementReadingEntity> toUpdate = new List<EdataMeasurementReadingEntity>();
                        foreach (var measurementReading in measurementReadings)
                        {
                            // A row with no value, no annotation, and text that is empty or
                            // "Select" is deleted instead of being kept. For example, a reading
                            // whose text is "Select" and whose annotation is empty is removed
                            // locally after the upload.
                            if (!measurementReading.CurrentValue.HasValue
                                && (string.IsNullOrEmpty(measurementReading.CurrentValueText)
                                    || measurementReading.CurrentValueText == "Select")
                                && string.IsNullOrEmpty(measurementReading.CurrentAnnotation))
                            {
                                await SQLiteHelper.DB.DeleteAsync(measurementReading);
                                continue;
                            }

                            measurementReading.ModifiedOn = DateTime.Now;
                            measurementReading.Status = DataStatus.Success;
                            toUpdate.Add(measurementReading);
                        }

                        // The batch update is skipped when every row was deleted, and the true
                        // argument runs it in one transaction.
                        if (toUpdate.Any())
                        {
                            await SQLiteHelper.DB.UpdateAllAsync(toUpdate, true).ConfigureAwait(false);
                        }

                        // The action is completed only after the local rows have been updated, so
                        // a failure in between leaves the action to the catch below.
                        pendingSyncAction.SyncStatus = SyncActionStatusType.Completed;
                        pendingSyncAction.ModifiedOn = DateTime.Now;
                        pendingSyncAction.EndDate = DateTime.Now;

                        await SQLiteHelper.DB.UpdateAsync(pendingSyncAction);

                        EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "saving measurement readings and annotations  synced successfully for Site : "
                            + pendingSyncAction.SiteId.ToString() + " and Configuration : "
                            + pendingSyncAction.SubConfigId.ToString() + " at : " + DateTime.Now.ToString());
                    }
                    else
                    {
                        // Failed.
                        pendingSyncAction.SyncStatus = SyncActionStatusType.Failed;
                        // A false result from the service marks the action Failed without setting
                        // ShowRetry, unlike the exception path below.
                        pendingSyncAction.ModifiedOn = DateTime.Now;
                        await SQLiteHelper.DB.UpdateAsync(pendingSyncAction);
                    }
                }
            }
            catch (Exception exc)
            {
                // ShowRetry is set only when an exception occurred. The status update here can
                // also throw, and that exception then goes up to the caller's catch.
                pendingSyncAction.SyncStatus = SyncActionStatusType.Failed;
                pendingSyncAction.ModifiedOn = DateTime.Now;
                pendingSyncAction.ShowRetry = true;
                await SQLiteHelper.DB.UpdateAsync(pendingSyncAction);

                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Exception while saving Measurement Readings And Annotations for Site : " + pendingSyncAction.SiteId.ToString()
                    + " and Configuration : " + pendingSyncAction.SubConfigId.ToString() + "Exception: " + exc.Message, exc.StackTrace);

                App.EdataAppDiagnosticsService.ReportException(exc);
            }
        }
        #endregion SaveMeasurementReadingsAndAnnotationsAsync

        #region SaveGeneralAndContextPointAnnotationsAsync
        /// <summary>
        /// Uploads Submitted context-point and general annotations for the action's collection,
        /// then marks the local rows Success or deletes the empty ones. The action ends Completed,
        /// Failed, or deleted when nothing was submitted.
        /// </summary>
        private async Task SaveCPAndGeneralAnnotationsAsync(long uId, EdataSyncActionEntity pendingSyncAction)
        {
            try
            {
                // The status is written before the query, so the stuck check in DoSynchronize can
                // recover the row if processing stops.
                pendingSyncAction.SyncStatus = SyncActionStatusType.InProgress;
                pendingSyncAction.ModifiedOn = DateTime.Now;
                pendingSyncAction.StartDate = DateTime.Now;
                await SQLiteHelper.DB.UpdateAsync(pendingSyncAction).ConfigureAwait(false);

                // The query filters on CollectionId and status only. The action's SiteId is not
                // part of it.
                List<EdataContextPointAnnotationEntity> CPannotations = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>()
                           .Where(i => i.Status == DataStatus.Submitted && i.CollectionId == pendingSyncAction.CollectionId)
                           .ToListAsync().ConfigureAwait(false);

                // Times are cut to the minute as for readings, so 09:05:41 is sent as 09:05:00.
                // Null creator and modifier ids become 0.
                List<ContextPointAnnotations> contextPointAnnotations = CPannotations.Select(EdataCPannotaion => new ContextPointAnnotations
                {
                    ContextPointAnnotationId = EdataCPannotaion.ContextPointAnnotationId,
                    ContextPointId = EdataCPannotaion.ContextPointId,
                    AnnotationType = EdataCPannotaion.AnnotationType,
                    MeasurementDateTime = EdataCPannotaion.MeasurementDateTime.Date
                    + new TimeSpan(EdataCPannotaion.MeasurementDateTime.Hour, EdataCPannotaion.MeasurementDateTime.Minute, 0),
                    Annotation = EdataCPannotaion.CurrentAnnotation,
                    ModifiedBy = EdataCPannotaion.ModifiedBy ?? 0,
                    CreatedBy = EdataCPannotaion.CreatedBy ?? 0
                }).ToList();

                // When nothing is submitted, the action is deleted rather than kept Pending. When
                // offline, the action stays InProgress until the stuck check resets it.
                if (App.IsConnected && contextPointAnnotations.Count > 0)
                {
                    // A false result marks the action Failed. An exception from the call is
                    // handled by the catch below.
                    if (await App.EdataService.SaveContextPointAnnotationAsync(uId, contextPointAnnotations, SaveGeneralAndContextPointAnnotationsOnRetry))
                    {
                        foreach (var cPannotation in CPannotations)
                        {
                            // A row whose current and previous annotations are both empty is
                            // deleted after upload rather than stored as Success.
                            if (string.IsNullOrEmpty(cPannotation.CurrentAnnotation) && string.IsNullOrEmpty(cPannotation.PreviousAnnotation))
                            {
                                await SQLiteHelper.DB.DeleteAsync(cPannotation).ConfigureAwait(false);
                                continue;
                            }
                            cPannotation.ModifiedOn = DateTime.Now;
                            cPannotation.Status = DataStatus.Success;

                        }

                        // The batch update runs in one transaction over the whole fetched list.
                        await SQLiteHelper.DB.UpdateAllAsync(CPannotations, true).ConfigureAwait(false);

                        pendingSyncAction.SyncStatus = SyncActionStatusType.Completed;
                        pendingSyncAction.ModifiedOn = DateTime.Now;
                        pendingSyncAction.EndDate = DateTime.Now;
                        await SQLiteHelper.DB.UpdateAsync(pendingSyncAction).ConfigureAwait(false);

                        EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "saving general And contextPoint annotations synced successfully for Site : "
                            + pendingSyncAction.SiteId.ToString() + " and Configuration : "
                            + pendingSyncAction.SubConfigId.ToString() + " at : " + DateTime.Now.ToString());
                    }
                    else
                    {
                        // Failed.
                        pendingSyncAction.SyncStatus = SyncActionStatusType.Failed;
                        pendingSyncAction.ModifiedOn = DateTime.Now;
                        await SQLiteHelper.DB.UpdateAsync(pendingSyncAction).ConfigureAwait(false);
                    }
                }
                else if (contextPointAnnotations.Count == 0)
                {
                    // An action with no Submitted annotations is removed, so it never comes back
                    // through the stuck check.
                    await SQLiteHelper.DB.DeleteAsync(pendingSyncAction).ConfigureAwait(false);
                }
            }
            catch (Exception exc)
            {
                // As in the readings upload, ShowRetry is set only on an exception. A plain false
                // result does not set it.
                pendingSyncAction.SyncStatus = SyncActionStatusType.Failed;
                pendingSyncAction.ModifiedOn = DateTime.Now;
                pendingSyncAction.ShowRetry = true;
                await SQLiteHelper.DB.UpdateAsync(pendingSyncAction).ConfigureAwait(false);

                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Exception while saving general And contextPoint annotations for Site : "
                    + pendingSyncAction.SiteId.ToString() + " and Configuration : "
                    + pendingSyncAction.SubConfigId.ToString() + "Exception: " + exc.Message, exc.StackTrace);

                App.EdataAppDiagnosticsService.ReportException(exc);
            }
        }
        #endregion SaveGeneralAndContextPointAnnotationsAsync

        #region Images

        /// <summary>
        /// Uploads one stored image for a SaveRBIImages action. The image details come from the
        /// action's JSON SyncParameter. The file is read from local storage and sent with only its
        /// file name. If the first upload throws, a compressed copy is sent once instead. The local
        /// file is deleted only after a successful upload.
        /// </summary>
        private async Task SyncImages(EdataSyncActionEntity esa)
        {
            long siteId = esa.SiteId;
            // The result starts as false, so a skipped or thrown upload leads to the Failed branch
            // and not to completion.
            bool? result = false;
            // The file store is obtained through the platform DependencyService, and all file
            // reads, checks, compression and deletion go through it.
            IFileStore fileStore = DependencyService.Get<IFileStore>();

            try
            {
                esa.SyncStatus = SyncActionStatusType.InProgress;
                esa.ModifiedOn = DateTime.Now;
                esa.StartDate = DateTime.Now;
                await SQLiteHelper.DB.UpdateAsync(esa).ConfigureAwait(false);

                // If SyncParameter does not deserialize to an object, or the file is missing
                // below, no status is written after InProgress, and the stuck check later returns
                // the action to Pending.
                var rapidBioImage = JsonConvert.DeserializeObject<RapidBioImage>(esa.SyncParameter);
                if (rapidBioImage != null)
                {
                    if (fileStore.DoesFileAtPathExist(rapidBioImage.ImagePath))
                    {
                        // Bytes are read using the app's image folder name and the stored path.
                        // When the read returns null, the original path and any existing
                        // ImageBytes are left in place.
                        byte[] imageBytesOptimized = fileStore.ReadFile(App.MAGICWAND_IMAGES_FOLDER_NAME, rapidBioImage.ImagePath);
                        string filePath = rapidBioImage.ImagePath;
                        if (imageBytesOptimized != null)
                        {
                            rapidBioImage.ImageBytes = imageBytesOptimized;
                            // Only the file name is sent to the service. The full path is kept in
                            // filePath for compression and deletion.
                            rapidBioImage.ImagePath = Path.GetFileName(filePath);
                        }

                        if (App.IsConnected)
                        {
                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "RBIImagesSync started for SiteId - " + siteId.ToString() + " at : " + DateTime.Now.ToString());
                            try
                            {
                                // The service call receives the retry handler. Its result is
                                // stored so the finally block and the status update below can read
                                // it.
                                var resultSaveImages = await App.EdataService.SaveRapidBioImageAsync(rapidBioImage, SaveImagesToBlobOnRetry);
                                result = resultSaveImages;
                                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "RBIImagesSync ended for SiteId - " + siteId.ToString() + " at : " + DateTime.Now.ToString());
                            }
                            catch (Exception ex)
                            {
                                // Only an exception from the first upload leads here. It is
                                // logged, and a compressed copy of the same file is uploaded once.
                                // If that second upload throws too, the exception passes through
                                // finally to the outer catch, which marks the action Failed.
                                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Exception while syncing RBIImages - " + siteId.ToString() + "Exception: " + ex.Message, ex.StackTrace);

                                byte[] imageBytesCompressed = fileStore.CompressedImage(filePath);

                                rapidBioImage.ImageBytes = imageBytesCompressed;
                                var resultSaveCompressedImage = await App.EdataService.SaveRapidBioImageAsync(rapidBioImage, SaveImagesToBlobOnRetry);
                                result = resultSaveCompressedImage;
                            }
                            finally
                            {
                                // The local file is deleted only after a true upload result. A
                                // failure to delete is logged and does not change the action's
                                // status.
                                if (result.HasValue && result.Value)
                                {
                                    try
                                    {
                                        fileStore.DeleteFile(filePath);
                                    }
                                    catch (Exception exc)
                                    {
                                        EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Exception while deleting RBIImages: " + siteId.ToString()
                                            + ". Mode: " + esa.SyncMode + ". Message: " + exc.Message, exc.StackTrace);
                                    }
                                }
                            }
                        }

                        // Completion needs a true result from either the first or the compressed
                        // upload.
                        if (result.HasValue && result.Value == true)
                        {
                            esa.SyncStatus = SyncActionStatusType.Completed;
                            esa.ModifiedOn = DateTime.Now;
                            esa.EndDate = DateTime.Now;
                            await SQLiteHelper.DB.UpdateAsync(esa).ConfigureAwait(false);

                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "RBI Images pushed successfully. Site Id - " + siteId.ToString());

                        }
                        else
                        {
                            // Offline or unsuccessful uploads are marked Failed for a later run.
                            esa.SyncStatus = SyncActionStatusType.Failed;
                            // Failed here does not set ShowRetry. The stuck check can reset the
                            // row to Pending on a later run because StartDate was set above.
                            esa.ModifiedOn = DateTime.Now;
                            await SQLiteHelper.DB.UpdateAsync(esa).ConfigureAwait(false);
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                // Any exception outside the upload attempts, such as invalid JSON or a file read
                // error, marks the action Failed and reports it.
                esa.SyncStatus = SyncActionStatusType.Failed;
                esa.ModifiedOn = DateTime.Now;
                await SQLiteHelper.DB.UpdateAsync(esa).ConfigureAwait(false);

                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Exception while syncing RBIImages: " + siteId.ToString()
                   + ". Mode: " + esa.SyncMode + ". Message: " + exc.Message, exc.StackTrace);

                App.EdataAppDiagnosticsService.ReportException(exc);
            }
        }

        #endregion Images

        #region Retry Events
        /// <summary>
        /// Retry handler for image uploads. It logs each failed attempt with its retry count. For
        /// an UnauthorizedAccessException it calls App.ValidateToken and logs whether the token was
        /// refreshed. For any other exception the same failure line is written a second time.
        /// </summary>
        private async Task SaveImagesToBlobOnRetry(Exception e, int retryCount)
        {
            EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Failed to Save RBIImages to blob. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            if (e is UnauthorizedAccessException unAuthorizedAccessException)
            {
                bool isTokenValidated = await App.ValidateToken();

                if (isTokenValidated)
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "SaveImagesToBlob-Token refreshed successfully.", unAuthorizedAccessException.StackTrace);
                }
                else
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "SaveImagesToBlob-Failed to refresh the token", unAuthorizedAccessException.StackTrace);
                }
            }
            else
            {
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Failed to Save RBIImages to blob. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Retry handler for fetching configurations. It follows the same pattern: log the attempt,
        /// and revalidate the token only when the exception is an UnauthorizedAccessException.
        /// </summary>
        private async Task GetConfigurationSetUpOnRetry(Exception e, int retryCount)
        {
            EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Failed to call GetConfigurationSetup. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            if (e is UnauthorizedAccessException unAuthorizedAccessException)
            {
                bool isTokenValidated = await App.ValidateToken();

                if (isTokenValidated)
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "GetConfigurationSetup-Token refreshed successfully.", unAuthorizedAccessException.StackTrace);
                }
                else
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "GetConfigurationSetup-Failed to refresh the token", unAuthorizedAccessException.StackTrace);
                }
            }
            else
            {
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Failed to call GetConfigurationSetup. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Retry handler for the historical-readings fetch. It logs and revalidates the token in
        /// the same way as the configuration handler.
        /// </summary>
        private async Task GetHistoricalReadingsForMeasurementOnRetry(Exception e, int retryCount)
        {
            EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Failed to call GetHistoricalReadingsForMeasurement. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            if (e is UnauthorizedAccessException unAuthorizedAccessException)
            {
                bool isTokenValidated = await App.ValidateToken();

                if (isTokenValidated)
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "GetHistoricalReadingsForMeasurement-Token refreshed successfully.", unAuthorizedAccessException.StackTrace);
                }
                else
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "GetHistoricalReadingsForMeasurement-Failed to refresh the token", unAuthorizedAccessException.StackTrace);
                }
            }
            else
            {
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Failed to call GetHistoricalReadingsForMeasurement. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Retry handler for the annotations fetch in PerformSiteSyncAsync. It has the same logging
        /// and token-check steps as the other handlers.
        /// </summary>
        private async Task GetCPAnnotationsSetUpOnRetry(Exception e, int retryCount)
        {
            EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Failed to call GetCPAnnotationsSetUp. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            if (e is UnauthorizedAccessException unAuthorizedAccessException)
            {
                bool isTokenValidated = await App.ValidateToken();

                if (isTokenValidated)
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "GetCPAnnotationsSetUp-Token refreshed successfully.", unAuthorizedAccessException.StackTrace);
                }
                else
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "GetCPAnnotationsSetUp-Failed to refresh the token", unAuthorizedAccessException.StackTrace);
                }
            }
            else
            {
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Failed to call GetCPAnnotationsSetUp. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Retry handler for the readings upload. It revalidates the token only for an
        /// UnauthorizedAccessException and otherwise just logs.
        /// </summary>
        private async Task SaveMeasurementReadingsAndAnnotationsOnRetry(Exception e, int retryCount)
        {
            EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Failed to call SaveMeasurementReadingsAndAnnotations. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            if (e is UnauthorizedAccessException unAuthorizedAccessException)
            {
                bool isTokenValidated = await App.ValidateToken();

                if (isTokenValidated)
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "SaveMeasurementReadingsAndAnnotations-Token refreshed successfully.", unAuthorizedAccessException.StackTrace);
                }
                else
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "SaveMeasurementReadingsAndAnnotations-Failed to refresh the token", unAuthorizedAccessException.StackTrace);
                }
            }
            else
            {
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Failed to call SaveMeasurementReadingsAndAnnotations. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Retry handler for the annotations upload. It logs each attempt and revalidates the token
        /// only on an UnauthorizedAccessException.
        /// </summary>
        private async Task SaveGeneralAndContextPointAnnotationsOnRetry(Exception e, int retryCount)
        {
            EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Failed to call SaveGeneralAndContextPointAnnotations. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            if (e is UnauthorizedAccessException unAuthorizedAccessException)
            {
                bool isTokenValidated = await App.ValidateToken();

                if (isTokenValidated)
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "SaveGeneralAndContextPointAnnotations-Token refreshed successfully.", unAuthorizedAccessException.StackTrace);
                }
                else
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "SaveGeneralAndContextPointAnnotations-Failed to refresh the token", unAuthorizedAccessException.StackTrace);
                }
            }
            else
            {
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent("Sync", "Failed to call SaveGeneralAndContextPointAnnotations. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            }
        }
        #endregion Retry events
    }
}
