// Stand-in for the Envision API's Alarms operations (010 AlarmsOperationsExtensions / IAlarmsOperations).
// Collections: Facilities (015 DisplayFacility), Controllers (024 ControllerLite), AlarmLogs (024 ContAlarmLogLite
// plus ThresholdLowLimit/ThresholdHighLimit/ThresholdValue/SetPoint/WaterFlowStatus of 015 AlarmDetails/ThresholdDetails),
// AlarmMessages (024 ControllerAlarmMessagesLite + ControllerId), AlarmAcknowledgements, ParameterInfos
// (015 ControllerParameterInfo), ControllerReadings (024 Reading), ActionLogs (015 ActionLog + ContAlarmLogId),
// Chats (024 SACAlarmMessageHistory), ManualRelays ({ControllerId, RelayName}), RelayActions, Notifications
// (015 UserNotifications), Favorites (024 UserFavoriteFacilityAndController), Snoozes (015 AlarmSnooze),
// ChangeRequests, MobileDevices, MaintenanceRequests, UserProfiles (024 UserProfile), UserAlarmPreferences.
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public partial class EnvisionApi
    {
        List<JObject> Controllers(Func<JObject, bool> filter = null) => mStore.Find("Controllers", filter);

        static bool IsActive(JObject alarm) => Json.Get(alarm, "ClearedOn") == null || Json.Get(alarm, "ClearedOn").Type == JTokenType.Null;

        /// <summary>Alarm logs of the controllers, within the last noOfDays days.</summary>
        List<JObject> AlarmLogs(ICollection<string> controllerIds, int noOfDays, bool activeOnly) =>
            mStore.Find("AlarmLogs", a => IdIn(a, "ControllerID", controllerIds) && Within(a, "AlarmTime", noOfDays) && (!activeOnly || IsActive(a)))
                .OrderByDescending(a => Json.Date(a, "AlarmTime")).ToList();

        bool IsAcknowledged(JToken alarm) =>
            mStore.FindOne("AlarmAcknowledgements", k => Json.Same(Json.Get(k, "ContAlarmLogId"), Json.Get(alarm, "ContAlarmLogID"))) != null;

        bool IsFavorite(long userId, string levelSetting, JToken id) =>
            mStore.FindOne("Favorites", f => Json.Long(f, "UserId") == userId && Json.Same(Json.Get(f, "LevelType"), mStore.Setting(levelSetting))
                && Json.Same(Json.Get(f, "FacilityOrControllerId"), id) && (Json.Long(f, "IsFavorite") ?? 0) != 0) != null;

        HashSet<string> ControllerIdsOf(JToken facilityId) =>
            Controllers(c => Json.Same(Json.Get(c, "FacilityId"), facilityId)).Select(c => Json.Str(c, "ControllerId")).ToHashSet();

        JObject ControllerFacility(JObject facility, int noOfDays, long userId) => new JObject
        {
            ["DisplayFacility"] = facility,
            ["AlarmStatus"] = AlarmLogs(ControllerIdsOf(Json.Get(facility, "Id")), noOfDays, true).Count > 0,
            ["IsFavorite"] = IsFavorite(userId, "CustomerFavoriteLevelType", Json.Get(facility, "Id")),
        };

        JObject AlarmDetails(JObject log)
        {
            var message = mStore.FindOne("AlarmMessages", m => Json.Same(Json.Get(m, "CtrlAlarmMsgId"), Json.Get(log, "CtrlAlarmMsgId")));
            return new JObject
            {
                ["Alarms"] = log,
                ["ControllerAlarmMessages"] = message,
                ["ThresholdLowLimit"] = Json.Get(log, "ThresholdLowLimit"),
                ["ThresholdHighLimit"] = Json.Get(log, "ThresholdHighLimit"),
                ["ThresholdValue"] = Json.Get(log, "ThresholdValue"),
            };
        }

        JArray AlarmCollections(IEnumerable<JObject> facilities, int noOfDays, long userId)
        {
            var result = new JArray();
            foreach (var facility in facilities)
            {
                var controllers = Controllers(c => Json.Same(Json.Get(c, "FacilityId"), Json.Get(facility, "Id")));
                var alarms = AlarmLogs(controllers.Select(c => Json.Str(c, "ControllerId")).ToHashSet(), noOfDays, true);
                if (alarms.Count == 0)
                    continue;
                var withAlarms = controllers.Where(c => alarms.Any(a => Json.Same(Json.Get(a, "ControllerID"), Json.Get(c, "ControllerId")))).ToList();
                foreach (var a in alarms)
                    a["IsAlarmAcknowledged"] = IsAcknowledged(a);
                var messageIds = alarms.Select(a => Json.Str(a, "CtrlAlarmMsgId")).ToHashSet();
                var controllerIds = withAlarms.Select(c => Json.Str(c, "ControllerId")).ToHashSet();
                result.Add(new JObject
                {
                    ["DisplayFacility"] = facility,
                    ["ControllerLiteList"] = Array(withAlarms.Select(c => ControllerLite(c, noOfDays, userId))),
                    ["Alarms"] = Array(alarms),
                    ["ControllerAlarmMessages"] = Array(mStore.Find("AlarmMessages", m => IdIn(m, "CtrlAlarmMsgId", messageIds))),
                    ["SnoozedAlarms"] = Array(mStore.Find("Snoozes", s => IdIn(s, "ControllerId", controllerIds) && Json.Long(s, "UserId") == userId
                        && (Json.Get(s, "IsAlarmSnoozed")?.Value<bool>() ?? false) && (Json.Date(s, "SnoozeExpireTime")?.ToUniversalTime() ?? DateTime.MinValue) > Now)),
                });
            }
            return result;
        }

        JObject ControllerLite(JObject controller, int noOfDays, long userId)
        {
            controller["AlarmCount"] = AlarmLogs(new[] { Json.Str(controller, "ControllerId") }, noOfDays, true).Count;
            controller["IsFavorite"] = IsFavorite(userId, "ControllerFavoriteLevelType", Json.Get(controller, "ControllerId"));
            return controller;
        }

        JArray ReadingList(string controllerId, List<string> parameterIds, int noOfDays) =>
            Array(mStore.Find("ControllerReadings", r => Json.Same(Json.Get(r, "ControllerId"), controllerId)
                    && (parameterIds.Count == 0 || IdIn(r, "ParameterId", parameterIds)) && Within(r, "MeasureDate", noOfDays))
                .OrderBy(r => Json.Date(r, "MeasureDate")));

        JObject Facility(JToken id) => mStore.FindOne("Facilities", f => Json.Same(Json.Get(f, "Id"), id));

        void AddAlarms()
        {
            Op("Alarms", "GetFacilities", c => Array(mStore.Find("Facilities", f => Matches(f, c.Q("searchTerm"), "DisplayText", "SoldTo", "ShipTo"))
                .Select(f => ControllerFacility(f, c.Int("noOfDays"), c.UserId))));
            Op("Alarms", "GetFacilitiesByIds", c =>
            {
                var ids = c.List("facilityIds");
                return Array(mStore.Find("Facilities", f => IdIn(f, "Id", ids)).Select(f => ControllerFacility(f, c.Int("noOfDays"), c.UserId)));
            });
            Op("Alarms", "GetFavoriteFacilities", c => Array(mStore.Find("Facilities")
                .Select(f => ControllerFacility(f, c.Int("noOfDays"), c.UserId)).Where(f => f.Value<bool>("IsFavorite"))));
            Op("Alarms", "GetControllersByFacilityId", c => Array(Controllers(x => Json.Same(Json.Get(x, "FacilityId"), c.Required("facilityId")))
                .Select(x => ControllerLite(x, c.Int("noOfDays"), c.UserId))));
            Op("Alarms", "GetAlarmsByControllerIdAsync", c => Array(AlarmLogs(new[] { c.Required("controllerId") }, c.Int("noOfDays"), true).Select(AlarmDetails)));
            Op("Alarms", "GetAlarmsHistoryByControllerId", c => Array(AlarmLogs(new[] { c.Required("controllerId") }, c.Int("noOfDays"), false).Select(AlarmDetails)));
            Op("Alarms", "GetActiveAlarmsAndFacilities", c => AlarmCollections(mStore.Find("Facilities"), c.Int("noOfDays"), c.UserId));
            Op("Alarms", "GetActiveAlarmsAndFacilitiesByIds", c =>
            {
                var ids = c.List("facilityIds");
                return AlarmCollections(mStore.Find("Facilities", f => IdIn(f, "Id", ids)), c.Int("noOfDays"), c.UserId);
            });
            Op("Alarms", "GetUserProfileAndNotificationSettings", c =>
            {
                string userId = c.Required("userId");
                var profile = mStore.FindOne("UserProfiles", p => Json.Same(Json.Get(p, "User.UserId"), userId));
                var user = mStore.FindOne("Users", u => Json.Same(Json.Get(u, "UserId"), userId));
                if (profile == null && user == null)
                    return null;
                profile ??= new JObject();
                if (user != null)
                    profile["User"] = user;
                var preferences = mStore.FindOne("UserAlarmPreferences", p => Json.Same(Json.Get(p, "UserId"), userId));
                if (preferences != null)
                    profile["UserPreferences"] = preferences;
                return profile;
            });
            Op("Alarms", "GetParameters", c => Array(mStore.Find("ParameterInfos", p => Json.Same(Json.Get(p, "ControllerId"), c.Required("controllerId")))));
            Op("Alarms", "GetGraphDetails", c => new JObject { ["ReadingList"] = ReadingList(c.Required("controllerId"), c.List("parameterIds"), c.Int("noOfDays")) });
            Op("Alarms", "GetGraphDetailsAndSACRecommendationsAsync", c =>
            {
                string contAlarmLogId = c.Required("contAlarmLogId");
                var log = mStore.FindOne("AlarmLogs", a => Json.Same(Json.Get(a, "ContAlarmLogID"), contAlarmLogId));
                var message = log == null ? null : mStore.FindOne("AlarmMessages", m => Json.Same(Json.Get(m, "CtrlAlarmMsgId"), Json.Get(log, "CtrlAlarmMsgId")));
                var relays = mStore.Find("RelayActions", r => Json.Same(Json.Get(r, "ContAlarmLogId"), contAlarmLogId))
                    .GroupBy(r => Json.Str(r, "RelayName")).Select(g => g.Last()).Select(r => Json.Str(r, "RelayName") + ": " + Json.Str(r, "RelayState"));
                string alarmName = Json.Str(message, "AlarmName") ?? Json.Str(log, "Alarm");
                return new JObject
                {
                    ["ReadingList"] = ReadingList(c.Required("controllerId"), c.List("parameterIds"), c.Int("noOfDays")),
                    ["ThresholdDetails"] = log == null ? null : new JObject
                    {
                        ["ContAlarmLogId"] = Json.Long(log, "ContAlarmLogID"),
                        ["ThresholdLowLimit"] = Json.Get(log, "ThresholdLowLimit"),
                        ["ThresholdHighLimit"] = Json.Get(log, "ThresholdHighLimit"),
                        ["ThresholdValue"] = Json.Get(log, "ThresholdValue"),
                        ["SetPoint"] = Json.Get(log, "SetPoint"),
                        ["AlarmName"] = alarmName,
                    },
                    ["MailBody"] = log == null ? null : alarmName + " at " + Json.Str(log, "AlarmTime") + ", value " + Json.Str(log, "Value")
                        + " " + Json.Str(message, "Units") + " (limits " + Json.Str(log, "ThresholdLowLimit") + " - " + Json.Str(log, "ThresholdHighLimit") + ")",
                    ["IsAlarmAcknowledged"] = log != null && IsAcknowledged(log),
                    ["RelayNameAndStatus"] = string.Join(", ", relays),
                    ["WaterFlowStatus"] = Json.Get(log, "WaterFlowStatus")?.Value<bool>() ?? false,
                };
            });
            Op("Alarms", "GetActionLogByAlarm", c => Array(mStore.Find("ActionLogs", a => Json.Same(Json.Get(a, "ContAlarmLogId"), c.Required("contAlarmLogId")))
                .OrderByDescending(a => Json.Date(a, "ActionDatetime"))));
            Op("Alarms", "GetChatHistoryByAlarm", c => Array(mStore.Find("Chats", a => Json.Same(Json.Get(a, "ContAlarmLogId"), c.Required("contAlarmLogId")))
                .OrderBy(a => Json.Date(a, "RequestedOn"))));
            Op("Alarms", "GetManualRelays", c => Array(mStore.Find("ManualRelays", r => Json.Same(Json.Get(r, "ControllerId"), c.Required("controllerId"))
                || (c.Q("serialNo") != null && Json.Same(Json.Get(r, "SerialNo"), c.Q("serialNo")))).Select(r => Json.Get(r, "RelayName"))));
            Op("Alarms", "GetNotifications", c => Array(mStore.Find("Notifications", n => Json.Long(n, "UserId") == c.UserId).OrderByDescending(n => Json.Date(n, "GeneratedOn"))));
            Op("Alarms", "GetNotificationsCount", c => mStore.Find("Notifications", n => Json.Long(n, "UserId") == c.UserId && !(Json.Get(n, "IsRead")?.Value<bool>() ?? false)).Count);
            Op("Alarms", "GetAlarmManagerAppCurrentVersion", c => Setting(mStore, "AlarmManagerAppCurrentVersion", c.Q("platform")));
            Op("Alarms", "GetAlarmManagerAppForceUpdateVersion", c => Setting(mStore, "AlarmManagerAppForceUpdateVersion", c.Q("platform")));
            Op("Alarms", "UpdateFavoriteStatusByFacilityIdUserId", c =>
            {
                var favorite = c.BodyObject;
                if ((Json.Long(favorite, "UserId") ?? 0) == 0)
                    favorite["UserId"] = c.UserId;
                mStore.Remove("Favorites", f => Json.Same(Json.Get(f, "UserId"), Json.Get(favorite, "UserId")) && Json.Same(Json.Get(f, "LevelType"), Json.Get(favorite, "LevelType"))
                    && Json.Same(Json.Get(f, "FacilityOrControllerId"), Json.Get(favorite, "FacilityOrControllerId")));
                mStore.Upsert("Favorites", favorite, "FavoriteId");
                return true;
            });
            Op("Alarms", "UpdateAlarmAcknowledgementByUserId", c =>
            {
                string id = c.Required("contAlarmLogId");
                if (mStore.FindOne("AlarmLogs", a => Json.Same(Json.Get(a, "ContAlarmLogID"), id)) == null)
                    return false;
                if (!IsAcknowledged(new JObject { ["ContAlarmLogID"] = id }))
                {
                    mStore.Add("AlarmAcknowledgements", new JObject { ["ContAlarmLogId"] = long.Parse(id), ["UserId"] = c.Long("userId"), ["AcknowledgedOn"] = Stamp(Now) });
                    AddActionLog(long.Parse(id), "Alarm acknowledged", c.UserName);
                }
                return true;
            });
            Op("Alarms", "UpdateAlarmSnoozeDetails", c =>
            {
                mStore.Upsert("Snoozes", c.BodyObject, "SnoozeAlarmId");
                return true;
            });
            Op("Alarms", "AcknowledgeUserAlarmNotifications", c =>
            {
                string controllerId = c.Required("controllerId"), contAlarmLogId = c.Q("contAlarmLogId"), type = c.Q("notificationType");
                mStore.Update("Notifications", n => Json.Long(n, "UserId") == c.UserId && Json.Same(Json.Get(n, "ControllerId"), controllerId)
                        && (contAlarmLogId == null || contAlarmLogId == "0" || Json.Same(Json.Get(n, "ContAlarmLogId"), contAlarmLogId))
                        && (type == null || Json.Same(Json.Get(n, "NotificationType"), type)),
                    n => { n["IsRead"] = true; n["ReadOn"] = Stamp(Now); });
                return true;
            });
            Op("Alarms", "AcknowledgeAllAlarmNotifications", c =>
            {
                mStore.Update("Notifications", n => Json.Long(n, "UserId") == c.UserId, n => { n["IsRead"] = true; n["ReadOn"] = Stamp(Now); });
                return true;
            });
            Op("Alarms", "SaveAlarmChangeRequests", c =>
            {
                var request = c.BodyObject;
                mStore.Add("ChangeRequests", request);
                var setPoint = Json.Get(request, "AlarmSetPointDetails");
                AddActionLog(Json.Long(setPoint, "ContAlarmLogId"), "Limit/set point change requested: set point " + Json.Str(setPoint, "ChangedSetPointLimit")
                    + string.Concat((Json.Get(request, "AlarmLimit") as JArray ?? new JArray()).Select(l => ", " + Json.Str(l, "AlarmLimitType") + " " + Json.Str(l, "ChangedAlarmLimit"))), c.UserName);
                return true;
            });
            Op("Alarms", "SaveControllerRelayControlActions", c =>
            {
                foreach (JObject action in c.BodyArray.OfType<JObject>())
                {
                    mStore.Upsert("RelayActions", action, "RelayControlActionId");
                    AddActionLog(Json.Long(action, "ContAlarmLogId"), "Relay " + Json.Str(action, "RelayName") + " set to " + Json.Str(action, "RelayState")
                        + (Json.Get(action, "DurationInHours")?.Type is JTokenType.Float or JTokenType.Integer ? " for " + Json.Str(action, "DurationInHours") + " h" : ""), c.UserName);
                }
                return true;
            });
            Op("Alarms", "SaveUserNotificationSettings", c => { mStore.Upsert("UserAlarmPreferences", c.BodyObject, "UserId"); return true; });
            Op("Alarms", "SaveChatDetails", c =>
            {
                var chat = c.BodyObject;
                mStore.Upsert("Chats", chat, "AlarmMsgId");
                return true;
            });
            Op("Alarms", "SaveUserMobileDetails", c =>
            {
                var device = c.BodyObject;
                string oldDevice = c.Q("oldDeviceUUID"), oldUser = c.Q("oldUserID");
                mStore.Remove("MobileDevices", d => (oldDevice != null && Json.Same(Json.Get(d, "DeviceUUID"), oldDevice) && (oldUser == null || Json.Same(Json.Get(d, "UserId"), oldUser)))
                    || Json.Same(Json.Get(d, "DeviceUUID"), Json.Get(device, "DeviceUUID")));
                mStore.Upsert("MobileDevices", device, "DeviceId");
                return true;
            });
            Op("Alarms", "SetControllerToMaintenanceMode", c =>
            {
                var request = mStore.Upsert("MaintenanceRequests", c.BodyObject, "RequestId");
                AddActionLog(c.Long("contAlarmLogId"), "Controller set to maintenance mode until " + Json.Str(request, "EndDate"), c.UserName);
                return true;
            });
            Op("Alarms", "SaveNotifications", c => { mStore.Upsert("Notifications", c.BodyObject, "NotificationId"); return true; });
            Op("Alarms", "GetPasswordOfTheDay", c => PasswordOfTheDay(c));
        }

        /// <summary>
        /// The controller service password for a day: derived from the controller's serial number, the
        /// date and the reason with HMAC-SHA256 under Settings.PasswordOfTheDaySecret.
        /// </summary>
        JObject PasswordOfTheDay(Call c)
        {
            string serialNo = c.Q("serialNo");
            if (c.User == null)
                return new JObject { ["Result"] = null, ["Status"] = "InvalidUser" };
            if (!DateTime.TryParseExact(c.Q("passwordDate"), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var date))
                return new JObject { ["Result"] = null, ["Status"] = "InvalidDate" };
            bool standAlone = c.Bool("isStandAlone") ?? false;
            if (!standAlone && Controllers(x => Json.Same(Json.Get(x, "SerialNo"), serialNo)).Count == 0)
                return new JObject { ["Result"] = null, ["Status"] = "NoControllerFound" };
            string secret = mStore.Setting("PasswordOfTheDaySecret")?.ToString();
            if (string.IsNullOrEmpty(secret))
                return new JObject { ["Result"] = null, ["Status"] = "Failed" };
            byte[] mac = HMACSHA256.HashData(Encoding.UTF8.GetBytes(secret), Encoding.UTF8.GetBytes(serialNo + "|" + date.ToString("yyyy-MM-dd") + "|" + c.Q("passwordReason")));
            string password = string.Concat(mac.Take(4).Select(b => (b % 100).ToString("00")));
            return new JObject { ["Result"] = password, ["Status"] = "Success" };
        }
    }
}
