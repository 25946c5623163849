using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Start.Tests
{
    /// <summary>The Controller app (002 MainActivity) walked through the host, signed in against the stand-in server.</summary>
    public class ControllerTests
    {
        static readonly string[] SignIn = { "tap Sign In", "enter email sam.tech@example.com", "enter password controller-pass", "tap Sign in" };

        static string Walk(Stand stand, params object[] commands) => stand.Run("controller", SignIn.Concat(commands).ToArray());

        [Fact]
        public void SignInOpensTheAlarmsCustomersList()
        {
            using var stand = new Stand();
            var screen = Stand.LastScreen(Walk(stand, "?== AlarmsCustomersListPage"));
            Assert.StartsWith("== AlarmsCustomersListPage: Alarms Customers List", screen);
            Assert.Contains("label: Wastewater Clarifier # NGC-0403", screen);
            Assert.Contains("label: Turbidity High (12.4NTU)", screen);
        }

        [Fact]
        public void UrlSchemeLaunchOpensTheControllersAlarms()
        {
            using var stand = new Stand();
            var output = stand.Run("controller --extra UrlSchemeData=controllerapp://open?ControllerId=401&ControllerTechId=1&FacilityId=301",
                SignIn.Append("?== AlarmsByControllerListPage").ToArray());
            var screen = Stand.LastScreen(output);
            Assert.StartsWith("== AlarmsByControllerListPage", screen);
            Assert.Contains("label: Conductivity High\nlabel: Alarm value\nlabel: 2650.00 µS/cm", screen);
        }

        /// <summary>A link with a trailing "&" or a repeated parameter opens the controller's alarms as well.</summary>
        [Theory]
        [InlineData("controllerapp://open?ControllerId=401&ControllerTechId=1&FacilityId=301&")]
        [InlineData("controllerapp://open?ControllerId=401&ControllerTechId=1&FacilityId=301&ControllerId=401")]
        public void UrlSchemeLaunchTakesAnUntidyLink(string link)
        {
            using var stand = new Stand();
            var screen = Stand.LastScreen(stand.Run("controller --extra UrlSchemeData=" + link, SignIn.Append("?== AlarmsByControllerListPage").ToArray()));
            Assert.StartsWith("== AlarmsByControllerListPage", screen);
            Assert.Contains("label: Conductivity High", screen);
        }

        /// <summary>A configuration notification whose response type the app does not know leaves the app on the alarms list.</summary>
        [Fact]
        public void NotificationWithAnUnknownResponseTypeOpensTheAlarmsList()
        {
            using var stand = new Stand();
            const string payload = "{\"NotificationId\":\"9002\",\"NotificationType\":\"4\",\"ControllerId\":\"401\",\"ResponseType\":\"ConfigurationFetchQueued\"}";
            var output = stand.Run("controller --extra NotificationId=" + payload, SignIn.Concat(new[] { "?== AlarmsCustomersListPage", "wait 2000", "screen" }).ToArray());
            Assert.DoesNotContain("[error]", output);
            Assert.StartsWith("== AlarmsCustomersListPage", Stand.LastScreen(output));
        }

        /// <summary>A launch from a chat response's notification opens the alarm's chat with its history loaded.</summary>
        [Fact]
        public void NotificationLaunchOpensTheChatWithItsHistory()
        {
            using var stand = new Stand();
            const string payload = "{\"NotificationId\":\"9001\",\"NotificationType\":\"1\",\"ContAlarmLogId\":\"601\",\"ControllerId\":\"401\",\"ResponseType\":\"\"}";
            var screen = Stand.LastScreen(stand.Run("controller --extra NotificationId=" + payload, SignIn.Append("?Blowdown valve looks stuck").ToArray()));
            Assert.StartsWith("== AlarmsChatPage", screen);
            Assert.Contains("label: Blowdown valve looks stuck, can someone check?", screen);
        }

        [Fact]
        public void SecondStartSignsInSilently()
        {
            using var stand = new Stand();
            Walk(stand);
            var output = stand.Run("controller", "tap Sign In", "?== AlarmsCustomersListPage");
            Assert.DoesNotContain("EmbeddedWebView", output);
            Assert.StartsWith("== AlarmsCustomersListPage", Stand.LastScreen(output));
        }

        [Fact]
        public void LogoutReturnsToTheLandingPage()
        {
            using var stand = new Stand();
            var output = Walk(stand, "?== AlarmsCustomersListPage", "tap stkProfile", "?== UserProfilePage", "tap Logout", "?== LandingPage");
            Assert.StartsWith("== LandingPage", Stand.LastScreen(output));
            Assert.Contains("EmbeddedWebView", stand.Run("controller", "tap Sign In", "?== EmbeddedWebView"));
        }

        [Fact]
        public void WrongPasswordStaysOnTheSignInPage()
        {
            using var stand = new Stand();
            var output = stand.Run("controller", "tap Sign In", "enter email sam.tech@example.com", "enter password wrong", "tap Sign in", "?is not correct", "tap Cancel", "?== LandingPage");
            Assert.Contains("== EmbeddedWebView: Sign in\nlabel: The email or password is not correct.", output);
            Assert.StartsWith("== LandingPage", Stand.LastScreen(output));
            Assert.DoesNotContain("AlarmsCustomersListPage", output);
        }

        /// <summary>
        /// Notifications, "Mark all as read": a server error first (a 4xx answer; 5xx ones the REST client retries with back-off)
        /// leaves them unread with a failure message; the next try marks them read and the bell's count goes.
        /// </summary>
        [Fact]
        public void MarkAllNotificationsReadReachesTheServerAfterAServerError()
        {
            using var stand = new Stand();
            bool failing = true, unreadAfterError = false;
            stand.Server.Intercept = c =>
            {
                if (!failing || !c.Request.Path.Value.EndsWith("/AcknowledgeAllAlarmNotifications")) return false;
                c.Response.StatusCode = 400;
                return true;
            };
            var output = Walk(stand, "screen", "tap grdNotifications", "tap Mark all as read", @"?\[toast\] Failure message",
                (Action)(() => (unreadAfterError, failing) = (stand.Server.Store.Find("Notifications").All(n => !(bool)n["IsRead"]), false)),
                "tap Mark all as read", "back", @"?Alarms Customers List\nlabel: Alarms\n");
            Assert.True(unreadAfterError);
            Assert.All(stand.Server.Store.Find("Notifications"), n => Assert.True((bool)n["IsRead"]));
            Assert.Contains("Alarms Customers List\nlabel: 1\n", output);
            Assert.DoesNotContain("label: 1\n", Stand.LastScreen(output));
        }

        /// <summary>
        /// The actions on the seed's active alarm 601 (Conductivity High on Cooling Tower 1) from its details page, one after
        /// another: the server stores each, and the alarm's action log (or the app's answer) shows it.
        /// </summary>
        [Fact]
        public void AlarmActionsReachTheServer()
        {
            using var stand = new Stand();
            var output = Walk(stand, "tap Conductivity High (2650µS/cm)", "tap Actions", "tap Acknowledge",
                "tap Actions", "tap Limit set point change", "enter entrySetPointLimit 2400", "tap frmAlarmLimitType", "pick pickerAlarmLimitType High",
                "enter entryChangedLimitValue 2600", "tap Add", "tap Submit to SAC",
                "tap Actions", "tap Maintenance mode", "pick endDatePicker 2099-12-20", "tap Submit to SAC",
                "tap Snooze", "enter entryDurationInHours 2", "tap OK",
                "tap Actions", "tap SAC log", "?maintenance mode until 2099-12-20");
            foreach (var collection in new[] { "AlarmAcknowledgements", "ChangeRequests", "MaintenanceRequests", "Snoozes" })
                Assert.Single(stand.Server.Store.Find(collection));
            var log = Stand.LastScreen(output);
            Assert.Matches(@"\| Alarm acknowledged \| Sam Tech", log);
            Assert.Matches(@"\| Limit/set point change requested: set point 2400, .*2600 \| Sam Tech", log);
            Assert.Matches(@"\| Controller set to maintenance mode until 2099-12-20.* \| Sam Tech", log);
            Assert.Contains("[toast] Snoozed for 2 Hours", output);
        }

        [Fact]
        public void RelayControlReachesTheServerAndTheActionLog()
        {
            using var stand = new Stand();
            var output = Walk(stand, "tap Conductivity High (2650µS/cm)", "tap Actions", "tap Manual relay control", "answer On", "tap imgDown",
                "?Blowdown \\| On", "enter entryDurationInHours 2", "tap Submit to SAC", "tap Actions", "tap SAC log", "?Relay Blowdown");
            var action = Assert.Single(stand.Server.Store.Find("RelayActions"));
            Assert.Equal("Blowdown 2", action["RelayName"] + " " + action["DurationInHours"]);
            Assert.Matches(@"\| Relay Blowdown set to .* for 2 h \| Sam Tech", Stand.LastScreen(output));
        }

        [Fact]
        public void NotificationSettingsSaveReachesTheServer()
        {
            using var stand = new Stand();
            var output = Walk(stand, "tap stkProfile", "tap Notification settings", "?switchNonCritical: off", "pick switchNonCritical on", "tap Save",
                (Action)(() => SpinWait.SpinUntil(() => stand.Server.Store.Find("UserAlarmPreferences").Count > 0, TimeSpan.FromSeconds(30))));
            var saved = Assert.Single(stand.Server.Store.Find("UserAlarmPreferences"));
            Assert.True((bool)saved["ReceiveNonCriticalAlarms"]);
            Assert.Contains("[toast] Save notifiction setting", output);
        }

        [Fact]
        public void ChatMessageReachesTheServerAndTheAlarmsChat()
        {
            using var stand = new Stand();
            List<JObject> Sent() => stand.Server.Store.Find("Chats", c => (string)c["RequestSubject"] == "Dosing pump checked" && (int)c["ContAlarmLogId"] == 601);
            var output = Walk(stand, "tap Conductivity High (2650µS/cm)", "tap Chat", "?Blowdown valve looks stuck", "enter chat Dosing pump checked",
                (Action)(() => SpinWait.SpinUntil(() => Sent().Count > 0, TimeSpan.FromSeconds(30))), "screen", "back", "tap Chat", "?label: Dosing pump checked");
            Assert.Single(Sent());
            // The open chat shows the sent line at once, and the reopened one (reloaded from the server) shows it once.
            Assert.Matches(@"== AlarmsChatPage[^=]*label: Dosing pump checked[^=]*\n== AlarmsChatPage", output);
            Assert.Single(Regex.Matches(Stand.LastScreen(output), "label: Dosing pump checked"));
            Assert.Matches(@"label: On my way, will cycle it manually.\n.*\n\s*label: Dosing pump checked", Stand.LastScreen(output));
        }

        /// <summary>
        /// From a controller's row (Customers tab, customer, technology, the row's swipe menu): a set point saved in the
        /// configurator and submitted, then a new recommendation for the controller's asset.
        /// </summary>
        [Fact]
        public void ConfigurationAndRecommendationReachTheServer()
        {
            using var stand = new Stand();
            var rowMenu = new[] { "swipe \"Cooling Tower 1\" left", "tap imgEllipsis" };
            var output = Walk(stand, new[] { "tap Customers", "tap Northwind Columbus Plant", "tap Closed Loop Cooling" }.Concat(rowMenu).Concat(new[] {
                "tap Configurator", "?Scale inhibitor 3D", "tap Scale inhibitor 3D", "enter Setpoint 90", "tap Save",
                "tap Submit all", @"?\[alert\] Request submit alert", "tap Scale inhibitor 3D", "screen", "back", "back" }).Concat(rowMenu).Concat(new[] {
                "tap imgAddRecommendation", "enter editorProblem Drift in inhibitor residual", "enter editorRecommendedAction Recalibrate the pump",
                "tap frmImpact", "pick pickerImpact High", "tap grdRecommendationDate",
                "enter entryOwnerNameOrEmail Sam", "tap imgSearchOwners", "?- Sam Tech", "tap Sam Tech", "tap Save button", @"?\[toast\] Saved" }).ToArray());
            var request = Assert.Single(stand.Server.Store.Find("ConfigRequests"));
            Assert.Equal("SaveConfig Completed", request["RequestType"] + " " + request["RequestStatusType"]);
            var configuration = stand.Server.Store.FindOne("ControllerConfigurations", c => (int)c["ControllerId"] == 401);
            Assert.Contains("90", configuration.SelectTokens("$..[?(@.ParameterName == 'Setpoint')].ParameterValue").Select(v => (string)v));
            // The loop opened again after the submit shows the new set point.
            Assert.Matches(@"\[alert\] Request submit alert[\s\S]*== ControlSettingsPage[\s\S]*label: Setpoint\nentry: ""90""", output);
            var saved = Assert.Single(stand.Server.Store.Find("Recommendations", r => (string)r["Problem"] == "Drift in inhibitor residual"));
            Assert.Equal("Recalibrate the pump", (string)saved["Recommendation"]);
            Assert.Equal(201, (int)saved["ResponsiblePersonId"]);
            Assert.Contains("[toast] Saved", output);
        }

        /// <summary>An NGC timer loop: a weekly occurrence added on its day buttons, saved and submitted, reaches the controller's configuration.</summary>
        [Fact]
        public void AddedScheduleOccurrenceReachesTheServer()
        {
            using var stand = new Stand();
            var configurator = new[] { "tap Customers", "tap Northwind Columbus Plant", "tap Closed Loop Cooling", "swipe \"Cooling Tower 1\" left", "tap imgEllipsis",
                "tap Configurator", "?Biodispersant" };
            var output = Walk(stand, configurator.Concat(new[] { "tap Manual control", "?Inhibitor Pump - ", "tap \"Inhibitor Pump - Default OFF, 0 Hrs 0 Min 0 Second\"", "?label: relay", "tap frmManualOverrideType",
                "pick pickerManualOverrideType Timed", "tap frmManualValue", "pick pickerManualValue ON", "enter entryHour 1", "tap Update", "screen", "back",
                "tap Biodispersant", "tap Add schedule occurence", "?== AddScheduleOccurencePage", "tap Monday",
                "enter entryStartingHour 8", "enter entryEndingHour 9", "tap Add", @"?== ControlSettingsPage[\s\S]*Monday 8 : 0", "tap Save", "tap Submit all", @"?\[alert\] Request submit alert" }).ToArray());
            var configuration = stand.Server.Store.FindOne("ControllerConfigurations", c => (int)c["ControllerId"] == 401);
            Assert.Contains("Monday 8 9", configuration.SelectTokens("$..TimerSchedules[*]").Select(s => string.Join(",", s["DayValues"]) + " " + s["StartHour"] + " " + s["EndHour"]));
            // The loop's schedule rows show their times: the seed's daily slot and the added occurrence.
            Assert.Matches(@"label: Day 6 : 0 - 6 : 30\nlabel: \w*Monday 8 : 0 - 9 : 0\n", output);
            // The manual control's row shows its text when loaded (the edit header shows the tapped row's) and after Update.
            Assert.Contains("label: Inhibitor Pump - Default OFF, 0 Hrs 0 Min 0 Second\nlabel: Inhibitor Pump - Default OFF, 0 Hrs 0 Min 0 Second\nlabel: relay", output);
            Assert.Contains("label: Inhibitor Pump - Timed ON, 1 Hrs 0 Min 0 Second", output);
            Assert.Equal("Timed ON", string.Join(",", configuration.SelectTokens("$..ManualControlDetails[*]").Select(m => m["ManualOverrideTypeName"] + " " + m["ManualValueName"])));
            // ON is read back after a restart.
            var again = Stand.LastScreen(stand.Run("controller", new[] { "tap Sign In" }.Concat(configurator).Concat(new[] { "tap Manual control", "?Inhibitor Pump - ", "tap \"Inhibitor Pump - Timed ON, 1 Hrs 0 Min 0 Second\"", "?Update" }).ToArray()));
            Assert.Matches(@"label: Timed\n.*\nlabel: ON\n", again);
        }

        /// <summary>An action taken added to a stored recommendation (edit mode) is saved with it, and the recommendation stays listed.</summary>
        [Fact]
        public void ActionTakenOnAStoredRecommendationReachesTheServer()
        {
            using var stand = new Stand();
            var output = Walk(stand, "tap Customers", "tap Northwind Columbus Plant", "tap Recommendations", "?Cycles of concentration above target",
                "tap Cycles of concentration above target", "?imgAddActionTaken", "tap imgAddActionTaken", "?== ActionTakenPage", "enter editorActionNotes Probe recalibrated",
                "enter entryOwnerNameOrEmail Sam", "tap imgSearchOwners", "?- Sam Tech", "tap Sam Tech", "tap grdCompletionDate", "tap Done", "?== RecommendationPage",
                "tap Save button", @"?\[toast\] Saved");
            var saved = stand.Server.Store.FindOne("Recommendations", r => (int)r["RecommendationId"] == 1001);
            Assert.Contains("Probe recalibrated", saved.SelectTokens("ActionsTaken[*].ActionDescription").Select(v => (string)v));
            // The edited recommendation (status Recommend) stays in the summary a new start loads.
            output = stand.Run("controller", "tap Sign In", "?== AlarmsCustomersListPage", "tap Customers", "tap Northwind Columbus Plant", "tap Recommendations", "?Cycles of concentration above target");
            Assert.Contains("label: Cycles of concentration above target", Stand.LastScreen(output));
        }

        [Fact]
        public void RemovingAFavouriteReachesTheServer()
        {
            using var stand = new Stand();
            // The seed's favourite customer; its row's swipe content offers "Remove from" (favourites), then "Add to".
            var output = Walk(stand, "tap Customers", "swipe Northwind Columbus Plant right", "tap Remove from", @"?\[toast\] Remove favorites",
                "swipe Northwind Columbus Plant right", "?label: Add to");
            Assert.DoesNotContain(stand.Server.Store.Find("Favorites"), f => (int)f["FacilityOrControllerId"] == 301 && (bool)f["IsFavorite"]);
            Assert.Contains("label: Add to", Stand.LastScreen(output));
        }

        /// <summary>A server whose forced-update version is above the installed 5.2.0 stops the sign-in with the update dialog.</summary>
        [Fact]
        public void ForcedUpdateVersionStopsTheSignIn()
        {
            using var stand = new Stand();
            stand.Server.Intercept = c =>
            {
                if (!c.Request.Path.Value.EndsWith("Version")) return false;
                c.Response.ContentType = "application/json";
                Microsoft.AspNetCore.Http.HttpResponseWritingExtensions.WriteAsync(c.Response, c.Request.Path.Value.EndsWith("/GetAlarmManagerAppForceUpdateVersion") ? "\"6.0.0\"" : "\"6.1.0\"").Wait();
                return true;
            };
            // Its only button opens the store and ends the process, so the commands carry no waits that would ask it for a screen.
            var output = Walk(stand, "wait 15000", "screen");
            Assert.Contains("[alert] Update Available: A new version of this application is available.", output);
            Assert.Contains("[process] killed", output);
            Assert.DoesNotContain("AlarmsCustomersListPage", output);
        }

        /// <summary>A tapped notification opens its alarm's chat and is read: the bell's count goes.</summary>
        [Fact]
        public void TappedNotificationOpensItsChatAndIsRead()
        {
            using var stand = new Stand();
            var output = Walk(stand, "tap grdNotifications", "tap Conductivity High 2650 µS/cm", "?On my way, will cycle it manually.", "back", "back", @"?Alarms Customers List\nlabel: Alarms\n");
            Assert.Contains("== AlarmsChatPage", output);
            Assert.All(stand.Server.Store.Find("Notifications"), n => Assert.True((bool)n["IsRead"]));
            Assert.StartsWith("== AlarmsCustomersListPage: Alarms Customers List\nlabel: Alarms\n", Stand.LastScreen(output));
        }

        /// <summary>An alarm snoozed from its row's swipe menu on the alarms list is stored for its controller.</summary>
        [Fact]
        public void AlarmSnoozedFromTheListReachesTheServer()
        {
            using var stand = new Stand();
            var output = Walk(stand, "swipe \"Conductivity High (2650µS/cm)\" right", "tap Snooze 2 hr", @"?\[toast\] Alarm snoozed");
            var snooze = Assert.Single(stand.Server.Store.Find("Snoozes"));
            Assert.Equal(401, (int)snooze["ControllerId"]);
            Assert.Contains("[toast] Alarm snoozed for 2 hours", output);
        }

        /// <summary>A controller made a favourite from its row's swipe content is stored at the controller level.</summary>
        [Fact]
        public void ControllerFavouriteReachesTheServer()
        {
            using var stand = new Stand();
            var output = Walk(stand, "tap Customers", "tap Northwind Columbus Plant", "tap Closed Loop Cooling", "swipe \"Cooling Tower 1\" left",
                "tap imgFavoriteController", @"?\[toast\] Added favorites");
            Assert.Single(stand.Server.Store.Find("Favorites"), f => (int)f["FacilityOrControllerId"] == 401 && (int)f["LevelType"] == 2 && (bool)f["IsFavorite"]);
            Assert.Contains("[toast] Added favorites", output);
        }
    }
}
