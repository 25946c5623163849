// Stand-in for the Envision API's Foundation (010 and 011), MultiConfig (010 MultiConfigOperationsExtensions and the
// LiteConfigurator client's SaveConfiguration/SendRequestToSAC) and OIP (010 IOIPOperations) operations.
// Collections: Users (024 User), Features ({FeatureId, Name}), UserFeatures (015 UserEnabledFeatures),
// ControllerConfigurations (015 LiteConfigurator.ControllerConfiguration, by ControllerId), ConfigRequests
// (015 AlarmManagerRequest), RequestReports (014 AlarmManagerRequestReportEntity), Messages, OipAssets (015 OipAsset
// + SoldTo, ShipTo, SerialNo), OipUsers (015 OipUser + SoldTo, ShipTo), Recommendations (015 RecommendationInstance
// + SoldTo, ShipTo). The configuration requests that a real controller answers are answered from the stored
// configuration of the controller.
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public partial class EnvisionApi
    {
        JObject UserOf(Call c)
        {
            long? impersonate = c.Long("impersonationUserId");
            return impersonate is long id and > 0 ? mStore.FindOne("Users", u => Json.Long(u, "UserId") == id) : c.User;
        }

        void AddFoundation()
        {
            Op("Foundation", "GetVersion", c => mStore.Setting("Version"));
            Op("Foundation", "GetUser", c => UserOf(c));
            Op("Foundation", "GetUserObsolete1", c => UserOf(c));
            Op("Foundation", "GetUserObsolete2", c => UserOf(c));
            Op("Foundation", "WhoAmI", c => c.Email);
            Op("Foundation", "AzureIdentity", c => c.Claims.Value<string>("oid"));
            Op("Foundation", "GetUserFeatures", c =>
            {
                long userId = Json.Long(UserOf(c), "UserId") ?? -1;
                return Array(mStore.Find("UserFeatures", f => Json.Long(f, "UserId") == userId));
            });
            Op("Foundation", "UpdateUserFeature", c =>
            {
                string userId = c.Required("userId"), featureId = c.Required("featureId");
                var feature = mStore.FindOne("Features", f => Json.Same(Json.Get(f, "FeatureId"), featureId));
                if (feature == null)
                    throw new CallException(404, "No feature " + featureId);
                mStore.Remove("UserFeatures", f => Json.Same(Json.Get(f, "UserId"), userId) && Json.Same(Json.Get(f, "FeatureId"), featureId));
                if (c.Bool("shouldEnable") ?? false)
                {
                    mStore.Add("UserFeatures", new JObject { ["UserId"] = long.Parse(userId), ["FeatureId"] = long.Parse(featureId), ["Name"] = Json.Get(feature, "Name") });
                    return "Feature " + Json.Str(feature, "Name") + " enabled for user " + userId;
                }
                return "Feature " + Json.Str(feature, "Name") + " disabled for user " + userId;
            });
        }

        JObject NewRequest(Call c, string controllerId, string type, string userId = null)
        {
            var request = new JObject
            {
                ["RequestGUID"] = Guid.NewGuid().ToString(),
                ["RequestedBy"] = long.TryParse(userId, out var u) ? u : c.UserId,
                ["ControllerId"] = long.Parse(controllerId),
                ["RequestedOn"] = Stamp(Now),
                ["CompletedOn"] = null,
                ["RequestType"] = type,
                ["RequestStatusType"] = "InProgress",
                ["ResponseType"] = null,
            };
            mStore.Add("ConfigRequests", request);
            return request;
        }

        void CompleteRequest(string guid, string status, string response)
        {
            mStore.Update("ConfigRequests", r => Json.Same(Json.Get(r, "RequestGUID"), guid), r =>
            {
                r["RequestStatusType"] = status;
                r["ResponseType"] = response;
                r["CompletedOn"] = status == "InProgress" ? null : Stamp(Now);
            });
        }

        /// <summary>A notification to the requesting user that a configuration request ended (of notificationType, if given).</summary>
        void Notify(JObject request, string response, int? notificationType = null)
        {
            var controller = mStore.FindOne("Controllers", x => Json.Same(Json.Get(x, "ControllerId"), Json.Get(request, "ControllerId")));
            mStore.Upsert("Notifications", new JObject
            {
                ["NotificationId"] = 0,
                ["UserId"] = Json.Get(request, "RequestedBy"),
                ["ControllerId"] = Json.Get(request, "ControllerId"),
                ["ControllerName"] = Json.Get(controller, "ControllerName"),
                ["ControllerSerialNo"] = Json.Get(controller, "SerialNo"),
                ["FacilityId"] = Json.Get(controller, "FacilityId"),
                ["NotificationTitle"] = Json.Str(request, "RequestType"),
                ["NotificationBody"] = response,
                ["GeneratedOn"] = Stamp(Now),
                ["IsRead"] = false,
                ["RequestGUID"] = Json.Get(request, "RequestGUID"),
                ["ResponseType"] = response,
                ["ContTechId"] = Json.Get(controller, "ConTechId"),
                ["IsNextGenController"] = Json.Get(controller, "IsNextGenController") ?? false,
                ["NotificationType"] = notificationType,
            }, "NotificationId");
        }

        JObject Configuration(JToken controllerId) =>
            mStore.FindOne("ControllerConfigurations", x => Json.Same(Json.Get(x, "ControllerId"), controllerId));

        void AddMultiConfig()
        {
            // Fetch request: answered at once from the stored configuration; returns the request GUID.
            Op("MultiConfig", "GetControllerConfiguration", c =>
            {
                string controllerId = c.Required("controllerId");
                var request = NewRequest(c, controllerId, "GetControllerConfig", c.Q("userId"));
                string guid = Json.Str(request, "RequestGUID");
                bool found = Configuration(controllerId) != null;
                string response = found ? "Success" : "FailedToRetrieveData";
                CompleteRequest(guid, found ? "Completed" : "Failed", response);
                Notify(request, response);
                return guid;
            });
            Op("MultiConfig", "GetConfigurationByRequestId", c =>
            {
                var request = mStore.FindOne("ConfigRequests", r => Json.Same(Json.Get(r, "RequestGUID"), c.Required("requestGuid")));
                var config = request == null ? null : Configuration(Json.Get(request, "ControllerId"));
                if (config != null)
                    config["CacheId"] = Json.Get(request, "RequestGUID");
                return config;
            });
            Op("MultiConfig", "GetCachedConfiguration", c => Configuration(c.Required("controllerId")));
            Op("MultiConfig", "GetPendingRequests", c => Array(mStore.Find("ConfigRequests", r => Json.Same(Json.Get(r, "ControllerId"), c.Required("controllerId"))
                && (c.Q("userId") == null || Json.Same(Json.Get(r, "RequestedBy"), c.Q("userId"))) && Json.Same(Json.Get(r, "RequestStatusType"), "InProgress"))));
            Op("MultiConfig", "MarkConfigStorageComplete", c =>
            {
                CompleteRequest(c.Required("requestGuid"), c.Q("requestStatusType") ?? "Completed", c.Q("responseType") ?? "Success");
                return Void;
            });
            Op("MultiConfig", "UpdateIpAddress", c =>
            {
                string ip = c.Q("ipAddress");
                mStore.Update("Controllers", x => Json.Same(Json.Get(x, "ControllerId"), c.Required("controllerId")), x => x["IpAddress"] = ip);
                return Void;
            });
            Op("MultiConfig", "GetReportForSave", c =>
            {
                DateTime? start = c.Date("startDate"), end = c.Date("endDate");
                return Array(mStore.Find("RequestReports", r => (start == null || Json.Date(r, "RequestedOn") >= start) && (end == null || Json.Date(r, "RequestedOn") <= end)));
            });
            Op("MultiConfig", "SendMessage", c =>
            {
                mStore.Add("Messages", new JObject { ["Queue"] = c.Q("targetQueue"), ["Message"] = c.Body, ["SentOn"] = Stamp(Now) });
                return Void;
            });
            // Save request (LiteConfigurator client): the control-loop configuration is stored for the
            // controller, which confirms it at once (a type-5 notification); SendRequestToSAC then sends it on.
            Op("MultiConfig", "SaveConfiguration", c =>
            {
                var config = c.BodyObject;
                string guid = c.Q("requestGUID");
                var request = guid == null ? null : mStore.FindOne("ConfigRequests", r => Json.Same(Json.Get(r, "RequestGUID"), guid));
                // A retry (the response popup) sends an empty configuration with the request: the stored one goes again.
                if (request != null && (Json.Long(config, "ControllerId") ?? 0) == 0)
                {
                    CompleteRequest(guid, "Completed", "Confirmed");
                    Notify(request, "Confirmed", 5);
                    return guid;
                }
                string controllerId = Json.Str(config, "ControllerId") ?? throw new CallException(400, "ControllerId is required.");
                if (request == null)
                {
                    request = NewRequest(c, controllerId, "SaveConfig");
                    if (guid != null)
                    {
                        mStore.Update("ConfigRequests", r => Json.Same(Json.Get(r, "RequestGUID"), Json.Get(request, "RequestGUID")), r => r["RequestGUID"] = guid);
                        request["RequestGUID"] = guid;
                    }
                }
                config["ModifiedOn"] = Stamp(Now);
                config["CacheId"] = Json.Get(request, "RequestGUID");
                mStore.Remove("ControllerConfigurations", x => Json.Same(Json.Get(x, "ControllerId"), controllerId));
                mStore.Add("ControllerConfigurations", config);
                if (c.Q("ipAddress") != null)
                    mStore.Update("Controllers", x => Json.Same(Json.Get(x, "ControllerId"), controllerId), x => x["IpAddress"] = c.Q("ipAddress"));
                // The controller's answer: it confirms the new settings (a control-loop change response, type 5).
                CompleteRequest(Json.Str(request, "RequestGUID"), "Completed", "Confirmed");
                Notify(request, "Confirmed", 5);
                return Json.Str(request, "RequestGUID");
            });
            Op("MultiConfig", "SendRequestToSAC", c =>
            {
                string guid = c.Required("requestGUID");
                var request = mStore.FindOne("ConfigRequests", r => Json.Same(Json.Get(r, "RequestGUID"), guid));
                // The app reads the answer as a boolean: whether the request was sent.
                if (request == null)
                    return "False";
                CompleteRequest(guid, "Completed", "Success");
                Notify(request, "Success");
                return "True";
            });
        }

        List<JObject> SiteItems(string collection, Call c) =>
            mStore.Find(collection, a => Json.Same(Json.Get(a, "SoldTo"), c.Q("soldTo")) && Json.Same(Json.Get(a, "ShipTo"), c.Q("shipTo")));

        /// <summary>The sold-to/ship-to of the facility a controller belongs to.</summary>
        JObject SiteOfController(string controllerId)
        {
            var controller = mStore.FindOne("Controllers", x => Json.Same(Json.Get(x, "ControllerId"), controllerId));
            return controller == null ? null : Facility(Json.Get(controller, "FacilityId"));
        }

        JObject AssetsBySerial(IEnumerable<JObject> assets, IEnumerable<string> serialNos)
        {
            var result = new JObject();
            foreach (var serial in serialNos)
                result[serial] = Array(assets.Where(a => Json.Same(Json.Get(a, "SerialNo"), serial)));
            return result;
        }

        JObject RecommendationSet(Call c)
        {
            DateTime? start = c.Date("startDate"), end = c.Date("endDate");
            string status = c.Q("actionStatus") ?? c.Q("actionStatusType");
            bool all = status == null || status.Equals("All", StringComparison.OrdinalIgnoreCase) || status == "7";
            // Statuses come by name (010 Models.ActionStatusType, 014 ActionStatusType) or by number, in the query and in saved
            // items (014 Recommend 0, Deferred 1, Open 2, Completed 3, Closed 4; 003's Deferred 1, Open 2, Closed 4 agree).
            // The app saves its "Closed" choice as Completed, so Completed counts and filters as Closed.
            string[] statuses = { "Recommend", "Deferred", "Open", "Closed", "Closed" };
            string StatusName(string s) => int.TryParse(s, out int n) ? statuses.ElementAtOrDefault(n) : s;
            string statusName = StatusName(status);
            string Status(JToken r) => StatusName(Json.Str(r, "ActionStatusTypeId") ?? Json.Str(r, "ActionStatusTypeName"));
            var recommendations = SiteItems("Recommendations", c).Where(r =>
                (start == null || Json.Date(r, "RecommendedOn") >= start) && (end == null || Json.Date(r, "RecommendedOn") <= end)
                && (all || string.Equals(Status(r), statusName, StringComparison.OrdinalIgnoreCase))).ToList();
            // Saved items may carry the impact as a number (003 ActionImpactType Low 0..Safety 3).
            string[] impacts = { "Low", "Medium", "High", "Safety" };
            string Impact(JToken r) => Json.Get(r, "ActionImpactTypeId") is JToken t && t.Type == JTokenType.Integer ? impacts.ElementAtOrDefault(t.Value<int>()) : Json.Str(r, "ActionImpactTypeId");
            int Count(Func<JToken, string> name, string value) => recommendations.Count(r => string.Equals(name(r), value, StringComparison.OrdinalIgnoreCase));
            var facility = mStore.FindOne("Facilities", f => Json.Same(Json.Get(f, "SoldTo"), c.Q("soldTo")) && Json.Same(Json.Get(f, "ShipTo"), c.Q("shipTo")));
            return new JObject
            {
                ["ContextPointName"] = Json.Get(facility, "DisplayText"),
                ["ContextPointId"] = Json.Get(facility, "Id"),
                ["TotalSitesWithActions"] = recommendations.Select(r => Json.Str(r, "SiteId")).Distinct().Count(),
                ["TotalActions"] = recommendations.Count,
                ["TotalSafetyImpactActions"] = Count(Impact, "Safety"),
                ["TotalHighImpactActions"] = Count(Impact, "High"),
                ["TotalMediumImpactActions"] = Count(Impact, "Medium"),
                ["TotalLowImpactActions"] = Count(Impact, "Low"),
                ["TotalOpenActions"] = Count(Status, "Open"),
                ["TotalClosedActions"] = Count(Status, "Closed"),
                ["TotalDeferredActions"] = Count(Status, "Deferred"),
                ["Recommendations"] = Array(recommendations.Select(WithResponsiblePerson)),
            };
        }

        /// <summary>A recommendation with its responsible person (015 OipUser of OipUsers by ResponsiblePersonId) filled in.</summary>
        JObject WithResponsiblePerson(JObject recommendation)
        {
            if (Json.Get(recommendation, "ResponsiblePerson") is JObject)
                return recommendation;
            var copy = (JObject)recommendation.DeepClone();
            copy["ResponsiblePerson"] = mStore.FindOne("OipUsers", u => Json.Same(Json.Get(u, "UserId"), Json.Get(recommendation, "ResponsiblePersonId")));
            return copy;
        }

        void AddOip()
        {
            Op("OIP", "GetAssets", c => Array(SiteItems("OipAssets", c)));
            Op("OIP", "GetAssetsOfSiteByControllerId", c =>
            {
                var site = SiteOfController(c.Required("controllerId"));
                return Array(mStore.Find("OipAssets", a => site != null && Json.Same(Json.Get(a, "SoldTo"), Json.Get(site, "SoldTo")) && Json.Same(Json.Get(a, "ShipTo"), Json.Get(site, "ShipTo"))));
            });
            Op("OIP", "GetAssetsByController", c =>
            {
                var serials = c.List("serialNos");
                if (serials.Count == 0) serials = c.List("serialNo");
                return AssetsBySerial(SiteItems("OipAssets", c), serials);
            });
            Op("OIP", "GetAssetsByControllerId", c =>
            {
                var controller = mStore.FindOne("Controllers", x => Json.Same(Json.Get(x, "ControllerId"), c.Required("controllerId")));
                return controller == null ? new JObject() : AssetsBySerial(mStore.Find("OipAssets"), new[] { Json.Str(controller, "SerialNo") });
            });
            Op("OIP", "GetUserDetails", c => Array(SiteItems("OipUsers", c).Where(u => Matches(u, c.Q("searchKeyWord"), "FirstName", "LastName", "EmailAddress"))));
            Op("OIP", "GetUserByEmailAddress", c => mStore.FindOne("OipUsers", u => Json.Same(Json.Get(u, "EmailAddress"), c.Email)));
            Op("OIP", "GetRecommendations", c => RecommendationSet(c));
            Op("OIP", "SaveRecommendations", c =>
            {
                var recommendation = c.BodyObject;
                recommendation["SoldTo"] = c.Q("soldTo");
                recommendation["ShipTo"] = c.Q("shipTo");
                recommendation["ModifiedOn"] = Stamp(Now);
                if ((Json.Long(recommendation, "ModifiedBy") ?? 0) == 0)
                    recommendation["ModifiedBy"] = c.UserId;
                return mStore.Upsert("Recommendations", recommendation, "RecommendationId");
            });
        }
    }
}
