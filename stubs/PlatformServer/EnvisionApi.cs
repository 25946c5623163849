// Stand-in for the Envision API behind the 010 clients (EnvisionContAlarmsApi: Alarms, Foundation, MultiConfig,
// OIP; EnvisionLiteConfiguratorApi: MultiConfig.SaveConfiguration/SendRequestToSAC) and the 011 client
// (EnvisionPlatformApi: Mde, Tco, Assessment, Foundation), on the route convention of /tmp/coord/routes.md:
// api/<Group>/<Operation>; Get* operations are GET with every parameter in the query string, the others POST
// with the model parameter as JSON body and scalars in the query string; lists as repeated or comma-separated
// query values. Entities keep the JSON shapes of the 015/023/024 models; see the seed file for collections.
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public partial class EnvisionApi
    {
        readonly Store mStore;
        readonly SignIn mSignIn;
        readonly Dictionary<string, Func<Call, JToken>> mOperations = new Dictionary<string, Func<Call, JToken>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>No answer body: the operation returns void.</summary>
        static readonly JToken Void = new JValue("__void__");

        public EnvisionApi(Store store, SignIn signIn)
        {
            mStore = store;
            mSignIn = signIn;
            AddAlarms();
            AddFoundation();
            AddMultiConfig();
            AddOip();
            AddMde();
            AddTco();
            AddAssessment();
        }

        void Op(string group, string name, Func<Call, JToken> handler) => mOperations[group + "/" + name] = handler;

        public void Map(WebApplication app)
        {
            app.MapMethods("/api/{group}/{operation}", new[] { "GET", "POST" }, async (HttpContext c, string group, string operation) =>
            {
                var claims = mSignIn.Authenticate(c);
                if (claims == null)
                    return Results.Unauthorized();
                if (!mOperations.TryGetValue(group + "/" + operation, out var handler))
                    return Results.NotFound("No operation " + group + "/" + operation);
                JToken body = null;
                if (HttpMethods.IsPost(c.Request.Method))
                {
                    using var reader = new StreamReader(c.Request.Body);
                    body = Json.Parse(await reader.ReadToEndAsync());
                }
                var call = new Call(this, c, claims, body);
                try
                {
                    var result = handler(call);
                    if (ReferenceEquals(result, Void))
                        return Results.Ok();
                    return EdataApi.Ok(result);
                }
                catch (CallException ex)
                {
                    return Results.Json(new Dictionary<string, string> { { "Message", ex.Message } }, statusCode: ex.Status);
                }
            });
            // The user-voice page (008 AppSettings USERVOICE_*_SOURCE_URL): a feedback form; what is sent is kept in Feedback.
            app.MapGet("/uservoice/{product}", () => FeedbackPage(false));
            app.MapPost("/uservoice/{product}", async (HttpContext c, string product) =>
            {
                mStore.Add("Feedback", new JObject { ["App"] = product, ["Text"] = (await c.Request.ReadFormAsync())["feedback"].ToString() });
                return FeedbackPage(true);
            });
        }

        static IResult FeedbackPage(bool sent) => Results.Content("<!DOCTYPE html><html><head><title>Feedback</title></head><body><h1>Feedback</h1>"
            + (sent ? "<p>Thank you for your feedback.</p>" : "") + "<form method=\"post\"><label>Your feedback <input name=\"feedback\" type=\"text\"></label>"
            + "<button type=\"submit\">Send</button></form></body></html>", "text/html", System.Text.Encoding.UTF8);

        class CallException : Exception
        {
            public int Status;
            public CallException(int status, string message) : base(message) { Status = status; }
        }

        /// <summary>One request: its query values, body, and the signed-in user.</summary>
        public class Call
        {
            readonly EnvisionApi mApi;
            readonly HttpContext mContext;
            public readonly JObject Claims;
            public readonly JToken Body;

            public Call(EnvisionApi api, HttpContext c, JObject claims, JToken body)
            {
                mApi = api;
                mContext = c;
                Claims = claims;
                Body = body;
            }

            public string Q(string name) => mContext.Request.Query[name].ToString() is { Length: > 0 } s ? s : null;

            public string Required(string name) => Q(name) ?? throw new CallException(400, "The parameter " + name + " is required.");

            public long? Long(string name) => long.TryParse(Q(name), out var v) ? v : null;

            public int Int(string name) => int.TryParse(Required(name), out var v) ? v : throw new CallException(400, "The parameter " + name + " must be a number.");

            public bool? Bool(string name) => bool.TryParse(Q(name), out var v) ? v : null;

            public DateTime? Date(string name) =>
                DateTime.TryParse(Q(name), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind, out var d) ? d : null;

            /// <summary>A list parameter: repeated keys, comma-separated values or a JSON array.</summary>
            public List<string> List(string name)
            {
                var values = new List<string>();
                foreach (var raw in mContext.Request.Query[name])
                {
                    var v = raw?.Trim() ?? "";
                    if (v.StartsWith("["))
                        values.AddRange(JArray.Parse(v).Select(t => t.ToString()));
                    else
                        values.AddRange(v.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()));
                }
                return values;
            }

            public JObject BodyObject => Body as JObject ?? throw new CallException(400, "A JSON object body is required.");

            public JArray BodyArray => Body as JArray ?? throw new CallException(400, "A JSON array body is required.");

            public string Email => Claims.Value<string>("preferred_username");

            /// <summary>The signed-in user (024 User) of the Users collection, matched by email address.</summary>
            public JObject User => mApi.mStore.FindOne("Users", u => string.Equals(Json.Str(u, "EmailAddress"), Email, StringComparison.OrdinalIgnoreCase));

            public long UserId => Json.Long(User, "UserId") ?? 0;

            public string UserName => User == null ? Email : (Json.Str(User, "FirstName") + " " + Json.Str(User, "LastName")).Trim();
        }

        // ---- helpers shared by the groups ----

        static JArray Array(IEnumerable<JToken> items) => new JArray(items);

        static bool IdIn(JToken o, string path, ICollection<string> ids) => ids.Contains(Json.Str(o, path) ?? "");

        static DateTime Now => DateTime.UtcNow;

        static string Stamp(DateTime d) => d.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");

        static bool Within(JToken o, string path, int noOfDays)
        {
            var d = Json.Date(o, path);
            return d != null && (noOfDays <= 0 || d.Value.ToUniversalTime() >= Now.AddDays(-noOfDays));
        }

        static bool Matches(JToken o, string search, params string[] paths) =>
            string.IsNullOrEmpty(search) || paths.Any(p => (Json.Str(o, p) ?? "").Contains(search, StringComparison.OrdinalIgnoreCase));

        void AddActionLog(long? contAlarmLogId, string action, string by)
        {
            if (contAlarmLogId == null || contAlarmLogId == 0)
                return;
            mStore.Add("ActionLogs", new JObject { ["ContAlarmLogId"] = contAlarmLogId, ["ActionDatetime"] = Stamp(Now), ["Action"] = action, ["ActionTakenBy"] = by });
        }

        static JToken Setting(Store store, string name, string key)
        {
            var value = store.Setting(name);
            if (value is JObject byKey)
                return key == null ? null : byKey.GetValue(key, StringComparison.OrdinalIgnoreCase);
            return value;
        }
    }
}
