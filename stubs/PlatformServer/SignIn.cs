// Stand-in for the Azure AD B2C sign-in service that the apps' MSAL code (033 AuthenticationService /
// AppAuthenticationModule, 009 AuthenticatorLoginProvider) signs in against: the B2C endpoints
// {authority}oauth2/v2.0/authorize and {authority}oauth2/v2.0/token for any authority
// https://HOST/tfp/{tenant}/{policy}/, issuing RS256 tokens for the seed file's "Accounts"
// (Email, Password, ObjectId, DisplayName, GivenName, Surname), and checking those tokens on the API routes.
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public class SignIn
    {
        public static readonly TimeSpan AccessTokenLifetime = TimeSpan.FromHours(1);

        readonly Store mStore;
        readonly RSA mKey;
        readonly ConcurrentDictionary<string, Grant> mCodes = new ConcurrentDictionary<string, Grant>();
        readonly ConcurrentDictionary<string, Grant> mRefreshTokens = new ConcurrentDictionary<string, Grant>();

        /// <summary>What a code or refresh token stands for.</summary>
        class Grant
        {
            public JObject Account;
            public string ClientId, RedirectUri, Scope, CodeChallenge, CodeChallengeMethod, Nonce, Tenant, Policy, Issuer;
            public DateTime ExpiresUtc;
        }

        public SignIn(Store store, X509Certificate2 certificate)
        {
            mStore = store;
            mKey = certificate.GetRSAPrivateKey();
        }

        public void Map(WebApplication app)
        {
            foreach (var prefix in new[] { "/tfp/{tenant}/{policy}", "/{tenant}/{policy}" })
            {
                app.MapGet(prefix + "/oauth2/v2.0/authorize", (HttpContext c, string tenant, string policy) => AuthorizeGet(c, tenant, policy));
                app.MapPost(prefix + "/oauth2/v2.0/authorize", (HttpContext c, string tenant, string policy) => AuthorizePost(c, tenant, policy));
                app.MapPost(prefix + "/oauth2/v2.0/token", (HttpContext c, string tenant, string policy) => Token(c, tenant, policy));
            }
        }

        JObject FindAccount(string email) =>
            mStore.FindOne("Accounts", a => string.Equals(Json.Str(a, "Email"), email, StringComparison.OrdinalIgnoreCase));

        // The sign-in page. A browser shows the form; a headless web UI posts the same fields.
        Task<IResult> AuthorizeGet(HttpContext c, string tenant, string policy) =>
            Task.FromResult(SignInPage(c, c.Request.Query["login_hint"], null));

        IResult SignInPage(HttpContext c, string email, string error)
        {
            string action = WebUtility.HtmlEncode(c.Request.Path + c.Request.QueryString);
            string html = "<!DOCTYPE html><html><head><title>Sign in</title></head><body><h1>Sign in</h1>"
                + (error == null ? "" : "<p class=\"error\">" + WebUtility.HtmlEncode(error) + "</p>")
                + "<form method=\"post\" action=\"" + action + "\">"
                + "<label>Email <input name=\"email\" type=\"email\" value=\"" + WebUtility.HtmlEncode(email ?? "") + "\"></label>"
                + "<label>Password <input name=\"password\" type=\"password\"></label>"
                + "<button type=\"submit\">Sign in</button></form></body></html>";
            return Results.Content(html, "text/html", Encoding.UTF8, error == null ? 200 : 401);
        }

        async Task<IResult> AuthorizePost(HttpContext c, string tenant, string policy)
        {
            var q = c.Request.Query;
            var form = await c.Request.ReadFormAsync();
            string email = form["email"], password = form["password"];
            string clientId = q["client_id"], redirectUri = q["redirect_uri"], state = q["state"];
            // Neither client_id nor redirect_uri is checked against any registration here, and any
            // client and any redirect URI are accepted; Azure AD B2C rejects an authorization
            // request whose client is not registered or whose redirect_uri is not one of that
            // application's reply URLs.
            if (string.IsNullOrEmpty(clientId) || string.IsNullOrEmpty(redirectUri))
                return Results.BadRequest("client_id and redirect_uri are required");
            var account = FindAccount(email);
            if (account == null || Json.Str(account, "Password") != password)
                return SignInPage(c, email, "The email or password is not correct.");

            string code = NewSecret();
            mCodes[code] = new Grant
            {
                Account = account, ClientId = clientId, RedirectUri = redirectUri, Scope = q["scope"],
                CodeChallenge = q["code_challenge"], CodeChallengeMethod = q["code_challenge_method"], Nonce = q["nonce"],
                Tenant = tenant, Policy = policy, Issuer = IssuerOf(c, tenant, policy), ExpiresUtc = DateTime.UtcNow.AddMinutes(5)
            };
            string location = redirectUri + (redirectUri.Contains('?') ? "&" : "?") + "code=" + Uri.EscapeDataString(code)
                + (string.IsNullOrEmpty(state) ? "" : "&state=" + Uri.EscapeDataString(state));
            return Results.Redirect(location);
        }

        static string IssuerOf(HttpContext c, string tenant, string policy) =>
            c.Request.Scheme + "://" + c.Request.Host + "/tfp/" + tenant + "/" + policy + "/v2.0/";

        async Task<IResult> Token(HttpContext c, string tenant, string policy)
        {
            var form = await c.Request.ReadFormAsync();
            string grantType = form["grant_type"], clientId = form["client_id"];
            Grant grant;
            switch (grantType)
            {
                case "authorization_code":
                    if (!mCodes.TryRemove(form["code"].ToString() ?? "", out grant) || grant.ExpiresUtc < DateTime.UtcNow)
                        return Error("invalid_grant", "The authorization code is unknown or expired.");
                    if (grant.ClientId != clientId || grant.RedirectUri != form["redirect_uri"])
                        return Error("invalid_grant", "client_id or redirect_uri differ from the authorization request.");
                    if (!string.IsNullOrEmpty(grant.CodeChallenge) && !VerifierMatches(form["code_verifier"], grant.CodeChallenge, grant.CodeChallengeMethod))
                        return Error("invalid_grant", "The code_verifier does not match the code_challenge.");
                    break;
                case "refresh_token":
                    // Refresh tokens are looked up here but never removed and never expire, so one
                    // stays usable for the whole run even though the response reports
                    // refresh_token_expires_in; B2C rejects a refresh token once its lifetime has
                    // passed.
                    if (!mRefreshTokens.TryGetValue(form["refresh_token"].ToString() ?? "", out grant) || grant.ClientId != clientId)
                        return Error("invalid_grant", "The refresh token is unknown.");
                    if (!string.IsNullOrEmpty(form["scope"]))
                        grant = Copy(grant, form["scope"]);
                    break;
                // The password grant is accepted here for any tenant and any policy; B2C accepts
                // it only on a policy set up for the resource owner password credentials flow.
                case "password":
                    var account = FindAccount(form["username"]);
                    if (account == null || Json.Str(account, "Password") != form["password"])
                        return Error("invalid_grant", "The user name or password is not correct.");
                    grant = new Grant { Account = account, ClientId = clientId, Scope = form["scope"], Tenant = tenant, Policy = policy, Issuer = IssuerOf(c, tenant, policy) };
                    break;
                default:
                    return Error("unsupported_grant_type", "grant_type " + grantType + " is not supported.");
            }
            return Results.Text(Issue(grant).ToString(Newtonsoft.Json.Formatting.None), "application/json");
        }

        static Grant Copy(Grant g, string scope) => new Grant { Account = g.Account, ClientId = g.ClientId, RedirectUri = g.RedirectUri, Scope = scope, Tenant = g.Tenant, Policy = g.Policy, Issuer = g.Issuer };

        static IResult Error(string error, string description) =>
            Results.Json(new Dictionary<string, string> { { "error", error }, { "error_description", description } }, statusCode: 400);

        static bool VerifierMatches(string verifier, string challenge, string method)
        {
            if (string.IsNullOrEmpty(verifier)) return false;
            if (string.Equals(method, "plain", StringComparison.OrdinalIgnoreCase)) return verifier == challenge;
            return Base64Url(SHA256.HashData(Encoding.ASCII.GetBytes(verifier))) == challenge;
        }

        JObject Issue(Grant grant)
        {
            var a = grant.Account;
            string objectId = Json.Str(a, "ObjectId") ?? Json.Str(a, "Email");
            string email = Json.Str(a, "Email");
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            long exp = now + (long)AccessTokenLifetime.TotalSeconds;
            // The API scope(s) asked for, without the OpenID ones MSAL adds.
            string apiScope = string.Join(" ", (grant.Scope ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries)
                .Where(s => s != "openid" && s != "profile" && s != "offline_access"));

            var common = new JObject
            {
                ["iss"] = grant.Issuer, ["sub"] = objectId, ["oid"] = objectId, ["tid"] = grant.Tenant, ["tfp"] = grant.Policy,
                ["iat"] = now, ["nbf"] = now, ["exp"] = exp, ["name"] = Json.Str(a, "DisplayName") ?? email,
                ["given_name"] = Json.Str(a, "GivenName"), ["family_name"] = Json.Str(a, "Surname"),
                ["emails"] = new JArray(email), ["preferred_username"] = email,
            };
            var access = (JObject)common.DeepClone();
            // The access token's aud is always the requesting client_id; in B2C it is the
            // application ID of the API whose scope was requested.
            access["aud"] = grant.ClientId;
            access["scp"] = apiScope;
            access["jti"] = Guid.NewGuid().ToString();
            var id = (JObject)common.DeepClone();
            id["aud"] = grant.ClientId;
            if (!string.IsNullOrEmpty(grant.Nonce)) id["nonce"] = grant.Nonce;

            string refresh = NewSecret();
            mRefreshTokens[refresh] = Copy(grant, grant.Scope);
            var clientInfo = new JObject { ["uid"] = objectId + "-" + grant.Policy.ToLowerInvariant(), ["utid"] = grant.Tenant };
            return new JObject
            {
                ["token_type"] = "Bearer",
                ["scope"] = apiScope,
                ["expires_in"] = (long)AccessTokenLifetime.TotalSeconds,
                ["ext_expires_in"] = (long)AccessTokenLifetime.TotalSeconds,
                ["access_token"] = Sign(access),
                ["id_token"] = Sign(id),
                ["refresh_token"] = refresh,
                ["refresh_token_expires_in"] = 14 * 24 * 3600,
                ["client_info"] = Base64Url(Encoding.UTF8.GetBytes(clientInfo.ToString(Newtonsoft.Json.Formatting.None))),
            };
        }

        string Sign(JObject claims)
        {
            // The header carries only alg and typ; B2C tokens also carry a kid that names the
            // signing key in the tenant's published key set.
            string header = Base64Url(Encoding.UTF8.GetBytes("{\"alg\":\"RS256\",\"typ\":\"JWT\"}"));
            string payload = Base64Url(Encoding.UTF8.GetBytes(claims.ToString(Newtonsoft.Json.Formatting.None)));
            byte[] signature = mKey.SignData(Encoding.ASCII.GetBytes(header + "." + payload), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return header + "." + payload + "." + Base64Url(signature);
        }

        /// <summary>
        /// The claims of a bearer token this service issued and that has not expired, else null.
        /// </summary>
        public JObject Authenticate(HttpContext c)
        {
            string header = c.Request.Headers.Authorization;
            if (header == null || !header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                return null;
            var parts = header.Substring(7).Trim().Split('.');
            if (parts.Length != 3)
                return null;
            try
            {
                if (!mKey.VerifyData(Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]), FromBase64Url(parts[2]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
                    return null;
                var claims = JObject.Parse(Encoding.UTF8.GetString(FromBase64Url(parts[1])));
                if (claims.Value<long>("exp") < DateTimeOffset.UtcNow.ToUnixTimeSeconds())
                    return null;
                return claims;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        static string NewSecret() => Base64Url(RandomNumberGenerator.GetBytes(32));

        static string Base64Url(byte[] data) => Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        static byte[] FromBase64Url(string s)
        {
            s = s.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(s + new string('=', (4 - s.Length % 4) % 4));
        }

        /// <summary>
        /// Loads DIR/platformserver.pfx, or creates a self-signed certificate for 127.0.0.1/localhost
        /// there; writes its public part as DIR/platformserver.pem for SSL_CERT_FILE.
        /// </summary>
        public static X509Certificate2 LoadOrCreateCertificate(string dir)
        {
            Directory.CreateDirectory(dir);
            string pfx = Path.Combine(dir, "platformserver.pfx"), pem = Path.Combine(dir, "platformserver.pem");
            X509Certificate2 cert = null;
            if (File.Exists(pfx))
            {
                cert = X509CertificateLoader.LoadPkcs12FromFile(pfx, null, X509KeyStorageFlags.Exportable);
                if (cert.NotAfter < DateTime.Now.AddDays(1))
                    cert = null;
            }
            if (cert == null)
            {
                using var rsa = RSA.Create(2048);
                var request = new CertificateRequest("CN=127.0.0.1", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                var san = new SubjectAlternativeNameBuilder();
                san.AddIpAddress(IPAddress.Loopback);
                san.AddDnsName("localhost");
                request.CertificateExtensions.Add(san.Build());
                request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
                request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.KeyCertSign, true));
                request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
                request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));
                var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(2));
                File.WriteAllBytes(pfx, created.Export(X509ContentType.Pfx));
                cert = X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null, X509KeyStorageFlags.Exportable);
            }
            File.WriteAllText(pem, cert.ExportCertificatePem() + "\n");
            return cert;
        }
    }
}
