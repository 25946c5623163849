// Stand-in for the industrial platform API that the Edata app calls through 033 ClientService with the
// paths of 031 EdataServices (relative to INDUSTRIAL_PLATFORM_API_URL). Entities are kept in the JSON
// shapes of the model classes the app deserializes (005 User, 018 SiteMetric/ConfigurationSetup/AppSettings/
// MeasurementInstanceReading/ContextPointAnnotations/RapidBioImage). Seed collections: Users, Sites,
// UserSites ({UserId, SiteId}), ConfigurationSetups, MobileAppSettings (AppSettings + PackageName),
// Readings, Annotations, RapidBioImages; Settings.RapidBioImageTypesToUpload.
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public class EdataApi
    {
        readonly Store mStore;
        readonly SignIn mSignIn;

        public EdataApi(Store store, SignIn signIn)
        {
            mStore = store;
            mSignIn = signIn;
        }

        public void Map(WebApplication app)
        {
            Get(app, "/Users/UserDetails", c => Authorized(c, () => UserDetails(c)));
            Post(app, "/api/v1/AssetHarvester/DagPagingByUser", c => Authorized(c, () => DagPagingByUser(c)));
            Get(app, "/api/v1/EDataConfiguration/GetConfigurationSetup", c => Authorized(c, () => GetConfigurationSetup(c)));
            Get(app, "/GetMobileApplicationConfiguration/{package}/{os}", c => Authorized(c, () => GetMobileApplicationConfiguration(c)));
            Get(app, "/api/v1/EDataEntryV1/GetLastNHistoricalReadingsForMeasurementInstances", c => Authorized(c, () => GetLastNHistoricalReadings(c)));
            Post(app, "/api/v1/EDataEntryV1/RapidBioImage", c => Authorized(c, () => SaveRapidBioImage(c)));
            Get(app, "/api/v1/EDataEntryV1/RapidBioImageTypesToUpload", c => Authorized(c, () => Task.FromResult(Ok(mStore.Setting("RapidBioImageTypesToUpload")))));
            Get(app, "/api/v1/EDataEntryV1/GetAnnotationsByConfigurationId", c => Authorized(c, () => GetAnnotationsByConfigurationId(c)));
            Post(app, "/api/v1/EDataEntryV1/SaveMeasurementInstanceReadingsAndAnnotations", c => Authorized(c, () => SaveReadingsAndAnnotations(c)));
            Post(app, "/api/v1/Annotations/SaveContextPointAnnotation", c => Authorized(c, () => SaveContextPointAnnotation(c)));
        }

        // Typed as Func so that minimal APIs execute the returned IResult.
        void Get(WebApplication app, string path, Func<HttpContext, Task<IResult>> handler) => app.MapGet(path, handler);

        void Post(WebApplication app, string path, Func<HttpContext, Task<IResult>> handler) => app.MapPost(path, handler);

        async Task<IResult> Authorized(HttpContext c, Func<Task<IResult>> handler) =>
            mSignIn.Authenticate(c) == null ? Results.Unauthorized() : await handler();

        internal static IResult Ok(JToken value) =>
            Results.Text(value == null ? "null" : value.ToString(Formatting.None), "application/json");

        static async Task<JToken> Body(HttpContext c)
        {
            using var reader = new StreamReader(c.Request.Body);
            return Json.Parse(await reader.ReadToEndAsync());
        }

        static string Q(HttpContext c, string name) => c.Request.Query[name].ToString() is { Length: > 0 } s ? s : null;

        static long? QLong(HttpContext c, string name) => long.TryParse(Q(c, name), out var v) ? v : null;

        static DateTime? QDate(HttpContext c, string name) =>
            DateTime.TryParse(Q(c, name), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var d) ? d : null;

        // The app passes the MSAL UniqueId (the token's oid) or an email address as emailAddress.
        Task<IResult> UserDetails(HttpContext c)
        {
            string id = Q(c, "emailAddress");
            var user = mStore.FindOne("Users", u => new[] { "EmailAddress", "FederationIdentifier", "UserLogin" }
                .Any(k => id != null && string.Equals(Json.Str(u, k), id, StringComparison.OrdinalIgnoreCase)));
            return Task.FromResult(user == null ? Results.NotFound() : Ok(user));
        }

        HashSet<long> SiteIdsOf(long userId) =>
            mStore.Find("UserSites", m => Json.Long(m, "UserId") == userId).Select(m => Json.Long(m, "SiteId") ?? 0).ToHashSet();

        // Body: 018 SitePaging. MySites (1, 016 SiteSearchType) = the user's sites (UserSites), MyTeamSites = all sites.
        async Task<IResult> DagPagingByUser(HttpContext c)
        {
            var paging = await Body(c) as JObject ?? new JObject();
            long uId = QLong(c, "uId") ?? 0;
            var searchType = Json.Str(paging, "SiteSearchType");
            bool mySites = searchType == null || searchType == "1" || searchType.Equals("MySites", StringComparison.OrdinalIgnoreCase);
            var allowed = SiteIdsOf(uId);
            string search = Json.Str(paging, "SearchString");
            var ids = (Json.Get(paging, "SearchIds") as JArray)?.Select(t => t.Value<long>()).ToHashSet();
            var sites = mStore.Find("Sites", s =>
                (!mySites || allowed.Contains(Json.Long(s, "SiteId") ?? -1) || allowed.Contains(Json.Long(s, "ContextPointId") ?? -1))
                && (string.IsNullOrEmpty(search) || (Json.Str(s, "SiteName") ?? "").Contains(search, StringComparison.OrdinalIgnoreCase))
                && (ids == null || ids.Count == 0 || ids.Contains(Json.Long(s, "ContextPointId") ?? -1) || ids.Contains(Json.Long(s, "SiteId") ?? -1)));
            int total = sites.Count;
            long pageSize = Json.Long(paging, "PageSize") ?? -1, pageIndex = Math.Max(1, Json.Long(paging, "PageIndex") ?? 1);
            if (pageSize > 0)
                sites = sites.Skip((int)((pageIndex - 1) * pageSize)).Take((int)pageSize).ToList();
            return Ok(new JObject { ["Sites"] = new JArray(sites), ["TotalRecords"] = total.ToString() });
        }

        static bool IsTrue(string s) => string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);

        Task<IResult> GetConfigurationSetup(HttpContext c)
        {
            long siteCpId = QLong(c, "siteCpId") ?? 0;
            long uId = QLong(c, "uId") ?? 0;
            string status = Q(c, "configurationStatus");
            bool entirePayload = IsTrue(Q(c, "shouldReturnEntirePayload"));
            if (!SiteIdsOf(uId).Contains(siteCpId))
                return Task.FromResult(Ok(new JArray()));
            var configs = mStore.Find("ConfigurationSetups", s => Json.Long(s, "SiteCpId") == siteCpId
                && (status == null || (Json.Get(s, "IsActive")?.Value<bool>() ?? false) == status.Equals("Active", StringComparison.OrdinalIgnoreCase)));
            if (!entirePayload)
                foreach (var cfg in configs)
                    cfg.Remove("ContextPointConfigurations");
            return Task.FromResult(Ok(new JArray(configs)));
        }

        Task<IResult> GetMobileApplicationConfiguration(HttpContext c)
        {
            string package = c.Request.RouteValues["package"]?.ToString(), os = c.Request.RouteValues["os"]?.ToString();
            var settings = mStore.FindOne("MobileAppSettings", s =>
                (Json.Str(s, "PackageName") == null || string.Equals(Json.Str(s, "PackageName"), package, StringComparison.OrdinalIgnoreCase))
                && Json.Same(Json.Get(s, "DeviceOperatingSystemType"), os));
            if (settings == null)
                return Task.FromResult(Results.NotFound());
            settings.Remove("PackageName");
            return Task.FromResult(Ok(settings));
        }

        JObject Configuration(string id) => mStore.FindOne("ConfigurationSetups", s => Json.Str(s, "id") == id);

        static HashSet<long> MeasurementInstanceIds(JObject config)
        {
            var ids = new HashSet<long>();
            foreach (var m in Json.Get(config, "Mapping") as JArray ?? new JArray())
                ids.Add(Json.Long(m, "MeasurementInstanceId") ?? 0);
            foreach (var cp in Json.Get(config, "ContextPointConfigurations") as JArray ?? new JArray())
                foreach (var mi in Json.Get(cp, "MeasurementInstanceConfigurations") as JArray ?? new JArray())
                    ids.Add(Json.Long(mi, "MeasurementInstanceLite.MeasurementInstanceId") ?? 0);
            ids.Remove(0);
            return ids;
        }

        static HashSet<long> ContextPointIds(JObject config)
        {
            var ids = new HashSet<long> { Json.Long(config, "SiteCpId") ?? 0, Json.Long(config, "ContextPointId") ?? 0 };
            foreach (var cp in Json.Get(config, "ContextPointConfigurations") as JArray ?? new JArray())
                ids.Add(Json.Long(cp, "ContextPointLite.ContextPointId") ?? 0);
            ids.Remove(0);
            return ids;
        }

        static bool InRange(DateTime? d, DateTime? start, DateTime? end) =>
            d != null && (start == null || d >= start) && (end == null || d <= end);

        // The last pageSize readings (newest first) of each measurement instance of the configuration.
        Task<IResult> GetLastNHistoricalReadings(HttpContext c)
        {
            var config = Configuration(Q(c, "configurationid"));
            if (config == null)
                return Task.FromResult(Ok(new JArray()));
            var instances = MeasurementInstanceIds(config);
            DateTime? start = QDate(c, "startDate"), end = QDate(c, "endDate");
            int pageSize = (int)(QLong(c, "pageSize") ?? int.MaxValue);
            var readings = mStore.Find("Readings", r => instances.Contains(Json.Long(r, "MeasurementInstanceLite.MeasurementInstanceId") ?? 0)
                    && InRange(ReadingTime(r), start, end))
                .GroupBy(r => Json.Long(r, "MeasurementInstanceLite.MeasurementInstanceId"))
                .SelectMany(g => g.OrderByDescending(ReadingTime).Take(pageSize));
            return Task.FromResult(Ok(new JArray(readings)));
        }

        static DateTime? ReadingTime(JObject r) => Json.Date(r, "MeasurementValue.id") ?? Json.Date(r, "MeasurementValue.TelemetryIdentity");

        Task<IResult> GetAnnotationsByConfigurationId(HttpContext c)
        {
            var config = Configuration(Q(c, "configurationid"));
            if (config == null)
                return Task.FromResult(Ok(new JArray()));
            var cps = ContextPointIds(config);
            DateTime? start = QDate(c, "startDate"), end = QDate(c, "endDate");
            var annotations = mStore.Find("Annotations", a => cps.Contains(Json.Long(a, "ContextPointId") ?? 0)
                && InRange(Json.Date(a, "MeasurementDateTime"), start, end));
            return Task.FromResult(Ok(new JArray(annotations)));
        }

        // Body: List<MeasurementInstanceReading>; a reading of an instance at the same time replaces the stored one.
        async Task<IResult> SaveReadingsAndAnnotations(HttpContext c)
        {
            var readings = await Body(c) as JArray;
            if (readings == null)
                return Results.BadRequest("A list of MeasurementInstanceReading is required.");
            foreach (JObject r in readings.OfType<JObject>())
            {
                long? instance = Json.Long(r, "MeasurementInstanceLite.MeasurementInstanceId");
                DateTime? time = ReadingTime(r);
                mStore.Remove("Readings", o => Json.Long(o, "MeasurementInstanceLite.MeasurementInstanceId") == instance && ReadingTime(o) == time);
                mStore.Add("Readings", r);
            }
            return Ok(true);
        }

        // Body: List<ContextPointAnnotations>, stored by ContextPointAnnotationId (new ones get the next id).
        async Task<IResult> SaveContextPointAnnotation(HttpContext c)
        {
            var annotations = await Body(c) as JArray;
            if (annotations == null)
                return Results.BadRequest("A list of ContextPointAnnotations is required.");
            foreach (JObject a in annotations.OfType<JObject>())
                mStore.Upsert("Annotations", a, "ContextPointAnnotationId");
            return Ok(true);
        }

        async Task<IResult> SaveRapidBioImage(HttpContext c)
        {
            if (await Body(c) is not JObject image)
                return Results.BadRequest("A RapidBioImage is required.");
            mStore.Add("RapidBioImages", image);
            return Ok(true);
        }
    }
}
