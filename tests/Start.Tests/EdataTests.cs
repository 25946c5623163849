using System;
using System.Collections.Generic;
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
        public void SavedReadingIsQueuedThenSynced()
        {
            using var stand = new Stand();
            // The new pH reading of Cooling Tower 1 on the server.
            List<JObject> Saved() => stand.Server.Store.Find("Readings", r => (long)r.SelectToken("MeasurementInstanceLite.MeasurementInstanceId") == 70011
                && (double)r.SelectToken("MeasurementValue.val") == 7.8);
            // Once the site has synced, its row's arrow opens its configurations: it has no text or name, so the walk touches it (right
            // end of the Columbus row, which the host's 1080 x 1920 screen shows at y 620-728).
            var output = stand.Run("edata", SignIn.Concat(new object[] { @"?100 River Rd\nlabel: Last sync \d", "touch 1040 660", "?Daily utility rounds",
                "tap Daily utility rounds", "?pH", "enter txtReadingValue#1 7.8", "tap Save",
                (Action)(() => SpinWait.SpinUntil(() => Saved().Count > 0, TimeSpan.FromSeconds(30))),
                "tap Back", "back", "tap Pending sync actions", "screen", "tap Completed", "screen" }).ToArray());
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
        public void CameraPageTurnsTheScreenToLandscape()
        {
            using var stand = new Stand();
            // The Dayton row (below Columbus) opens its configurations once it has synced; the RBI camera page is "MW".
            var output = stand.Run("edata", SignIn.Concat(new object[] { @"?25 Mill St\nlabel: Last sync \d", "touch 1040 890", "?Weekly wastewater check",
                "tap Weekly wastewater check", "?Total aerobic bacteria", "tap btnCamera", "?MWCameraPage" }).ToArray());
            Assert.Contains("[orientation] landscape", output);
        }
    }
}
