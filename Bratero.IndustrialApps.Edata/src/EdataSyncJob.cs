/*
 * Drains a local SQLite queue of sync actions against the remote eData service. A guarded entry
 * point refreshes the stored token, hands due sites to App.ManualSyncSite and resets actions stuck
 * for over five minutes back to Pending. It then repeatedly picks one action by fixed priority and
 * dispatches it on its SyncAction string. Each handler marks its action InProgress with a
 * StartDate, then Completed, Failed or Pending, and that stored status, not an in-memory list,
 * drives the loop. State is shared through App members such as connectivity, token, the sync flag
 * and services, and SiteUpdated messages tell listeners which site changed.
 */
using Bratero.CorePlatform.Library.Base.EData;
using Bratero.CorePlatform.Library.Base.TimeSeries;
using Bratero.CorePlatform.Library.Entity.MeasurementInstances;
using Bratero.CorePlatform.Library.Entity.Measurements;
using Bratero.CorePlatform.Library.Model.DataVisualization;
using Bratero.CorePlatform.Library.Model.Measurements;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using Bratero.CorePlatform.Library.Model.Telemetry.TimeSeries;
using Bratero.CorePlatform.Library.Model.UnitConversion;
using Bratero.IndustrialApps.Edata.Dependencies;
using Bratero.IndustrialApps.Edata.Entities;
using Bratero.IndustrialApps.Edata.Extensions;
using Bratero.IndustrialApps.Edata.Helpers;
using Bratero.IndustrialApps.Edata.Models;
using Bratero.IndustrialApps.Library.AppCore.Services;
using Bratero.IndustrialPlatform.Library.Model.DataVisualization;
using Bratero.IndustrialPlatform.Library.Model.Edata;
using Bratero.IndustrialPlatform.Library.Model.EDataConfiguration;
using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Bratero.IndustrialApps.Edata
{
    /// <summary>
    /// Holds no queue state of its own; the queue lives in the SQLite tables and the flags in App
    /// members, so separate instances work on the same actions and the same IsSyncInProgress flag.
    /// </summary>
    public class EdataSyncJob
    {
        /// <summary>
        /// Age in minutes, counted from an action's StartDate, after which DoSynchronize treats an
        /// InProgress or Failed action as stuck and returns it to Pending.
        /// </summary>
        private const int mResetSiteSyncStatusInMinutes = 5;
        /// <summary>
        /// Starts the user lookup without waiting for it: InitializeUserDetails is async void, so
        /// the constructor returns before the App user fields and the diagnostics service are set.
        /// </summary>
        public EdataSyncJob()
        {
            InitializeUserDetails();
        }

        /// <summary>
        /// Set the value of LoggedInUserEmailId and LoggedInUserName in App class.
        /// </summary>
        private async void InitializeUserDetails()
        {
            // Awaits the stored users before touching App, so the placeholders and the diagnostics
            // service below appear only once this lookup has finished.
            var users = await App.EdataUserRepo.GetUserAsync();
            // Placeholders are written first so both fields hold a value even when no user row
            // exists; the first row then overwrites them.
            App.LoggedInUserEmailId = "--";
            App.LoggedInUserName = "--";
            if (users != null && users.Any())
            {
                App.LoggedInUserEmailId = users.FirstOrDefault().EmailAddress;
                App.LoggedInUserName = users.FirstOrDefault().FirstName;
            }
            // The diagnostics service is created here, after the user lookup, and the catch blocks
            // below report exceptions through it.
            App.EdataAppDiagnosticsService = new AppDiagnosticsService(new EdataAppDiagnosticsOptions());
        }

        /// <summary>
        /// Runs one pass over the queue and returns true on every path, so the result does not say
        /// whether anything synced; performFetch only adds a log line and appears in the offline
        /// message.
        /// </summary>
        public async Task<bool> DoSynchronize(bool performFetch)
        {
            // A pass is skipped while the flag is set. The flag is set only once connectivity is
            // confirmed and is cleared after both catch blocks, so an exception inside the pass
            // still releases it.
            if (App.IsSyncInProgress == false)
            {
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Sync started at: " + DateTime.Now.ToString(), null);
                try
                {
                    // Without a connection nothing is read, queued or run, and the flag is never
                    // set for this call.
                    if (App.IsConnected)
                    {
                        try
                        {
                            App.IsSyncInProgress = true;
                            if (performFetch)
                            {
                                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Sync initiated when app is not in running state.", null);
                            }

                            // Retrieve user and site details
                            var user = await App.EdataUserRepo.GetUserAsync();

                            // An empty user table or a blank token ends the pass after a log
                            // entry, with no site handed over and no action run.
                            if (user != null && user.Any())
                            {
                                if (!string.IsNullOrEmpty(user.FirstOrDefault().UserToken))
                                {
                                    // The stored token is pushed into the client service before
                                    // any remote call, so every request in this pass starts with
                                    // it; the retry callbacks may later refresh it through
                                    // App.ValidateToken.
                                    App.UserAccessToken = user.FirstOrDefault().UserToken;
                                    App.EdataClientService.UpdateToken(App.UserAccessToken);
                                    // OrderByDescending on IsFavourite puts favourite sites (true)
                                    // ahead of the rest, so they are handed to ManualSyncSite
                                    // first.
                                    var allSites = await SQLiteHelper.DB.Table<EdataSitesEntity>().OrderByDescending(s => s.IsFavourite).ToListAsync();
                                    foreach (var site in allSites)
                                    {
                                        // A site that has never synced has no LastSyncDate and is
                                        // handed over in Auto mode; any other site is handed over
                                        // only when its last sync is older than the interval.
                                        if (site.LastSyncDate == null)
                                        {
                                            await App.ManualSyncSite(site.ToUIModel(), "Auto", false);
                                        }
                                        else
                                        {
                                            var lastSyncDate = site.LastSyncDate;
                                            // Example: with an interval of 24 hours, a pass at
                                            // 12:00 compares against 12:00 the day before; a site
                                            // last synced at 11:00 that day is handed over, one
                                            // synced at 13:00 is not.
                                            if (lastSyncDate < DateTime.Now.Subtract(new TimeSpan(App.SITES_TO_SYNC_INTERVAL_HOURS, 0, 0)))
                                            {
                                                await App.ManualSyncSite(site.ToUIModel(), "Auto", false);
                                            }
                                        }
                                    }
                                    // This list only decides whether the loop starts and is
                                    // reloaded each iteration; its contents are never processed
                                    // directly, since GetNextSyncActionAsync picks the action from
                                    // its own query.
                                    List<EdataSyncActionEntity> pendingSyncActions = new List<EdataSyncActionEntity>();
                                    pendingSyncActions = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(psa => psa.SyncStatus == SyncActionStatusType.Pending)
                                                                                                        ?.OrderBy(o => o.ModifiedOn)?.ToListAsync();

                                    // InProgress and Failed actions are loaded together, so both
                                    // an attempt that never finished and an earlier failure can be
                                    // reset below.
                                    var executingPendingSyncActions = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(psa => psa.SyncStatus == SyncActionStatusType.InProgress || psa.SyncStatus == SyncActionStatusType.Failed)
                                                                                                        ?.OrderBy(o => o.ModifiedOn)?.ToListAsync();

                                    //Any SyncAction which is in InProgress or Failed status for more than 5 minutes needs to be restarted as it might be stuck.  
                                    var stuckDateTime = DateTime.Now.Subtract(new TimeSpan(0, mResetSiteSyncStatusInMinutes, 0));
                                    // Example: a pass at 10:07 gives a cutoff of 10:02; an action
                                    // with StartDate 10:01 is reset, one with 10:03 is left alone
                                    // for this pass. Because StartDate is used rather than
                                    // ModifiedOn, a Failed action waits five minutes from when its
                                    // attempt began.
                                    executingPendingSyncActions = executingPendingSyncActions?.Where(psa => psa.StartDate < stuckDateTime)?.ToList();
                                    if (executingPendingSyncActions != null && executingPendingSyncActions.Any())
                                    {
                                        foreach (var syncActionForStuckSite in executingPendingSyncActions)
                                        {
                                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), $"Sync action for Site Id {syncActionForStuckSite.SiteId} is stuck for more than {mResetSiteSyncStatusInMinutes} minutes. SyncAction: {syncActionForStuckSite.SyncAction}. Resetting the state to Pending for next execution.", null);
                                            // ModifiedOn is set to now, so a reset action sorts
                                            // behind actions already Pending wherever the queue is
                                            // ordered by ModifiedOn.
                                            syncActionForStuckSite.SyncStatus = SyncActionStatusType.Pending;
                                            syncActionForStuckSite.ModifiedOn = DateTime.Now;

                                            await SQLiteHelper.DB.UpdateAsync(syncActionForStuckSite);
                                            // Adding the reset action makes the count non-zero, so
                                            // the loop starts even when nothing was Pending before
                                            // the reset.
                                            pendingSyncActions.Add(syncActionForStuckSite);
                                        }
                                    }

                                    // Each iteration handles one action and then reloads the
                                    // Pending rows; losing the connection stops the loop before
                                    // the next action is picked.
                                    while (pendingSyncActions.Count > 0 && App.IsConnected)
                                    {
                                        // The user row is re-read on every iteration, so a token
                                        // cleared while the pass runs stops further uploads.
                                        user = await App.EdataUserRepo.GetUserAsync();
                                        if (string.IsNullOrEmpty(user.FirstOrDefault().UserToken))
                                        {
                                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Exiting the pending actions sync as UserToken is empty.", null);
                                            break;
                                        }

                                        // An action whose upload fails is marked Failed, so it is
                                        // not chosen again in this run; the stuck-reset returns it
                                        // to Pending on a later run.
                                        var pendingSyncAction = await GetNextSyncActionAsync();
                                        // Null means no Pending action fits any priority bucket,
                                        // for example when only image actions remain and
                                        // App.Instance is null. Without this break the loop would
                                        // keep re-reading the same Pending rows.
                                        if (pendingSyncAction == null)
                                        {
                                            break;
                                        }
                                        // The site id is captured before dispatch so the
                                        // SiteUpdated message below names the site of the action
                                        // just handled, whatever status that action ended in.
                                        long siteId = pendingSyncAction.SiteId;
                                        if (pendingSyncAction != null)
                                        {
                                            // Dispatch compares the stored string with the enum
                                            // names. Each handler writes its action's status back
                                            // to SQLite itself, and that write is what removes the
                                            // action from the Pending query.
                                            switch (pendingSyncAction.SyncAction)
                                            {
                                                case nameof(SyncActionType.SaveMeasurementReading):
                                                    await SaveMeasurementReadingsAndAnnotationsAsync(user.FirstOrDefault().UserId, pendingSyncAction);
                                                    break;

                                                case nameof(SyncActionType.SaveGeneralAnnotation):
                                                    await SaveCPAndGeneralAnnotationsAsync(user.FirstOrDefault().UserId, pendingSyncAction);
                                                    break;

                                                case nameof(SyncActionType.SyncSite):
                                                    await PerformSiteSyncActionAsync(user.FirstOrDefault().UserId, pendingSyncAction);
                                                    break;

                                                case nameof(SyncActionType.SaveRBIImages):
                                                    await SyncImages(pendingSyncAction);
                                                    break;

                                                // An unrecognised action string is not touched here;
                                                // GetNextSyncActionAsync does not return one, since
                                                // each of its buckets matches a known string.
                                                default:
                                                    break;
                                            }
                                        }

                                        // The message is sent only when App.Instance exists, so a
                                        // pass with no app instance updates the database without
                                        // notifying anyone.
                                        if (App.Instance != null)
                                        {
                                            MessagingCenter.Send<object, long>(this, MessageSubscribersType.SiteUpdated.ToString(), siteId);
                                        }

                                        // The handled action has normally left Pending, so the set
                                        // shrinks each time. An offline image upload puts its
                                        // action back to Pending, and the IsConnected check in the
                                        // loop condition then ends the loop.
                                        pendingSyncActions = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(psa => psa.SyncStatus == SyncActionStatusType.Pending).OrderBy(o => o.ModifiedOn).ToListAsync();
                                    }
                                }
                                else
                                {
                                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Exiting the sync job as UserToken is empty.", null);
                                }
                            }
                            else
                            {
                                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "User information is not available.", null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception that escapes a handler abandons the remaining actions;
                            // they keep their stored statuses for the next pass, where the stuck
                            // check can reset them.
                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Exception: " + ex.Message, ex.StackTrace);
                            App.EdataAppDiagnosticsService.ReportException(ex);
                            // Let's not do IsSyncInProgress = false; within finally to prevent a stuck state
                        }
                    }
                    else
                    {
                        EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "No Network connectivity. " + performFetch.ToString(), null);
                    }
                }
                catch (Exception ex)
                {
                    // Covers the connectivity check and logging outside the inner try, and logs
                    // the full exception text instead of reporting it to diagnostics.
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Exception in DoSynchronize " + ex?.ToString(), null);
                }

                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Sync ended at: " + DateTime.Now.ToString(), null);
                // Cleared on every path that entered this branch, so the next call can run even
                // after an exception.
                App.IsSyncInProgress = false;
            }
            else
            {
                // The queue is not touched, and the call still returns true.
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Previous sync is still in progress. " + DateTime.Now.ToString(), null);
            }
            return true;
        }

        /// <summary>
        /// Chooses one action by fixed priority: measurement readings, then general annotations,
        /// then manual site syncs, then automatic site syncs, and images last, only while
        /// App.Instance exists. Within each bucket the oldest action wins.
        /// </summary>
        private async Task<EdataSyncActionEntity> GetNextSyncActionAsync()
        {
            // Queried afresh on each call, so the statuses written by the previous handler are
            // seen; only Pending rows are considered.
            List<EdataSyncActionEntity> syncActions = await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(psa => psa.SyncStatus == SyncActionStatusType.Pending).OrderBy(o => o.ModifiedOn).ToListAsync();

            // Always sync measurement readings followed by annotations
            var measurementReadingSyncActions = syncActions.Where(psa => psa.SyncAction == "SaveMeasurementReading")?.OrderBy(o => o.CreatedOn).ToList();
            // Readings are ordered by CreatedOn, not ModifiedOn, so they go up in the order they
            // were first queued even after a reset has given one of them a later ModifiedOn.
            if (measurementReadingSyncActions != null && measurementReadingSyncActions.Any())
            {
                return measurementReadingSyncActions.FirstOrDefault();
            }

            // Annotations use the same CreatedOn order and are reached only when no reading action
            // is Pending.
            var contextPointAndGeneralAnnotationSyncActions = syncActions.Where(psa => psa.SyncAction == "SaveGeneralAnnotation")?.OrderBy(o => o.CreatedOn).ToList();
            if (contextPointAndGeneralAnnotationSyncActions != null && contextPointAndGeneralAnnotationSyncActions.Any())
            {
                return contextPointAndGeneralAnnotationSyncActions.FirstOrDefault();
            }

            //Sync the site if it is triggered manually.
            var manualSiteSyncActions = syncActions.Where(psa => psa.SyncStatus == SyncActionStatusType.Pending && psa.SyncAction == "SyncSite" && psa.SyncMode == "Manual")?.OrderBy(o => o.ModifiedOn).ToList();
            // Site syncs are ordered by ModifiedOn, so a site reset from a stuck state moves
            // behind sites queued before the reset.
            if (manualSiteSyncActions != null && manualSiteSyncActions.Any())
            {
                return manualSiteSyncActions.FirstOrDefault();
            }

            //Sync the site if it is in PendingQueue
            var autoSiteSyncActions = syncActions.Where(psa => psa.SyncStatus == SyncActionStatusType.Pending && psa.SyncAction == "SyncSite" && psa.SyncMode == "Auto")?.OrderBy(o => o.ModifiedOn).ToList();
            // Automatic site syncs are reached only when no reading, annotation or manual site
            // action is Pending.
            if (autoSiteSyncActions != null && autoSiteSyncActions.Any())
            {
                return autoSiteSyncActions.FirstOrDefault();
            }
            // With no App.Instance, image actions are skipped and stay Pending; the caller then
            // gets null and ends its loop.
            if (App.Instance != null)
            {
                //Sync images only when app is in foreground.
                var autoImageSyncActions = syncActions.Where(psa => psa.SyncStatus == SyncActionStatusType.Pending && psa.SyncAction == "SaveRBIImages")?.OrderBy(o => o.ModifiedOn).ToList();
                if (autoImageSyncActions != null && autoImageSyncActions.Any())
                {
                    return autoImageSyncActions.FirstOrDefault();
                }
            }

            // Null is also returned when the only Pending SyncSite actions carry a SyncMode other
            // than Manual or Auto.
            return null;
        }

        /// <summary>
        /// Updates the sync-action table with the status of the sync-action.
        /// </summary>
        private async Task<bool> PerformSiteSyncActionAsync(long uId, EdataSyncActionEntity esa)
        {
            // Wraps PerformSiteSyncAsync with status bookkeeping on both the action and its site
            // row. Both go InProgress before the download and then both Completed or both Failed.
            // The StartDate written here is what the five-minute stuck check measures from.
            // Returns the download result, or false on exception.
            long siteId = esa.SiteId;
            try
            {
                esa.SyncStatus = SyncActionStatusType.InProgress;
                esa.ModifiedOn = DateTime.Now;
                esa.StartDate = DateTime.Now;
                await SQLiteHelper.DB.UpdateAsync(esa);
                //mark the site status as In progress
                var siteForSync = await SQLiteHelper.DB.Table<EdataSitesEntity>().FirstOrDefaultAsync(s => s.SiteId == esa.SiteId);
                siteForSync.ModifiedOn = DateTime.Now;
                siteForSync.SyncStatus = SyncActionStatusType.InProgress;
                await SQLiteHelper.DB.UpdateAsync(siteForSync);
                // This message lets a listening page show the site as syncing before the download
                // starts; DoSynchronize sends another once this method returns.
                if (App.Instance != null)
                {
                    MessagingCenter.Send<object, long>(this, MessageSubscribersType.SiteUpdated.ToString(), esa.SiteId);
                }                            

                // Get the configurations for the pending site sync action                            
                var siteSyncResult = await PerformSiteSyncAsync(uId, siteId);

                if (siteSyncResult)
                {
                    //mark the sync action status as completed
                    esa.SyncStatus = SyncActionStatusType.Completed;
                    esa.ModifiedOn = DateTime.Now;
                    esa.EndDate = DateTime.Now;
                    await SQLiteHelper.DB.UpdateAsync(esa);

                    //mark the site status as completed and last-sync datetime to current datetime
                    siteForSync.LastSyncDate = DateTime.Now;
                    siteForSync.ModifiedOn = DateTime.Now;
                    siteForSync.SyncStatus = SyncActionStatusType.Completed;
                    await SQLiteHelper.DB.UpdateAsync(siteForSync);
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Site synced successfully. Site Id - " + siteId.ToString(), null);
                }
                else
                {
                    esa.SyncStatus = SyncActionStatusType.Failed;
                    esa.ModifiedOn = DateTime.Now;
                    // In this class ShowRetry is set here and in the catch blocks of the two
                    // upload handlers; a plain false from an upload call leaves it unchanged.
                    esa.ShowRetry = true;

                    await SQLiteHelper.DB.UpdateAsync(esa);

                    //mark the site status as failed
                    siteForSync.ModifiedOn = DateTime.Now;
                    siteForSync.SyncStatus = SyncActionStatusType.Failed;
                    await SQLiteHelper.DB.UpdateAsync(siteForSync);
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Site failed to Sync. Changed state to Failed. Site Id - " + esa.SiteId.ToString(), null);

                }

                return siteSyncResult;
            }
            catch (Exception ex)
            {
                // An exception raised before the site row is written leaves the site's SyncStatus
                // unchanged, while the action keeps whatever status was last stored.
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Exception while syncing site: " + esa.SiteId.ToString() + ". Mode: " + esa.SyncMode + ". Message: " + ex.Message, ex.StackTrace);
                App.EdataAppDiagnosticsService.ReportException(ex);
                return false; // always an exception
            }
        }

        /// <summary>
        /// Checks for the configurations available for a given site. If there are configurations present, download the historical readings and annotations for the given configurations and site.  
        /// </summary>
        /// <param name="uId"></param>
        /// <param name="siteId"></param>
        private async Task<bool> PerformSiteSyncAsync(long uId, long siteId)
        {
            // A site is always considered synced irrespective of whether configurations exist or not.
            // When a site-sync operation fails, it'll be retried from AppDiag.
            bool siteSyncResult = false;
            // Returns true once the configuration call returns a list, empty or not. It returns
            // false when that call returns null or throws, or when the device is offline. All
            // remote reads finish before any local delete, so a failure while downloading leaves
            // the stored readings, annotations and sub-configurations as they were.
            try
            {
                // Keyed by the configuration id as a string, which is parsed back to a Guid when
                // writing; TryAdd keeps the first entry if the same id comes back twice.
                ConcurrentDictionary<string, List<MeasurementInstanceReading>> historicalReadings = new ConcurrentDictionary<string, List<MeasurementInstanceReading>>();
                ConcurrentDictionary<string, List<ContextPointAnnotations>> contextPointAndGeneralAnnotations = new ConcurrentDictionary<string, List<ContextPointAnnotations>>();
                List<ConfigurationSetup> configurationsBySiteId = null;
                // When offline, nothing is fetched and the method returns false without a log
                // entry.
                if (App.IsConnected)
                {
                    var siteSyncStartDateTime = DateTime.Now;
                    var syncEndDateTime = DateTime.Now;
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Sync started for SiteId - " + siteId.ToString() + " at : " + siteSyncStartDateTime.ToString(), null);

                    // get the configurations for the site
                    try
                    {
                        // The service invokes the callback on each failed attempt with the
                        // exception and the retry count.
                        configurationsBySiteId = await App.EdataService.GetConfigurationSetupAsync(uId, siteId, true, true, GetConfigurationSetUpOnRetry);
                        if (configurationsBySiteId != null)
                        {
                            if (configurationsBySiteId.Count > 0)
                            {
                                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Configurations exists for - " + siteId.ToString() + " at : " + siteSyncStartDateTime.ToString(), null);

                                //Get the latest readings and annotations from cloud
                                foreach (var config in configurationsBySiteId)
                                {
                                    // Both bounds are formatted to the second with no offset and
                                    // cover the six months up to now. They are computed inside the
                                    // loop, so each configuration gets its own window. AddMonths
                                    // clamps the day to the last day of the target month when
                                    // needed.
                                    var lastDate = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                                    var startDate = DateTime.Now.AddMonths(-6).ToString("yyyy-MM-ddTHH:mm:ss");
                                    // Readings and annotations are fetched one configuration at a
                                    // time, each awaited before the next; an exception from either
                                    // call aborts the whole site sync through the catch below.
                                    var subConfigHistoricalReadings = await App.EdataService.GetHistoricalReadingsForMeasurement(uId, config.id.ToString(), startDate, lastDate, GetHistoricalReadingsForMeasurementOnRetry);
                                    historicalReadings.TryAdd(config.id.ToString(), subConfigHistoricalReadings);

                                    var pointAnnotations = await App.EdataService.GetCPAndGeneralAnnotationsByConfigIdAsync(uId, config.id.ToString(), startDate, lastDate, GetCPAnnotationsSetUpOnRetry);
                                    contextPointAndGeneralAnnotations.TryAdd(config.id.ToString(), pointAnnotations);
                                }
                                //purge all the subconfiguration details for the site
                                await App.EdataConfigRepo.DeleteAllSubConfigurationsAsync(siteId);
                                //and add all available subconfigurations for the site
                                foreach (var subConfiguration in configurationsBySiteId)
                                {
                                    await App.EdataConfigRepo.AddOrUpdateSubConfiguration(subConfiguration);
                                }
                            }
                            else
                            {
                                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "No Configurations exists for - " + siteId.ToString() + " at : " + siteSyncStartDateTime.ToString(), null);
                            }

                            // Readings are replaced per configuration. The rows for the site and
                            // configuration are deleted, then each downloaded reading is stored as
                            // Success, which keeps it out of the Submitted filter the upload
                            // handler uses.
                            if (historicalReadings.Count > 0)
                            {
                                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), " Has Historical Readings.Count: " + historicalReadings.Count.ToString(), null);

                                foreach (var hr in historicalReadings)
                                {
                                    Guid subConfigId = Guid.Parse(hr.Key);
                                    //remove previous readings for the given configuration and site
                                    await App.EdataMeasurementInstanceRepo.DeleteAllMeasurementReadingsBySiteIdConfigIdAsync(siteId, subConfigId);
                                    // A null reading list still clears that configuration's stored
                                    // readings and leaves none in their place.
                                    if (hr.Value != null)
                                    {
                                        foreach (var measurementInstance in hr.Value)
                                        {
                                            await App.EdataMeasurementInstanceRepo.AddOrUpdateMeasurementReadingAsync(measurementInstance,IndustrialApps.Edata.Models.DataStatus.Success, subConfigId, siteId);
                                        }
                                    }
                                }
                            }

                            if (contextPointAndGeneralAnnotations.Count > 0)
                            {
                                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), " Has contextPointAndGeneralAnnotations Readings. Count: " + contextPointAndGeneralAnnotations.Count.ToString(), null);
                              
                                // Annotations follow the same delete-then-add pattern per
                                // configuration, but each configuration's list is written in a
                                // single repository call.
                                foreach (var cpAnnotation in contextPointAndGeneralAnnotations)
                                {
                                    Guid subConfigId = Guid.Parse(cpAnnotation.Key);
                                    //remove all the context point and general anntoations for the given sub config and site
                                    await App.EdataMeasurementInstanceRepo.DeleteAllContextPointAnnotationsByConfigIdSiteIdAsync(siteId,subConfigId);

                                    if (cpAnnotation.Value != null)
                                    {
                                        await App.EdataMeasurementInstanceRepo.AddOrUpdateGeneralAndContextPointAnnotations(siteId, subConfigId, cpAnnotation.Value);
                                    }
                                }
                            }
                            syncEndDateTime = DateTime.Now;
                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Sync ended for SiteId - " + siteId.ToString() + " at : " + syncEndDateTime.ToString() + ". Total Time(in Mins): " + syncEndDateTime.Subtract(siteSyncStartDateTime).TotalMinutes.ToString(), null);
                            // Reached for both a non-empty and an empty configuration list, so a
                            // site with no configurations still counts as synced.
                            siteSyncResult = true;
                        }
                        else
                        {
                            // A null configuration list counts as a failure, and
                            // PerformSiteSyncActionAsync then marks both the action and the site
                            // Failed.
                            syncEndDateTime = DateTime.Now;
                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Sync failed for SiteId - " + siteId.ToString() + " at : " + syncEndDateTime.ToString() + ". Total Time(in Mins): " + syncEndDateTime.Subtract(siteSyncStartDateTime).TotalMinutes.ToString(), null);
                            siteSyncResult = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Covers every remote and local call after the offline check; the outer
                        // catch only sees failures before it, such as in the dictionary setup.
                        siteSyncResult = false;
                        EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Exception GetConfigurationSetup. Site - " + siteId.ToString() + "Exception: " + ex.Message, ex.StackTrace);
                        App.EdataAppDiagnosticsService.ReportException(ex);
                    }
                }
            }
            catch (Exception e)
            {
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "  Exception while syncing Site - " + siteId.ToString() + "Exception: " + e.Message, e.StackTrace);
                App.EdataAppDiagnosticsService.ReportException(e);
                siteSyncResult = false;
            }

            return siteSyncResult;
        }

        /// <summary>
        /// Uploads all Submitted readings for the action's site and collection in one call, then
        /// marks them Success or deletes emptied ones and completes the action. If the device is
        /// offline after the rows are read, no upload happens and the action stays InProgress until
        /// the stuck check returns it to Pending.
        /// </summary>
        private async Task SaveMeasurementReadingsAndAnnotationsAsync(long uId, EdataSyncActionEntity pendingSyncAction)
        {
            try
            {
                pendingSyncAction.SyncStatus = SyncActionStatusType.InProgress;
                pendingSyncAction.ModifiedOn = DateTime.Now;
                pendingSyncAction.StartDate = DateTime.Now;
                await SQLiteHelper.DB.UpdateAsync(pendingSyncAction);

                // Rows are matched on both SiteId and CollectionId; an empty result still leads to
                // an upload call with an empty list when online.
                var measurementReadings = await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().Where(i => i.Status == DataStatus.Submitted && i.SiteId == pendingSyncAction.SiteId && i.CollectionId == pendingSyncAction.CollectionId).ToListAsync();
                List<MeasurementInstanceReading> measurementInstanceReading = new List<MeasurementInstanceReading>();
                foreach (var measurementReading in measurementReadings)
                {
                    // Timestamps are cut to the minute: 14:35:52.123 becomes 14:35:00 on the same
                    // date. The value below uses the same expression, so the annotation and the
                    // value carry identical times.
                    MeasurementInstanceAnnotation measurementInstanceAnnotation = new MeasurementInstanceAnnotation()
                    {
                        MeasurementInstanceId = measurementReading.MeasurementInstanceId,
                        MeasurementInstanceDateTime = measurementReading.MeasurementInstanceDateTime.Date + new TimeSpan(measurementReading.MeasurementInstanceDateTime.Hour, measurementReading.MeasurementInstanceDateTime.Minute, 0),
                        Annotation = measurementReading.CurrentAnnotation,
                        IsDeleted = false
                    };
                    // ModifiedBy and CreatedBy are copied only when present; otherwise the model
                    // keeps its default.
                    if (measurementReading.ModifiedBy.HasValue)
                    {
                        measurementInstanceAnnotation.ModifiedBy = measurementReading.ModifiedBy.Value;
                    }

                    // Each uploaded value is tagged with EDataApp as its reading source
                    // application.
                    MeasurementValue measurementValue = new MeasurementValue()
                    {
                        AdditionalData = new AdditionalData() { ReadingSourceApplication = ReadingSourceApplication.EDataApp },
                        Identity = measurementReading.MeasurementInstanceDateTime.Date + new TimeSpan(measurementReading.MeasurementInstanceDateTime.Hour, measurementReading.MeasurementInstanceDateTime.Minute, 0),
                        Value = measurementReading.CurrentValue,
                        ValueText = measurementReading.CurrentValueText
                    };

                    MeasurementInstanceLite measurementInstanceLite = new MeasurementInstanceLite()
                    {
                        Measurement = new MeasurementLite()
                        {
                            VelrirelNumericsUnitOrSpecies = measurementReading.VelrirelNumericsUnitOrSpecies
                        },
                        MeasurementInstanceId = measurementReading.MeasurementInstanceId,
                        ContextPointId =  measurementReading.ContextPointId,
                        OriginType = measurementReading.OriginType,
                        SourceApplication = measurementReading.SourceApplication
                    };
                    if (measurementReading.CreatedBy.HasValue)
                    {
                        measurementInstanceLite.CreatedBy = measurementReading.CreatedBy.Value;
                    }

                    measurementInstanceReading.Add(new MeasurementInstanceReading()
                    {
                        MeasurementInstanceAnnotation = measurementInstanceAnnotation,
                        MeasurementValue = measurementValue,
                        MeasurementInstanceLite = measurementInstanceLite,
                        DataCaptureDimensionalSubUnit = new DimensionalSubUnit()
                        {
                            UnitName = measurementReading.UnitName
                        }
                    });
                }

                if (App.IsConnected)
                {
                    //Save readings and annotations only if the network is available                          
                    var isApiCallSuccessful = await App.EdataService.SaveMeasurementInstanceReadingsAndAnnotationsAsync(uId, measurementInstanceReading, SaveMeasurementReadingsAndAnnotationsOnRetry);
                    if (isApiCallSuccessful)
                    {
                        foreach (var measurementReading in measurementReadings)
                        {
                            // A reading with no numeric value, no text or the text "Select", and
                            // no annotation is deleted after upload rather than kept. Example:
                            // value null, text "Select", empty annotation is deleted; the same
                            // with an annotation is kept as Success.
                            if (!measurementReading.CurrentValue.HasValue)
                            {
                                if (string.IsNullOrEmpty(measurementReading.CurrentValueText) || measurementReading.CurrentValueText == "Select")
                                {
                                    if (string.IsNullOrEmpty(measurementReading.CurrentAnnotation))
                                    {
                                        await SQLiteHelper.DB.DeleteAsync(measurementReading);
                                        continue;
                                    }
                                }
                            }
                            measurementReading.ModifiedOn = DateTime.Now;
                            // Success takes the row out of the Submitted filter, so a later upload
                            // of the same collection does not send it again.
                            measurementReading.Status = DataStatus.Success;

                           await SQLiteHelper.DB.UpdateAsync(measurementReading);
                        }

                        pendingSyncAction.SyncStatus = SyncActionStatusType.Completed;
                        pendingSyncAction.ModifiedOn = DateTime.Now;
                        pendingSyncAction.EndDate = DateTime.Now;
                        await SQLiteHelper.DB.UpdateAsync(pendingSyncAction);
                        EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "saving measurement readings and annotations  synced successfully for Site : " + pendingSyncAction.SiteId.ToString() + " and Configuration : " + pendingSyncAction.SubConfigId.ToString() + " at : " + DateTime.Now.ToString(), null);
                    }
                    else
                    {
                        // A portal call that returns false marks the action Failed without
                        // ShowRetry, so the stuck-reset retries it on a later run; an exception
                        // marks it Failed with ShowRetry.
                        pendingSyncAction.SyncStatus = SyncActionStatusType.Failed;
                        pendingSyncAction.ModifiedOn = DateTime.Now;
                        await SQLiteHelper.DB.UpdateAsync(pendingSyncAction);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception leaves the local rows in whatever state they had reached; rows
                // still Submitted are sent again when the action runs again.
                pendingSyncAction.SyncStatus = SyncActionStatusType.Failed;
                pendingSyncAction.ModifiedOn = DateTime.Now;
                pendingSyncAction.ShowRetry = true;
                await SQLiteHelper.DB.UpdateAsync(pendingSyncAction);
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Exception while saving Measurement Readings And Annotations for Site : " + pendingSyncAction.SiteId.ToString() + " and Configuration : " + pendingSyncAction.SubConfigId.ToString() + "Exception: " + ex.Message, ex.StackTrace);
                App.EdataAppDiagnosticsService.ReportException(ex);
            }
        }

        /// <summary>
        /// Uploads Submitted context point and general annotations for the action's collection,
        /// then deletes those with no current or previous text and marks the rest Success. Unlike
        /// the readings handler, rows are matched on CollectionId only, not SiteId.
        /// </summary>
        private async Task SaveCPAndGeneralAnnotationsAsync(long uId, EdataSyncActionEntity pendingSyncAction)
        {
            try
            {
                pendingSyncAction.SyncStatus = SyncActionStatusType.InProgress;
                pendingSyncAction.ModifiedOn = DateTime.Now;
                pendingSyncAction.StartDate = DateTime.Now;
                await SQLiteHelper.DB.UpdateAsync(pendingSyncAction);
                var CPannotations = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.Status == DataStatus.Submitted && i.CollectionId == pendingSyncAction.CollectionId).ToListAsync();
                List<ContextPointAnnotations> ContextPointAnnotations = new List<ContextPointAnnotations>();
                foreach (var annotation in CPannotations)
                {
                    ContextPointAnnotations cpAnnotations = new ContextPointAnnotations()
                    {
                        ContextPointAnnotationId = annotation.ContextPointAnnotationId,
                        ContextPointId = annotation.ContextPointId,
                        AnnotationType = annotation.AnnotationType,
                        MeasurementDateTime = annotation.MeasurementDateTime.Date + new TimeSpan(annotation.MeasurementDateTime.Hour, annotation.MeasurementDateTime.Minute, 0),
                        Annotation = annotation.CurrentAnnotation,
                    };

                    if (annotation.ModifiedBy.HasValue)
                    {
                        cpAnnotations.ModifiedBy = annotation.ModifiedBy.Value;
                    }

                    if (annotation.CreatedBy.HasValue)
                    {
                        cpAnnotations.CreatedBy = annotation.CreatedBy.Value;
                    }

                    ContextPointAnnotations.Add(cpAnnotations);
                }
                // The upload is skipped when offline or when there is nothing to send; either way
                // the action keeps its InProgress status until the stuck check resets it.
                if (App.IsConnected && ContextPointAnnotations.Count>0)
                {
                    //Proceed saving data in edata portal when network is available.                              
                    var isApiCallSuccessful = await App.EdataService.SaveContextPointAnnotationAsync(uId, ContextPointAnnotations, SaveGeneralAndContextPointAnnotationsOnRetry);
                    if (isApiCallSuccessful)
                    {
                        foreach (var annotation in CPannotations)
                        {
                            // A row is deleted only when both the current and the previous text
                            // are empty; an annotation that had text and was then cleared keeps
                            // its row as Success.
                            if (string.IsNullOrEmpty(annotation.CurrentAnnotation) && string.IsNullOrEmpty(annotation.PreviousAnnotation))
                            {
                                await SQLiteHelper.DB.DeleteAsync(annotation);
                            }
                            else
                            {
                                annotation.ModifiedOn = DateTime.Now;
                                annotation.Status = DataStatus.Success;

                                await SQLiteHelper.DB.UpdateAsync(annotation);
                            }                           
                        }
                        pendingSyncAction.SyncStatus = SyncActionStatusType.Completed;
                        pendingSyncAction.ModifiedOn = DateTime.Now;
                        pendingSyncAction.EndDate = DateTime.Now;
                        await SQLiteHelper.DB.UpdateAsync(pendingSyncAction);
                        EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "saving general And contextPoint annotations synced successfully for Site : " + pendingSyncAction.SiteId.ToString() + " and Configuration : " + pendingSyncAction.SubConfigId.ToString() + " at : " + DateTime.Now.ToString(), null);
                    }
                    else
                    {
                        // A false result marks the action Failed without ShowRetry, as in the
                        // readings handler.
                        pendingSyncAction.SyncStatus = SyncActionStatusType.Failed;
                        pendingSyncAction.ModifiedOn = DateTime.Now;
                        await SQLiteHelper.DB.UpdateAsync(pendingSyncAction);
                    }
                }
            }
            catch (Exception ex)
            {
                pendingSyncAction.SyncStatus = SyncActionStatusType.Failed;
                pendingSyncAction.ModifiedOn = DateTime.Now;
                pendingSyncAction.ShowRetry = true;
                await SQLiteHelper.DB.UpdateAsync(pendingSyncAction);
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Exception while saving general And contextPoint annotations for Site : " + pendingSyncAction.SiteId.ToString() + " and Configuration : " + pendingSyncAction.SubConfigId.ToString() + "Exception: " + ex.Message, ex.StackTrace);
                App.EdataAppDiagnosticsService.ReportException(ex);
            }
        }

        /// <summary>
        /// Updates the sync-action table with the status of the sync-action.
        /// </summary>
        private async Task SyncImages(EdataSyncActionEntity esa)
        {
            // Uploads one image described by the JSON in SyncParameter and deletes the local file
            // after a successful upload. A first upload that throws is retried once with a
            // compressed copy of the file. If that retry also throws, the exception passes through
            // the finally block to the outer catch and the action is marked Failed.
            long siteId = esa.SiteId;
            bool? result = false;
            try
            {
                esa.SyncStatus = SyncActionStatusType.InProgress;
                esa.ModifiedOn = DateTime.Now;
                esa.StartDate = DateTime.Now;
                await SQLiteHelper.DB.UpdateAsync(esa);

                // Get the image files   

                RapidBioImage rapidBioImage = JsonConvert.DeserializeObject<RapidBioImage>(esa.SyncParameter);

                // Existence is checked on ImagePath alone, while the read below also passes the
                // images folder name.
                if (DependencyService.Get<IFileSystem>().DoesFileAtPathExist(rapidBioImage.ImagePath))
                {

                    byte[] FileContent = DependencyService.Get<IFileSystem>().ReadFile(App.MAGICWAND_IMAGES_FOLDER_NAME, rapidBioImage.ImagePath);
                    // The full path is kept before ImagePath is shortened, because the compression
                    // retry and the delete both need it. Example: folder/photo.jpg is sent as
                    // photo.jpg but deleted as folder/photo.jpg.
                    string filePath = rapidBioImage.ImagePath;

                    // If the read returns null, ImageBytes and ImagePath stay as deserialized and
                    // the upload still goes ahead.
                    if (FileContent != null)
                    {
                        rapidBioImage.ImageBytes = FileContent;
                        rapidBioImage.ImagePath = System.IO.Path.GetFileName(filePath);
                    }
                    if (App.IsConnected)
                    {
                        //Upload images in the edata portal and sync is done only when network is available. 
                        EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "RBIImagesSync started for SiteId - " + siteId.ToString() + " at : " + DateTime.Now.ToString(), null);

                        try
                        {
                            // The callback logs each failed attempt and refreshes the token on
                            // UnauthorizedAccessException.
                            var apiSuccessStatus = await App.EdataService.SaveRapidBioImageAsync(rapidBioImage, SaveImagesToBlobOnRetry);
                            result = apiSuccessStatus; //set the sync action result status.
                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "RBIImagesSync ended for SiteId - " + siteId.ToString() + " at : " + DateTime.Now.ToString(), null);
                            // Result holds what the first upload returned, so the local file is
                            // deleted and the action is marked Completed only when it succeeded.
                            result = apiSuccessStatus;
                        }
                        catch (Exception ex)
                        {
                            EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Exception while syncing RBIImages - " + siteId.ToString() + "Exception: " + ex.Message, ex.StackTrace);
                            // try compressing the file and retry.
                            rapidBioImage.ImageBytes = DependencyService.Get<IFileSystem>().CompressedImage(filePath);
                            result = await App.EdataService.SaveRapidBioImageAsync(rapidBioImage, SaveImagesToBlobOnRetry); //Api will get called only once when this set else capture the result from catch block.
                        }
                        finally
                        {
                            // Only a true result deletes the file; a false or null result keeps it
                            // for the next attempt. A failed delete is only logged and does not
                            // change the result, so the action is still marked Completed.
                            if (result.HasValue && result.Value)
                            {
                                try
                                {
                                    //delete the file if exists and do not focus on the exceptions.
                                    DependencyService.Get<IFileSystem>().DeleteFile(filePath);
                                }
                                catch (Exception ex)
                                {
                                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Exception while deleting RBIImages: " + siteId.ToString() + ". Mode: " + esa.SyncMode + ". Message: " + ex.Message, ex.StackTrace);
                                }
                            }
                        }
                    }
                    // When offline, result stays false and the action goes back to Pending with
                    // the file untouched; a failed upload marks it Failed, so the stuck-reset
                    // retries it on a later run; when the file is gone, the action keeps its
                    // InProgress status until the stuck-reset moves it back to Pending.
                    if (result != null && result == true)
                    {
                        esa.SyncStatus = SyncActionStatusType.Completed;
                        esa.ModifiedOn = DateTime.Now;
                        esa.EndDate = DateTime.Now;
                        await SQLiteHelper.DB.UpdateAsync(esa);
                        EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "RBI Images pushed successfully. Site Id - " + siteId.ToString(), null);
                    }
                    else
                    {
                        esa.SyncStatus = App.IsConnected ? SyncActionStatusType.Failed : SyncActionStatusType.Pending;
                        esa.ModifiedOn = DateTime.Now;
                        await SQLiteHelper.DB.UpdateAsync(esa);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions outside the upload try, such as a failing file read or a
                // compressed retry that also throws, and marks the action Failed without
                // ShowRetry.
                esa.SyncStatus = SyncActionStatusType.Failed;
                esa.ModifiedOn = DateTime.Now;

                await SQLiteHelper.DB.UpdateAsync(esa);
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Exception while syncing RBIImages: " + siteId.ToString() + ". Mode: " + esa.SyncMode + ". Message: " + ex.Message, ex.StackTrace);
                App.EdataAppDiagnosticsService.ReportException(ex);
            }
        }
        #region callbacks

        /// <summary>
        /// Every retry callback here follows one shape: log the failure with its count, and on
        /// UnauthorizedAccessException ask App.ValidateToken for a fresh token and log whether that
        /// worked. This one returns a Task, so a caller that awaits it waits for the refresh before
        /// retrying.
        /// </summary>
        private async Task SaveImagesToBlobOnRetry(Exception e, int retryCount)
        {
            EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Failed to Save RBIImages to blob. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            if (e is UnauthorizedAccessException)
            {
                bool isTokenRefreshed = await App.ValidateToken();
                if (isTokenRefreshed)
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "SaveImagesToBlob-Token refreshed successfully.", e.StackTrace);
                }
                else
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "SaveImagesToBlob-Failed to refresh the token", e.StackTrace);
                }
            }
            else
            {
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Failed to Save RBIImages to blob. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Declared async void, so whatever invokes it carries on without waiting for ValidateToken
        /// to finish.
        /// </summary>
        private async void GetConfigurationSetUpOnRetry(Exception e, int retryCount)
        {
            EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Failed to call GetConfigurationSetup. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            if (e is UnauthorizedAccessException)
            {
                bool isTokenRefreshed =await App.ValidateToken();
                if (isTokenRefreshed)
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "GetConfigurationSetup-Token refreshed successfully.", e.StackTrace);
                }
                else
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "GetConfigurationSetup-Failed to refresh the token", e.StackTrace);
                }
            }
            else
            {
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Failed to call GetConfigurationSetup. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            }
        }
        /// <summary>
        /// Passed with the historical readings download in PerformSiteSyncAsync; returns a Task
        /// like the image callback.
        /// </summary>
        private async Task GetHistoricalReadingsForMeasurementOnRetry(Exception e, int retryCount)
        {
            EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Failed to call GetHistoricalReadingsForMeasurement. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            if (e is UnauthorizedAccessException)
            {
                bool isTokenRefreshed = await App.ValidateToken();
                if (isTokenRefreshed)
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "GetHistoricalReadingsForMeasurement-Token refreshed successfully.", e.StackTrace);
                }
                else
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "GetHistoricalReadingsForMeasurement-Failed to refresh the token", e.StackTrace);
                }
            }
            else
            {
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Failed to call GetHistoricalReadingsForMeasurement. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            }
        }
        /// <summary>
        /// Passed with the annotation download in PerformSiteSyncAsync; returns a Task.
        /// </summary>
        private async Task GetCPAnnotationsSetUpOnRetry(Exception e, int retryCount)
        {
            EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Failed to call GetCPAnnotationsSetUp. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            if (e is UnauthorizedAccessException)
            {
                bool isTokenRefreshed = await App.ValidateToken();
                if (isTokenRefreshed)
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "GetCPAnnotationsSetUp-Token refreshed successfully.", e.StackTrace);
                }
                else
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "GetCPAnnotationsSetUp-Failed to refresh the token", e.StackTrace);
                }
            }
            else
            {
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Failed to call GetCPAnnotationsSetUp. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            }
        }
        /// <summary>
        /// Also async void, so the readings upload can start its next attempt before the token
        /// refresh has finished.
        /// </summary>
        private async void SaveMeasurementReadingsAndAnnotationsOnRetry(Exception e, int retryCount)
        {
            EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Failed to call SaveMeasurementReadingsAndAnnotations. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            if (e is UnauthorizedAccessException)
            {
                bool isTokenRefreshed = await App.ValidateToken();
                if (isTokenRefreshed)
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "SaveMeasurementReadingsAndAnnotations-Token refreshed successfully.", e.StackTrace);
                }
                else
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "SaveMeasurementReadingsAndAnnotations-Failed to refresh the token", e.StackTrace);
                }
            }
            else
            {
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Failed to call SaveMeasurementReadingsAndAnnotations. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            }
        }        

        /// <summary>
        /// Passed with the annotation upload in SaveCPAndGeneralAnnotationsAsync; returns a Task,
        /// so an awaiting caller sees the refreshed token on its next attempt.
        /// </summary>
        private async Task SaveGeneralAndContextPointAnnotationsOnRetry(Exception e, int retryCount)
        {
            EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Failed to call SaveGeneralAndContextPointAnnotations. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            if (e is UnauthorizedAccessException)
            {
                bool isTokenRefreshed =await App.ValidateToken();
                if (isTokenRefreshed)
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "SaveGeneralAndContextPointAnnotations-Token refreshed successfully.", e.StackTrace);
                }
                else
                {
                    EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "SaveGeneralAndContextPointAnnotations-Failed to refresh the token", e.StackTrace);
                }
            }
            else
            {
                EdataLogEventDBHelper.Instance.WriteEdataLogEvent(ApplicationFunctionalAreaType.Sync.ToString(), "Failed to call SaveGeneralAndContextPointAnnotations. Retry Count: " + retryCount.ToString() + " Exception: " + e.Message, e.StackTrace);
            }
        }
        #endregion callbacks
    }
}
