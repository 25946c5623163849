// Stand-in for the Envision platform API's Mde, Tco and Assessment operations (011 MdeOperationsExtensions,
// TcoOperationsExtensions, AssessmentOperationsExtensions). Collections: Facilities (015 DisplayFacility),
// MdeConfigurations (015 Mde.Configuration + FacilityId, SoldTo, ShipTo), MdeSetups (015 MdeSetup + FacilityId,
// SoldTo, ShipTo), MdeReadings (015 ReadingCollection), Tanks (015 Inventory + FacilityId), TankReadings
// (015 InventoryReading), MdeImages, ParameterOptions (015 ParameterOptionsDetails), MdeCodes (015 MdeCodeMaster),
// ExternalData, ExternalDataLogs (015 ExternalDataFileUploadLogs + FileName), TcoAssets (024 ContextPoint + FacilityId),
// Projects (015 Tco.ProjectVersion), RecentlyViewed, Currencies, CrmAccounts, Cmvs (015 Crm.Cmv + AccountGuid),
// Assessments (015 Tpa.Assessment), Attachments.
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public partial class EnvisionApi
    {
        List<JObject> InFacilities(string collection, Call c, string parameter = "facilityIds")
        {
            var ids = c.List(parameter);
            return mStore.Find(collection, x => IdIn(x, "FacilityId", ids));
        }

        JArray Facilities(Call c, string search) => Array(mStore.Find("Facilities", f => Matches(f, search, "DisplayText", "SoldTo", "ShipTo")));

        JObject MdeSetup(JObject setup, string configId)
        {
            if (setup != null && configId != null && Json.Get(setup, "Configurations") is JArray configs)
                setup["Configurations"] = Array(configs.Where(x => Json.Same(Json.Get(x, "ConfigId"), configId)));
            return setup;
        }

        static bool ChangedSince(JToken o, DateTime? since, params string[] paths) =>
            since == null || paths.Any(p => Json.Date(o, p) is DateTime d && d >= since);

        void AddMde()
        {
            Op("Mde", "GetFacilities", c => Facilities(c, c.Q("searchTerm")));
            Op("Mde", "GetAccountConfigurations", c => Array(SiteItems("MdeConfigurations", c)));
            Op("Mde", "GetConfigurations", c => Array(mStore.Find("MdeConfigurations", x => Json.Same(Json.Get(x, "FacilityId"), c.Required("facilityId")))));
            Op("Mde", "GetAllConfigurations", c => Array(InFacilities("MdeConfigurations", c)));
            Op("Mde", "GetMdeSetupsByFacilityIds", c => Array(InFacilities("MdeSetups", c)));
            Op("Mde", "GetAccountMdeSetup", c => MdeSetup(SiteItems("MdeSetups", c).FirstOrDefault(), c.Required("configId")));
            Op("Mde", "GetMdeSetup", c => MdeSetup(mStore.FindOne("MdeSetups", x => Json.Same(Json.Get(x, "FacilityId"), c.Required("facilityId"))), c.Required("configId")));
            Op("Mde", "GetReadings", c => Array(mStore.Find("MdeReadings")));
            Op("Mde", "GetReadingsByParameterEntryIds", c =>
            {
                DateTime? since = c.Date("lastSyncDateTimeUtc");
                var result = new JObject();
                foreach (var entry in c.List("parameterEntryIds"))
                {
                    var latest = mStore.Find("MdeReadings").Select(r =>
                        {
                            r["ParameterReadings"] = Array((Json.Get(r, "ParameterReadings") as JArray ?? new JArray())
                                .Where(p => Json.Same(Json.Get(p, "ParameterEntryId"), entry) && ChangedSince(p, since, "ModifiedOn", "LastModifiedOn", "CreatedOn", "SampleCollectionDate")));
                            return r;
                        })
                        .Where(r => ((JArray)r["ParameterReadings"]).Count > 0)
                        .OrderByDescending(r => Json.Date(r, "CollectionDateTime")).FirstOrDefault();
                    if (latest != null)
                        result[entry] = latest;
                }
                return result;
            });
            Op("Mde", "GetAutomaticTanksByFacilityIds", c => Array(InFacilities("Tanks", c)));
            Op("Mde", "GetAutomaticTanksReadings", c =>
            {
                var ids = c.List("tankIds");
                DateTime? since = c.Date("lastSyncDateTimeUtc");
                return Array(mStore.Find("TankReadings", r => (IdIn(r, "InventoryId", ids) || IdIn(r, "TankId", ids)) && ChangedSince(r, since, "ReadingDate", "CreatedOn", "ModifiedOn")));
            });
            Op("Mde", "SaveReadings", c => Json.Get(mStore.Upsert("MdeReadings", WithId(c.BodyObject), "id"), "id"));
            Op("Mde", "SaveMultipleReadings", c =>
            {
                foreach (JObject r in c.BodyArray.OfType<JObject>())
                    mStore.Upsert("MdeReadings", WithId(r), "id");
                return true;
            });
            Op("Mde", "SaveInventoryReadings", c =>
            {
                foreach (JObject r in c.BodyArray.OfType<JObject>())
                    mStore.Add("TankReadings", r);
                return true;
            });
            Op("Mde", "SaveImageToBlob", c => { mStore.Add("MdeImages", c.BodyObject); return true; });
            Op("Mde", "SaveImageBlobInChunks", c => { mStore.Add("MdeImages", c.BodyObject); return true; });
            Op("Mde", "GetMDEAppCurrentVersion", c => Setting(mStore, "MDEAppCurrentVersion", c.Q("platform")));
            Op("Mde", "GetMDEAppForceUpdateVersion", c => Setting(mStore, "MDEAppForceUpdateVersion", c.Q("platform")));
            Op("Mde", "GetRapidBioBlobImagesToUpload", c => mStore.Setting("RapidBioImageTypesToUpload"));
            Op("Mde", "GetParameterOptionsDetailsByOptionGroupId", c => Array(mStore.Find("ParameterOptions", o => Json.Same(Json.Get(o, "OptionGroupId"), c.Required("optionGroupId")))));
            Op("Mde", "GetMdeCodes", c => Array(mStore.Find("MdeCodes")));
            Op("Mde", "SaveMultipleReadingsFromExternalDataSource", c => { mStore.Add("ExternalData", c.BodyObject); return true; });
            Op("Mde", "GetExternalDataFileUploadLog", c => mStore.FindOne("ExternalDataLogs", l => Json.Same(Json.Get(l, "FileName"), c.Required("fileName"))));
        }

        static JObject WithId(JObject o)
        {
            if (string.IsNullOrEmpty(Json.Str(o, "id")) || Json.Str(o, "id") == Guid.Empty.ToString())
                Json.Set(o, "id", Guid.NewGuid().ToString());
            return o;
        }

        void AddTco()
        {
            Op("Tco", "GetFacility", c => Array(mStore.Find("Facilities", f => Json.Same(Json.Get(f, "Id"), c.Required("facilityId")))));
            Op("Tco", "GetFacilities", c => Facilities(c, null));
            Op("Tco", "GetSearchText", c => Facilities(c, c.Required("searchTerm")));
            Op("Tco", "GetAssets", c => Array(mStore.Find("TcoAssets", a => ChangedSince(a, c.Date("lastSyncDate"), "ModifiedOn", "CreatedOn"))));
            Op("Tco", "GetAssetsByFacilityIds", c => Array(InFacilities("TcoAssets", c)));
            Op("Tco", "GetOnlyAccountLocation", c => mStore.FindOne("TcoAssets", a => Json.Same(Json.Get(a, "ContextPointId"), c.Q("accountId"))));
            Op("Tco", "GetLatestProjects", c => Array(mStore.Find("Projects", p => ChangedSince(p, c.Date("lastSyncDate"), "DateModifiedUtc", "DateCreatedUtc"))
                .GroupBy(p => Json.Str(p, "ProjectId")).Select(g => g.OrderByDescending(p => Json.Date(p, "DateModifiedUtc") ?? Json.Date(p, "DateCreatedUtc")).First())));
            Op("Tco", "GetProjectById", c => mStore.FindOne("Projects", p => Json.Same(Json.Get(p, "id"), c.Required("documentId"))));
            Op("Tco", "GetRecentlyViewed", c =>
            {
                long userId = Json.Long(UserOf(c), "UserId") ?? -1;
                return Array(mStore.Find("RecentlyViewed", r => Json.Long(r, "UserId") == userId));
            });
            Op("Tco", "SaveRecentlyViewed", c =>
            {
                var item = c.BodyObject;
                if (Json.Get(item, "UserId") == null)
                    item["UserId"] = Json.Long(UserOf(c), "UserId");
                mStore.Add("RecentlyViewed", item);
                return Void;
            });
            Op("Tco", "SaveProjectVersion", c =>
            {
                var saved = mStore.Upsert("Projects", WithId(c.BodyObject), "id");
                return new JObject { ["id"] = Json.Get(saved, "id"), ["ProjectId"] = Json.Get(saved, "ProjectId") };
            });
            Op("Tco", "GetAllCurrencies", c => Array(mStore.Find("Currencies")));
            Op("Tco", "GetProjectAnalytics", c => new JObject
            {
                ["Projects"] = mStore.Find("Projects").Select(p => Json.Str(p, "ProjectId")).Distinct().Count(),
                ["ProjectVersions"] = mStore.Find("Projects").Count,
            });
            Op("Tco", "GetUsersAnalytics", c => new JObject { ["Users"] = mStore.Find("Users").Count, ["RecentlyViewed"] = mStore.Find("RecentlyViewed").Count });
            Op("Tco", "GetCrmAccounts", c => Array(mStore.Find("CrmAccounts")));
            Op("Tco", "CrmGetCmvsByAccountGuid", c => Array(mStore.Find("Cmvs", x => Json.Same(Json.Get(x, "AccountGuid"), c.Required("accountguid")))));
        }

        JObject Attachment(Call c) => mStore.FindOne("Attachments", a => Json.Same(Json.Get(a, "AssessmentId"), c.Required("assessmentId"))
            && Json.Same(Json.Get(a, "AttachmentId"), c.Required("attachmentId")) && Json.Same(Json.Get(a, "Extension"), c.Q("extension") ?? ""));

        void SaveAttachment(Call c, bool replace)
        {
            bool exists = Attachment(c) != null;
            if (replace != exists)
                throw new CallException(replace ? 404 : 409, replace ? "No such attachment." : "The attachment exists.");
            mStore.Remove("Attachments", a => Json.Same(Json.Get(a, "AssessmentId"), c.Q("assessmentId")) && Json.Same(Json.Get(a, "AttachmentId"), c.Q("attachmentId"))
                && Json.Same(Json.Get(a, "Extension"), c.Q("extension") ?? ""));
            mStore.Add("Attachments", new JObject { ["AssessmentId"] = c.Q("assessmentId"), ["AttachmentId"] = c.Q("attachmentId"), ["Extension"] = c.Q("extension") ?? "", ["Content"] = c.Body });
        }

        void AddAssessment()
        {
            Op("Assessment", "GetAssessment", c => mStore.FindOne("Assessments", a => Json.Same(Json.Get(a, "id"), c.Required("assessmentId"))) ?? throw new CallException(404, "No such assessment."));
            Op("Assessment", "CreateAssessment", c =>
            {
                var assessment = WithId(c.BodyObject);
                if (mStore.FindOne("Assessments", a => Json.Same(Json.Get(a, "id"), Json.Get(assessment, "id"))) != null)
                    throw new CallException(409, "The assessment exists.");
                mStore.Add("Assessments", assessment);
                return Void;
            });
            Op("Assessment", "UpdateAssessment", c =>
            {
                var assessment = c.BodyObject;
                if (mStore.FindOne("Assessments", a => Json.Same(Json.Get(a, "id"), Json.Get(assessment, "id"))) == null)
                    throw new CallException(404, "No such assessment.");
                return mStore.Upsert("Assessments", assessment, "id");
            });
            Op("Assessment", "GetAttachment", c => Json.Get(Attachment(c) ?? throw new CallException(404, "No such attachment."), "Content"));
            Op("Assessment", "CreateAttachment", c => { SaveAttachment(c, false); return Void; });
            Op("Assessment", "ReplaceAttachment", c => { SaveAttachment(c, true); return Void; });
        }
    }
}
