// Stand-in for the databases behind the apps' servers (Envision API, industrial platform API, B2C directory):
// an in-memory store of JSON entities by collection name, filled from the seed file given at start.
// What a client saves is put here and returned by later reads; nothing is written back to the seed file.
using System.Globalization;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public class Store
    {
        readonly object mLock = new object();
        readonly Dictionary<string, List<JObject>> mCollections = new Dictionary<string, List<JObject>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, JToken> mSettings = new Dictionary<string, JToken>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Seed files (comma-separated; their collections are joined): one JSON object each; "Settings"
        /// holds single values, every other array property is a collection of entities in the JSON
        /// shape of the apps' model classes.
        /// </summary>
        public static Store Load(string seedFiles)
        {
            var store = new Store();
            foreach (var seedFile in (seedFiles ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var root = (JObject)Json.Parse(File.ReadAllText(seedFile));
                ShiftDates(root);
                foreach (var prop in root.Properties())
                {
                    if (prop.Name.Equals("Settings", StringComparison.OrdinalIgnoreCase) && prop.Value is JObject settings)
                    {
                        foreach (var s in settings.Properties())
                            store.mSettings[s.Name] = s.Value;
                    }
                    else if (prop.Value is JArray items)
                    {
                        if (!store.mCollections.TryGetValue(prop.Name, out var list))
                            store.mCollections[prop.Name] = list = new List<JObject>();
                        list.AddRange(items.OfType<JObject>());
                    }
                }
            }
            return store;
        }

        /// <summary>
        /// A seed's dates are written as of its "SeedDate" setting and move by the days since then, so the samples
        /// stay within the apps' "last N days" queries.
        /// </summary>
        private static void ShiftDates(JObject root)
        {
            if (!DateTime.TryParseExact((string)root["Settings"]?["SeedDate"], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var seeded))
                return;
            int days = (DateTime.UtcNow.Date - seeded).Days;
            foreach (var value in root.Descendants().OfType<JValue>().Where(v => v.Type == JTokenType.String).ToList())
            {
                var match = Regex.Match((string)value.Value, @"^(\d{4}-\d{2}-\d{2})(T.*)?$");
                if (match.Success && DateTime.TryParseExact(match.Groups[1].Value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
                    value.Value = date.AddDays(days).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + match.Groups[2].Value;
            }
        }

        public JToken Setting(string name)
        {
            lock (mLock)
                return mSettings.TryGetValue(name, out var v) ? v.DeepClone() : null;
        }

        public void SetSetting(string name, JToken value)
        {
            lock (mLock)
                mSettings[name] = value.DeepClone();
        }

        /// <summary>Copies of the entities of a collection that match the filter.</summary>
        public List<JObject> Find(string collection, Func<JObject, bool> filter = null)
        {
            lock (mLock)
            {
                if (!mCollections.TryGetValue(collection, out var list))
                    return new List<JObject>();
                return list.Where(o => filter == null || filter(o)).Select(o => (JObject)o.DeepClone()).ToList();
            }
        }

        public JObject FindOne(string collection, Func<JObject, bool> filter) => Find(collection, filter).FirstOrDefault();

        public void Add(string collection, JObject item)
        {
            lock (mLock)
            {
                if (!mCollections.TryGetValue(collection, out var list))
                    mCollections[collection] = list = new List<JObject>();
                list.Add((JObject)item.DeepClone());
            }
        }

        /// <summary>
        /// Replaces the first entity with the same key value, else adds the item. When the item's
        /// key is missing or 0 it gets the next number of the collection. Returns the stored copy.
        /// </summary>
        public JObject Upsert(string collection, JObject item, string key)
        {
            lock (mLock)
            {
                if (!mCollections.TryGetValue(collection, out var list))
                    mCollections[collection] = list = new List<JObject>();
                var copy = (JObject)item.DeepClone();
                var keyValue = Json.Get(copy, key);
                if (keyValue == null || keyValue.Type == JTokenType.Null || (keyValue.Type == JTokenType.Integer && keyValue.Value<long>() == 0))
                {
                    long next = list.Select(o => Json.Get(o, key)).Where(v => v != null && v.Type == JTokenType.Integer).Select(v => v.Value<long>()).DefaultIfEmpty(0).Max() + 1;
                    Json.Set(copy, key, next);
                }
                else
                {
                    int index = list.FindIndex(o => Json.Same(Json.Get(o, key), Json.Get(copy, key)));
                    if (index >= 0)
                    {
                        list[index] = copy;
                        return (JObject)copy.DeepClone();
                    }
                }
                list.Add(copy);
                return (JObject)copy.DeepClone();
            }
        }

        /// <summary>Changes every matching entity in place; returns how many were changed.</summary>
        public int Update(string collection, Func<JObject, bool> filter, Action<JObject> change)
        {
            lock (mLock)
            {
                if (!mCollections.TryGetValue(collection, out var list))
                    return 0;
                int count = 0;
                foreach (var o in list.Where(filter).ToList())
                {
                    change(o);
                    count++;
                }
                return count;
            }
        }

        public int Remove(string collection, Func<JObject, bool> filter)
        {
            lock (mLock)
                return mCollections.TryGetValue(collection, out var list) ? list.RemoveAll(o => filter(o)) : 0;
        }
    }

    /// <summary>Case-insensitive access to the properties of stored JSON entities, with dotted paths.</summary>
    public static class Json
    {
        public static JToken Get(JToken o, string path)
        {
            foreach (var part in path.Split('.'))
            {
                if (o is not JObject obj)
                    return null;
                o = obj.GetValue(part, StringComparison.OrdinalIgnoreCase);
                if (o == null)
                    return null;
            }
            return o;
        }

        public static string Str(JToken o, string path)
        {
            var v = Get(o, path);
            return v == null || v.Type == JTokenType.Null ? null : v.Type == JTokenType.Date ? v.Value<DateTime>().ToString("o") : v.ToString();
        }

        public static long? Long(JToken o, string path)
        {
            var v = Get(o, path);
            if (v == null || v.Type == JTokenType.Null) return null;
            return long.TryParse(v.ToString(), out var l) ? l : null;
        }

        public static DateTime? Date(JToken o, string path)
        {
            var v = Get(o, path);
            if (v == null || v.Type == JTokenType.Null) return null;
            if (v.Type == JTokenType.Date) return v.Value<DateTime>();
            return DateTime.TryParse(v.ToString(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind, out var d) ? d : null;
        }

        public static void Set(JObject o, string path, object value)
        {
            var parts = path.Split('.');
            for (int i = 0; i < parts.Length - 1; i++)
            {
                var next = o.GetValue(parts[i], StringComparison.OrdinalIgnoreCase) as JObject;
                if (next == null)
                    o[parts[i]] = next = new JObject();
                o = next;
            }
            var existing = o.Properties().FirstOrDefault(p => p.Name.Equals(parts[^1], StringComparison.OrdinalIgnoreCase));
            var token = value == null ? JValue.CreateNull() : value as JToken ?? JToken.FromObject(value);
            if (existing != null) existing.Value = token; else o[parts[^1]] = token;
        }

        /// <summary>Equal values, comparing numbers by value and text case-insensitively (enum names vs numbers are not mapped).</summary>
        public static bool Same(JToken a, JToken b)
        {
            if (a == null || b == null) return a == null && b == null;
            return string.Equals(Text(a), Text(b), StringComparison.OrdinalIgnoreCase);
        }

        public static bool Same(JToken a, string text) => a != null && string.Equals(Text(a), text, StringComparison.OrdinalIgnoreCase);

        static string Text(JToken t) => t.Type == JTokenType.Date ? t.Value<DateTime>().ToString("o") : t.Type == JTokenType.Boolean ? t.ToString().ToLowerInvariant() : t.ToString();

        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

        public static JToken Parse(string body) => string.IsNullOrWhiteSpace(body) ? null : JsonConvert.DeserializeObject<JToken>(body, Settings);
    }
}
