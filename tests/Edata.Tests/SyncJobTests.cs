/*
 * Runs the app's sync job against a test server, from queued actions in the offline database to
 * readings held by the server. The class fixture keeps one server for all the tests, so the
 * constructor resets its failure switches and stored readings and rebuilds the database with one
 * signed-in user before each test. SubmitReading plays the samples entry page, Action rereads an
 * action's row, and ServerHolds checks what reached the server; each test runs DoSynchronize and
 * then reads the states it left.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Bratero.CorePlatform.Library.Model.Users;
using Bratero.IndustrialApps.Edata;
using Bratero.IndustrialApps.Edata.Entities;
using Bratero.IndustrialApps.Edata.Helpers;
using Bratero.IndustrialApps.Edata.Models;
using Bratero.IndustrialPlatform.Library.Model.Graph;
using Newtonsoft.Json.Linq;
using PlatformServer;
using Xunit;

namespace Edata.Tests
{
    /// <summary>
    /// The offline sync queue worked off by the app's sync job (App.SyncModel.DoSynchronize, as the
    /// auto sync runs it) against the stand-in platform API.
    /// </summary>
    public class SyncJobTests : IClassFixture<EdataServer>, IDisposable
    {
        /// <summary>
        /// Fixed ids shared by every test, which works because the constructor wipes the database;
        /// SiteId and ConfigId are also the ids the downloads in the last test are checked under.
        /// </summary>
        private const long UserId = 101, SiteId = 5900, ContextPointId = 5901, InstanceId = 59011;
        private static readonly Guid ConfigId = Guid.Parse("c5f1d4a5-2a12-4fca-8771-bd29952f6398");
        private readonly EdataServer mServer;

        /// <summary>A clean database with the signed-in user of the seed, as the landing page leaves it.</summary>
        public SyncJobTests(EdataServer server)
        {
            mServer = server;
            mServer.Unreachable = false;
            mServer.Refuses = false;
            // Readings stored by an earlier test would make ServerHolds count more than one.
            mServer.Store.Remove("Readings", r => true);
            EdataDatabase.Open();
            // Wait blocks because a constructor cannot await; the tests count whole tables, so
            // they rely on this wipe clearing the actions and readings left by the previous test.
            App.EdataUserRepo.DeleteAllTablesData().Wait();
            // Set before the user is saved, because the save stores the current
            // App.UserAccessToken as the user's token.
            App.UserAccessToken = server.SignInToken();
            App.EdataUserRepo.AddOrUpdateUser(new User { UserId = UserId, FirstName = "Ana", EmailAddress = "ana.field@example.com" }, DateTimeOffset.UtcNow.AddHours(1)).Wait();
        }

        /// <summary>The other tests find only their own user and rows.</summary>
        public void Dispose() => App.EdataUserRepo.DeleteAllTablesData().Wait();

        /// <summary>A reading submitted on the samples entry page: the reading row and its queued action.</summary>
        private static async Task<EdataSyncActionEntity> SubmitReading(double value)
        {
            Guid collection = Guid.NewGuid();
            // The reading is saved already Submitted and is linked to its action by a new
            // CollectionId.
            await App.EdataMeasurementInstanceRepo.AddOrUpdateMeasurementReadingAsync(new EdataMeasurementReadingEntity
            {
                SiteId = SiteId, SubConfigurationId = ConfigId, ContextPointId = ContextPointId, MeasurementInstanceId = InstanceId,
                MeasurementInstanceDateTime = DateTime.Now.Date.AddHours(9), CurrentValue = value, UnitName = "pH",
                CollectionId = collection, Status = DataStatus.Submitted
            }, DataStatus.Submitted);
            await App.EdataSyncActionRepo.AddOrUpdateSyncAction(new EdataSyncActionEntity
            {
                CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now, SyncStatus = SyncActionStatusType.Pending, SiteId = SiteId,
                SyncMode = "Manual", SubConfigId = ConfigId, CollectionId = collection, SyncAction = "SaveMeasurementReading"
            });
            // The pending list covers all sites, so the action is picked out by its collection id.
            return Assert.Single(await App.EdataSyncActionRepo.GetAllPendingSyncActions(), a => a.CollectionId == collection);
        }

        /// <summary>
        /// Reads the row again by its key, so a check sees what the sync job wrote rather than the
        /// copy returned earlier.
        /// </summary>
        private static Task<EdataSyncActionEntity> Action(long id) => SQLiteHelper.DB.GetAsync<EdataSyncActionEntity>(id);

        /// <summary>
        /// Exactly one match means the value reached the server once, neither missing nor sent
        /// twice.
        /// </summary>
        private bool ServerHolds(double value) => mServer.Store.Find("Readings", r =>
            Json.Long(r, "MeasurementInstanceLite.MeasurementInstanceId") == InstanceId && (double?)Json.Get(r, "MeasurementValue.val") == value).Count == 1;

        [Fact]
        public async Task QueuedReading_IsSentAndMarkedCompleted()
        {
            var action = await SubmitReading(7.4);

            await App.SyncModel.DoSynchronize(false);

            Assert.Equal(SyncActionStatusType.Completed, (await Action(action.EdataSyncActionId)).SyncStatus);
            // The reading row itself moves from Submitted to Success.
            Assert.Equal(DataStatus.Success, Assert.Single(await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().ToListAsync()).Status);
            Assert.True(ServerHolds(7.4));
        }

        [Fact]
        public async Task FailedSend_IsMarkedFailedAndRetriedByALaterRun()
        {
            var action = await SubmitReading(8.1);
            // Every connection is dropped, so the send fails.
            mServer.Unreachable = true;
            await App.SyncModel.DoSynchronize(false);
            var failed = await Action(action.EdataSyncActionId);
            Assert.Equal(SyncActionStatusType.Failed, failed.SyncStatus);
            Assert.True(failed.ShowRetry);

            // A failed action is taken up again once its start is more than five minutes back.
            mServer.Unreachable = false;
            await App.SyncModel.DoSynchronize(false);
            // Run straight after the failure, the action stays Failed even though the server
            // answers again.
            Assert.Equal(SyncActionStatusType.Failed, (await Action(action.EdataSyncActionId)).SyncStatus);
            failed.StartDate = DateTime.Now.AddMinutes(-6);
            // The snapshot read earlier, now with a start six minutes back, is written over the
            // row.
            await SQLiteHelper.DB.UpdateAsync(failed);
            await App.SyncModel.DoSynchronize(false);

            Assert.Equal(SyncActionStatusType.Completed, (await Action(action.EdataSyncActionId)).SyncStatus);
            Assert.True(ServerHolds(8.1));
        }

        [Fact]
        public async Task RefusedSend_IsMarkedFailedAndTheRunEnds()
        {
            var action = await SubmitReading(8.3);
            mServer.Refuses = true;
            var run = App.SyncModel.DoSynchronize(false);

            // WhenAny returns the run only if it ends before the 30 second delay, so a run that
            // kept retrying on status 500 would fail this check.
            Assert.Same(run, await Task.WhenAny(run, Task.Delay(TimeSpan.FromSeconds(30))));
            Assert.Equal(SyncActionStatusType.Failed, (await Action(action.EdataSyncActionId)).SyncStatus);
            // A 500 answer stores nothing, so the reading must not be found.
            Assert.False(ServerHolds(8.3));
        }

        [Fact]
        public async Task SiteLastSyncedOver8HoursAgo_IsQueuedAndDownloaded()
        {
            // Site 5900 synced 9 h ago (due), site 5910 1 h ago (not due).
            foreach (var (site, hours) in new[] { (SiteId, 9), (5910L, 1) })
            {
                // Each site is stored, then its LastSyncDate is pushed back by the given hours and
                // written again.
                await App.EdataSitesRepo.AddOrUpdateSite(new SiteMetric { SiteId = site, SiteName = "Site " + site });
                var entity = await App.EdataSitesRepo.GetSiteByIdAsync(site);
                entity.LastSyncDate = DateTime.Now.AddHours(-hours);
                await App.EdataSitesRepo.UpdateSiteEntity(entity);
            }
            // A reading from a day ago on the server, under this test's instance and context
            // point, for the site sync to download; its id field holds the sortable timestamp.
            mServer.Store.Add("Readings", JObject.FromObject(new
            {
                MeasurementValue = new { id = DateTime.Now.AddDays(-1).ToString("s"), val = 6.9 },
                MeasurementInstanceLite = new { MeasurementInstanceId = InstanceId, ContextPointId }
            }));

            await App.SyncModel.DoSynchronize(false);

            // The whole table holds one action: site 5910 was not queued, and the due site's
            // SyncSite ran to Completed with mode Auto.
            var action = Assert.Single(await SQLiteHelper.DB.Table<EdataSyncActionEntity>().ToListAsync());
            Assert.Equal(("SyncSite", SiteId, "Auto", SyncActionStatusType.Completed), (action.SyncAction, action.SiteId, action.SyncMode, action.SyncStatus));
            // A successful run resets LastSyncDate to about now.
            Assert.True((await App.EdataSitesRepo.GetSiteByIdAsync(SiteId)).LastSyncDate > DateTime.Now.AddMinutes(-1));
            Assert.Equal("Daily rounds", Assert.Single(await App.EdataConfigRepo.GetSubConfigurationBySiteIdAsync(SiteId)).SubConfigName);
            // The site sync brings down the sub-configuration and the server's reading, stored
            // with value 6.9 and status Success.
            var downloaded = Assert.Single(await App.EdataMeasurementInstanceRepo.GetAllMeasurementReadingByIdAsync(ConfigId));
            Assert.Equal((6.9, DataStatus.Success), (downloaded.CurrentValue, downloaded.Status));
        }
    }
}
