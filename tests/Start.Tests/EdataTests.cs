using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Start.Tests
{
    /// <summary>The Edata app (032 SplashScreenActivity) walked through the host, signed in against the stand-in server.</summary>
    public class EdataTests
    {
        static readonly string[] SignIn = { "tap Sign in", "enter email ana.field@example.com", "enter password edata-pass", "tap Sign in" };

        static string Walk(Stand stand, params object[] commands) => stand.Run("edata", SignIn.Concat(commands).ToArray());

        [Fact]
        public void SignInOpensTheSitesList()
        {
            using var stand = new Stand();
            var output = stand.Run("edata", new[] { "screen", "tap OK", "screen" }.Concat(SignIn).Append("?== SitesPage").ToArray());
            // The first launch shows this version's release notes until they are dismissed.
            var landing = output.Split("== LandingPage");
            Assert.Contains("label: Edata 3.4.0", landing[1]);
            Assert.DoesNotContain("Edata 3.4.0", landing[2]);
            var screen = Stand.LastScreen(output);
            Assert.StartsWith("== SitesPage: Sites Page\nlabel: Welcome, Ana", screen);
            Assert.Contains("label: Northwind Columbus Plant - Columbus, 100 River Rd", screen);
            Assert.Contains("label: Northwind Dayton Works - Dayton, 25 Mill St", screen);
        }

        [Fact]
        public void RestartWithTheSameDataRestoresTheSession()
        {
            using var stand = new Stand();
            Walk(stand, @"?100 River Rd\nlabel: Last sync \d");
            // The stored user (with the seed's permissions) and token: the second start opens the sites list without a sign-in.
            var output = stand.Run("edata", "?== SitesPage");
            Assert.DoesNotContain("Welcome message unauthorized", output);
            Assert.StartsWith("== SitesPage: Sites Page\nlabel: Welcome, Ana", Stand.LastScreen(output));
        }

        [Fact]
        public void OfflineWorkIsQueuedCancelledAndSyncedOnceOnline()
        {
            using var stand = new Stand();
            List<JObject> Sent() => stand.Server.Store.Find("Readings", r => r.SelectToken("MeasurementValue.AdditionalData") is JObject);
            int setups = 0;
            Action count = () => stand.Server.Intercept = c => { if (c.Request.Path.Value.EndsWith("/GetConfigurationSetup")) setups++; return false; };
            // Offline, a pH reading is saved and Toledo's manual sync is queued, then cancelled (a reading's action offers no cancel);
            // a conductivity reading is saved, and back online the sync sends both readings but not the cancelled site sync.
            var output = Walk(stand, @"?(Last sync \d[\s\S]*){3}", "network none", "touch 1040 660", "?Daily utility rounds",
                "tap Daily utility rounds", "?pH", "enter txtReadingValue#1 7.4", "enter txtSearchMeasurements", "tap Save", "tap Back", "back",
                "swipe Contoso Toledo Refinery - Toledo, 9 Lake Ave", "tap Sync", "tap Pending sync actions", "?Action SyncSite", "touch imgCancelSyncAction",
                "?list: 1 items", count, "touch imgBack", "?Welcome", "touch 1040 660", "?Daily utility rounds", "tap Daily utility rounds", "?pH",
                "enter txtReadingValue#2 1500", "enter txtSearchMeasurements", "tap Save", "tap Back", "back", "network internet", "sync",
                (Action)(() => SpinWait.SpinUntil(() => Sent().Count == 3, TimeSpan.FromSeconds(30))), "tap Pending sync actions", "?list: 0 items", "tap Cancelled", "?Cancelled on");
            Assert.Matches(@"Action SaveMeasurementReading \| Mode Manual \| Created [^|]+\| Status Pending", output);
            Assert.Contains("[snackbar] Site cancel", output);
            Assert.Contains("- Contoso Toledo Refinery - Toledo, 9 Lake Ave | Action SyncSite | Mode Manual | Created ", Stand.LastScreen(output));
            // Conductivity 1500 gives Cycles of concentration 5.
            Assert.Equal(new[] { 5, 7.4, 1500 }, Sent().Select(r => (double)r.SelectToken("MeasurementValue.val")).OrderBy(v => v));
            Assert.Equal(0, setups);
        }

        [Fact]
        public void SavedReadingIsQueuedThenSynced()
        {
            using var stand = new Stand();
            // The new pH reading of Cooling Tower 1 on the server.
            List<JObject> Saved() => stand.Server.Store.Find("Readings", r => (long)r.SelectToken("MeasurementInstanceLite.MeasurementInstanceId") == 70011
                && (double)r.SelectToken("MeasurementValue.val") == 7.8);
            // Once the site has synced, its row's arrow opens its configurations: it has no text or name, so the walk touches it (right
            // end of the Columbus row, which the host's 1080 x 1920 screen shows at y 620-728).
            var output = Walk(stand, @"?100 River Rd\nlabel: Last sync \d", "touch 1040 660", "?Daily utility rounds",
                "tap Daily utility rounds", "?pH", "enter txtReadingValue#1 7.8", "tap Save",
                (Action)(() => SpinWait.SpinUntil(() => Saved().Count > 0, TimeSpan.FromSeconds(30))),
                "tap Back", "back", "tap Pending sync actions", "screen", "tap Completed", "screen");
            Assert.Contains("[snackbar] Readings success", output);
            // The caption and its date are apart; each reading shows its unit's symbol.
            Assert.Matches(@"label: Last sync \d", output);
            Assert.Contains("(µS/cm)", output);
            Assert.Single(Saved());
            // The save went through the sync queue: its action is completed, none is left pending.
            Assert.Contains("list: 0 items", output);
            Assert.Contains("- Northwind Columbus Plant - Columbus, 100 River Rd | Action SaveMeasurementReading | Mode Manual", Stand.LastScreen(output));
        }

        [Fact]
        public void CommentsAndACalculatedValueAreSavedThenSynced()
        {
            using var stand = new Stand();
            var store = stand.Server.Store;
            bool Annotated(long contextPoint, string text) => store.Find("Annotations", a => (long)a["ContextPointId"] == contextPoint && (string)a["Annotation"] == text).Count == 1;
            // The reading the app sent (the seed's carry no AdditionalData).
            JObject Reading(long instance) => store.FindOne("Readings", r => (long)r.SelectToken("MeasurementInstanceLite.MeasurementInstanceId") == instance
                && r.SelectToken("MeasurementValue.AdditionalData") is JObject);
            // Conductivity 1500 gives Cycles of concentration 5 (COND/300) as it is typed; the comments are the general one (on the
            // site), the Cooling Tower 1 one and the pH reading's. The search box takes the focus last, so the comment is kept.
            var output = Walk(stand, @"?100 River Rd\nlabel: Last sync \d", "touch 1040 660", "?Daily utility rounds",
                "tap Daily utility rounds", "?pH", "enter txtReadingValue#2 1500", "tap General comment", "enter txtGeneralComment Pump 2 offline",
                "enter txtSLComment#1 Tower basin cleaned", "tap Annotation", "enter txtMeasurementComment After blowdown", "enter txtSearchMeasurements", "screen",
                "tap Save", (Action)(() => SpinWait.SpinUntil(() => Annotated(5001, "Pump 2 offline") && Reading(70013) != null, TimeSpan.FromSeconds(30))));
            Assert.Contains("- Cycles of concentration | Calculated (x) | 5 |", output);
            Assert.True(Annotated(5001, "Pump 2 offline"));
            Assert.True(Annotated(6001, "Tower basin cleaned"));
            Assert.Equal("After blowdown", (string)Reading(70011).SelectToken("MeasurementInstanceAnnotation.Annotation"));
            Assert.Equal(5, (double)Reading(70013).SelectToken("MeasurementValue.val"));
        }

        [Fact]
        public void UnsavedReadingBlocksLogoutUntilDiscarded()
        {
            using var stand = new Stand();
            // A value typed and left unsaved is a pending submission of its configuration and site (the "(i)" marks); going back
            // (the page's Back, the device's back) brings the lists up to date.
            var output = Walk(stand, @"?100 River Rd\nlabel: Last sync \d", "touch 1040 660", "?Daily utility rounds",
                "tap Daily utility rounds", "?pH", "enter txtReadingValue#1 9.2", "enter txtSearchMeasurements", "tap Back", "?Pending submissions",
                "back", @"?label: \(i\)", "tap Logout", "touch 1040 660", "?Pending submissions", "tap (i)",
                @"?Sub configurations\nlabel: Daily", "touch imgBack", "?Welcome", "wait 2000", "tap Logout", "?== LandingPage", "tap Sign in", "?EmbeddedWebView", "screen");
            Assert.Contains("[alert] Only pending submissions", output);
            Assert.Contains("[alert] Discard changes: Discard the pending changes?", output);
            Assert.Contains("[alert] Logout consent", output);
            // Logged out: the next sign-in asks for the account again.
            Assert.Contains("entry password [password]", Stand.LastScreen(output));
        }

        [Fact]
        public void FailedManualSiteSyncIsCancelled()
        {
            using var stand = new Stand();
            // Once the first sync is done, the site's configurations cannot be fetched.
            bool failed = false;
            Action fail = () => stand.Server.Intercept = c =>
            {
                if (!c.Request.Path.Value.EndsWith("/GetConfigurationSetup")) return false;
                failed = true;
                c.Response.StatusCode = 500;
                return true;
            };
            // The search finds Toledo; a swipe on its row shows its Sync button. A cancelled action is listed from the next visit on.
            var output = Walk(stand, @"?9 Lake Ave\nlabel: Last sync \d", fail, "enter txtSearchSite Toledo", "screen",
                "swipe Contoso Toledo Refinery - Toledo, 9 Lake Ave", "tap Sync", (Action)(() => SpinWait.SpinUntil(() => failed, TimeSpan.FromSeconds(30))), "wait 2000",
                "tap Pending sync actions", "?Status Failed", "touch imgCancelSyncAction", "?list: 0 items", "touch imgBack", "?Welcome",
                "tap Pending sync actions", "?== PendingActionsPage", "tap Cancelled", "?Cancelled on");
            Assert.Matches(@"\[Search sites\]: ""Toledo""\nlabel: Contoso Toledo Refinery - Toledo, 9 Lake Ave\nlabel: Last sync [^\n]*\nlabel: Ver\.", output);
            Assert.Contains("[snackbar] Sites", output);
            Assert.Contains("- Contoso Toledo Refinery - Toledo, 9 Lake Ave | Action SyncSite | Mode Manual | Created ", output);
            Assert.Contains("[snackbar] Site cancel", output);
            Assert.Contains("- Contoso Toledo Refinery - Toledo, 9 Lake Ave | Action SyncSite | Mode Manual | Created ", Stand.LastScreen(output));
        }

        [Fact]
        public void LogsTabExportsTheSyncLogByMail()
        {
            using var stand = new Stand();
            // Three taps on the version line show the logs tab; Export mails the log and the offline database, zipped, to support.
            var output = Walk(stand, @"?25 Mill St\nlabel: Last sync \d", "tap lblVersion", "tap lblVersion", "tap lblVersion",
                "tap Pending sync actions", "?Logs", "tap Logs", @"?label: \d\d-[A-Z][a-z]{2} \(tap\)", "tap Export", "wait 2000");
            Assert.Contains("[snackbar] Logs tab is now visible", output);
            Assert.Contains("[snackbar] Export success", output);
            var outbox = Path.Combine(stand.Server.DataDirectory, "edata", "outbox");
            Assert.StartsWith("To: support@company.example", File.ReadAllText(Directory.GetFiles(outbox, "*.txt").Single()));
            using var zip = ZipFile.OpenRead(Directory.GetFiles(outbox, "*.zip").Single());
            Assert.Contains(zip.Entries, e => e.Name == "Edata.db3");
            using var log = new StreamReader(zip.Entries.Single(e => e.Name.StartsWith("EdataLogs")).Open());
            Assert.Contains("Site synced successfully. Site Id - 5002", log.ReadToEnd());
        }

        [Fact]
        public void RbiStripIsCroppedManuallyAndItsCountSaved()
        {
            using var stand = new Stand();
            var photo = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../examples/StripCount/sample-strip.png"));
            JObject Reading() => stand.Server.Store.FindOne("Readings", r => (long)r.SelectToken("MeasurementInstanceLite.MeasurementInstanceId") == 71012);
            // The Dayton row (below Columbus) opens its configurations once it has synced; the RBI camera page ("MW") turns the screen.
            // The photo holds only the strip's test area: the strip is not found, so it is cropped by hand; the count comes back to the
            // reading, and the save sends it with the strip's images.
            var output = stand.Run("edata --camera " + photo, SignIn.Concat(new object[] { @"?25 Mill St\nlabel: Last sync \d", "touch 1040 890", "?Weekly wastewater check",
                "tap Weekly wastewater check", "?Total aerobic bacteria", "tap btnCamera", "?MWCameraPage", "touch cameraViewFinder", "?Strip ID failure",
                "tap Crop manually", "?Next", "tap Next", "?Apply", "tap Apply", "?Accept", "tap Accept", @"?\(RBI\)[^\n]*\d", "tap Save",
                (Action)(() => SpinWait.SpinUntil(() => Reading() != null && stand.Server.Store.Find("RapidBioImages").Any(), TimeSpan.FromSeconds(30))) }).ToArray());
            Assert.Contains("[orientation] landscape", output);
            Assert.Contains("- Total aerobic bacteria (RBI) | Manual (CFU/mL) | 2E+4 |", output);
            Assert.Equal("2E+4", (string)Reading().SelectToken("MeasurementValue.ValueText"));
            Assert.Equal(20000, (double)Reading().SelectToken("MeasurementValue.val"));
            Assert.All(stand.Server.Store.Find("RapidBioImages"), i => Assert.Equal(71012, (long)i["MeasurementInstanceID"]));
        }

        [Fact]
        public void ReadingHistoryShowsAPastReadingsComment()
        {
            using var stand = new Stand();
            // The seed's pH readings of the last weeks (their dates move to today); the one of nine days ago has a comment.
            string Row(int daysAgo, string value) => DateTime.Today.AddDays(-daysAgo).AddHours(8).ToString("g", CultureInfo.InvariantCulture) + "   " + value;
            var output = Walk(stand, @"?100 River Rd\nlabel: Last sync \d", "touch 1040 660", "?Daily utility rounds",
                "tap Daily utility rounds", "?pH", "tap History", "screen", "tap " + Row(9, "8.7"));
            Assert.Contains("- pH | Manual (pH) | Annotation | History | " + Row(2, "8.1") + " | " + Row(9, "8.7") + " | " + Row(16, "7.9") + "\n", output);
            Assert.Contains("[alert] Annotation: Above limit after acid feed pump trip", output);
        }

        [Fact]
        public void ReloadBringsBackTheLastSaveToCorrectIt()
        {
            using var stand = new Stand();
            // The pH readings the app sent (the seed's carry no AdditionalData).
            List<JObject> Sent() => stand.Server.Store.Find("Readings", r => (long)r.SelectToken("MeasurementInstanceLite.MeasurementInstanceId") == 70011
                && r.SelectToken("MeasurementValue.AdditionalData") is JObject);
            Action synced(double value) => () => SpinWait.SpinUntil(() => Sent().Any(r => (double)r.SelectToken("MeasurementValue.val") == value), TimeSpan.FromSeconds(30));
            var output = Walk(stand, @"?100 River Rd\nlabel: Last sync \d", "touch 1040 660", "?Daily utility rounds",
                "tap Daily utility rounds", "?pH", "enter txtReadingValue#1 7.8", "enter txtSearchMeasurements", "tap Save", synced(7.8), "wait 1000",
                "tap Reload alert", @"?pH \| Manual \(pH\) \| 7\.8", "enter txtReadingValue#1 7.6", "enter txtSearchMeasurements", "tap Save", synced(7.6));
            Assert.Contains("[alert] Reload alert: Load latest readings", output);
            // The correction replaces the saved reading (same collection time).
            Assert.Equal(7.6, (double)Assert.Single(Sent()).SelectToken("MeasurementValue.val"));
        }
    }
}
