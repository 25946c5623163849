// Stand-in for MSAL.NET's on-device token cache: one JSON file in the app's local data
// (LocalApplicationData/msal/tokencache.json), shared by every client application of the process, as MSAL's
// Android cache is shared through the app's storage.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Claims;
using System.Text;
using System.Text.Json;

namespace Microsoft.Identity.Client
{
    internal static class TokenCache
    {
        private static readonly object sLock = new object();

        private static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "msal", "tokencache.json");

        internal sealed class Entry
        {
            public string ClientId { get; set; }
            public string Authority { get; set; }
            public string HomeAccountId { get; set; }
            public string Username { get; set; }
            public string UniqueId { get; set; }
            public string AccessToken { get; set; }
            public string IdToken { get; set; }
            public string RefreshToken { get; set; }
            public DateTimeOffset ExpiresOn { get; set; }
            public List<string> Scopes { get; set; } = new List<string>();

            /// <summary>The cache entry for a token endpoint answer: the id token's claims name the user.</summary>
            public static Entry FromResponse(JsonElement json, string clientId, string authority, IEnumerable<string> scopes)
            {
                string idToken = Str(json, "id_token");
                var claims = Claims(idToken);
                string uniqueId = Claim(claims, "oid") ?? Claim(claims, "sub");
                string home = uniqueId + "." + Claim(claims, "tid");
                string clientInfo = Str(json, "client_info");
                if (clientInfo != null)
                {
                    var info = JsonDocument.Parse(FromBase64Url(clientInfo)).RootElement;
                    home = Str(info, "uid") + "." + Str(info, "utid");
                }
                return new Entry
                {
                    ClientId = clientId,
                    Authority = authority,
                    HomeAccountId = home,
                    Username = Claim(claims, "preferred_username"),
                    UniqueId = uniqueId,
                    AccessToken = Str(json, "access_token"),
                    IdToken = idToken,
                    RefreshToken = Str(json, "refresh_token"),
                    ExpiresOn = DateTimeOffset.UtcNow.AddSeconds(json.TryGetProperty("expires_in", out var e) ? e.GetInt64() : 3600),
                    Scopes = scopes.ToList(),
                };
            }

            public IAccount ToAccount() => new Account(Username, new Uri(Authority).Host, HomeAccountId);

            public AuthenticationResult ToResult()
            {
                var claims = Claims(IdToken);
                return new AuthenticationResult(AccessToken, false, UniqueId, ExpiresOn, ExpiresOn, Claim(claims, "tid"), ToAccount(), IdToken,
                    Scopes, Guid.NewGuid(), "Bearer", null, new ClaimsPrincipal(new ClaimsIdentity(claims, "AuthenticationTypes.Federation")));
            }
        }

        private sealed class Account : IAccount
        {
            public Account(string username, string environment, string homeAccountId)
            {
                Username = username;
                Environment = environment;
                HomeAccountId = new AccountId(homeAccountId);
            }

            public string Username { get; }

            public string Environment { get; }

            public AccountId HomeAccountId { get; }
        }

        public static List<Entry> Entries(string clientId, string authority)
        {
            lock (sLock)
                return Load().Where(e => e.ClientId == clientId && e.Authority == authority).ToList();
        }

        /// <summary>Keeps one entry per account and client: a new sign-in or refresh replaces the old tokens.</summary>
        public static void Save(Entry entry)
        {
            lock (sLock)
            {
                var all = Load();
                // MSAL caches access tokens per account and scope set. This stub keeps a single
                // entry per client, authority and account instead, so a token saved for other
                // scopes replaces the earlier entry.
                all.RemoveAll(e => e.ClientId == entry.ClientId && e.Authority == entry.Authority && e.HomeAccountId == entry.HomeAccountId);
                all.Add(entry);
                Store(all);
            }
        }

        public static void Remove(string clientId, string authority, string homeAccountId)
        {
            lock (sLock)
            {
                var all = Load();
                all.RemoveAll(e => e.ClientId == clientId && e.Authority == authority && e.HomeAccountId == homeAccountId);
                Store(all);
            }
        }

        private static List<Entry> Load() =>
            File.Exists(FilePath) ? JsonSerializer.Deserialize<List<Entry>>(File.ReadAllText(FilePath)) : new List<Entry>();

        private static void Store(List<Entry> entries)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(entries));
        }

        /// <summary>The claims of a JWT's payload (arrays give one claim per item).</summary>
        private static List<Claim> Claims(string jwt)
        {
            var claims = new List<Claim>();
            var parts = jwt?.Split('.');
            if (parts == null || parts.Length < 2) return claims;
            foreach (var property in JsonDocument.Parse(FromBase64Url(parts[1])).RootElement.EnumerateObject())
            {
                if (property.Value.ValueKind == JsonValueKind.Array)
                    claims.AddRange(property.Value.EnumerateArray().Select(v => new Claim(property.Name, v.ToString())));
                else if (property.Value.ValueKind != JsonValueKind.Null)
                    claims.Add(new Claim(property.Name, property.Value.ToString()));
            }
            return claims;
        }

        private static string Claim(List<Claim> claims, string type) => claims.FirstOrDefault(c => c.Type == type)?.Value;

        private static string Str(JsonElement json, string name) =>
            json.TryGetProperty(name, out var value) && value.ValueKind == JsonValueKind.String ? value.GetString() : null;

        private static string FromBase64Url(string text)
        {
            string s = text.Replace('-', '+').Replace('_', '/');
            return Encoding.UTF8.GetString(Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '=')));
        }
    }
}
