using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using PlatformServer;

namespace Tests.Shared
{
    /// <summary>
    /// The stand-in server (stubs/PlatformServer) in the test process on the ports the apps' embedded settings
    /// name: the APIs on http://127.0.0.1:5080, the sign-in on https://127.0.0.1:5081 (self-signed certificate,
    /// <see cref="CertificateFile"/>, which the test process trusts: only the first host of a process, since the process
    /// reads its trust store once). It holds the ports' lock (<see cref="FixedPorts"/>) while it runs.
    /// </summary>
    public sealed class PlatformServerHost : IDisposable
    {
        public const string ApiUrl = "http://127.0.0.1:5080";
        public const string SignInUrl = "https://127.0.0.1:5081";

        private readonly FixedPorts mPorts = new FixedPorts();
        private readonly WebApplication mServer;

        /// <summary>The server's in-memory store, filled from the seed files.</summary>
        public Store Store { get; }

        /// <summary>The server's folder (its certificate); deleted on Dispose.</summary>
        public string DataDirectory { get; } = Directory.CreateTempSubdirectory("platformserver-tests-").FullName;

        /// <summary>The certificate's public part, which a signing-in process trusts through SSL_CERT_FILE.</summary>
        public string CertificateFile => Path.Combine(DataDirectory, "platformserver.pem");

        /// <summary>While set, sees each request first; when it returns true it has answered it (a status, an abort).</summary>
        public Func<HttpContext, bool> Intercept { get; set; }

        /// <param name="seedFiles">Seed files (paths, or names in the test's output folder).</param>
        public PlatformServerHost(params string[] seedFiles)
        {
            try
            {
                var certificate = SignIn.LoadOrCreateCertificate(DataDirectory);
                // This process trusts the certificate, as a signing-in app's process does; the trust store is read when the
                // process first builds a certificate chain, which the server's start does.
                setenv("SSL_CERT_FILE", CertificateFile, 1);
                var builder = WebApplication.CreateBuilder();
                builder.WebHost.UseUrls(ApiUrl, SignInUrl);
                builder.WebHost.ConfigureKestrel(k => k.ConfigureHttpsDefaults(h => h.ServerCertificate = certificate));
                builder.Logging.SetMinimumLevel(LogLevel.Warning);
                Store = Store.Load(string.Join(",", seedFiles.Select(f => Path.Combine(AppContext.BaseDirectory, f))));
                var signIn = new SignIn(Store, certificate);
                mServer = builder.Build();
                mServer.Use(async (c, next) =>
                {
                    if (Intercept?.Invoke(c) != true) await next(c);
                });
                signIn.Map(mServer);
                new EdataApi(Store, signIn).Map(mServer);
                new EnvisionApi(Store, signIn).Map(mServer);
                mServer.StartAsync().Wait();
            }
            catch
            {
                mPorts.Dispose();
                throw;
            }
        }

        [DllImport("libc")]
        private static extern int setenv(string name, string value, int overwrite);

        /// <summary>An access token of a seed account (the sign-in's password grant), e.g. policy path "tfp/edata/signin".</summary>
        public static string AccessToken(string policyPath, string clientId, string email, string password)
        {
            using var http = new HttpClient();
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["grant_type"] = "password", ["client_id"] = clientId, ["scope"] = "openid offline_access",
                ["username"] = email, ["password"] = password
            });
            var answer = http.PostAsync(ApiUrl + "/" + policyPath + "/oauth2/v2.0/token", form).Result;
            return (string)JObject.Parse(answer.Content.ReadAsStringAsync().Result)["access_token"];
        }

        public void Dispose()
        {
            try
            {
                mServer?.StopAsync().Wait();
                Directory.Delete(DataDirectory, true);
            }
            finally
            {
                mPorts.Dispose();
            }
        }
    }
}
