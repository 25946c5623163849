using System;
using PlatformServer;
using Tests.Shared;

namespace Edata.Tests
{
    /// <summary>
    /// The stand-in server (tests/Shared PlatformServerHost) on sync-seed.json, on the port the app's embedded
    /// settings name (INDUSTRIAL_PLATFORM_API_URL); it can drop every connection to make the app's sends fail.
    /// </summary>
    public sealed class EdataServer : IDisposable
    {
        private readonly PlatformServerHost mHost = new PlatformServerHost("sync-seed.json");

        public EdataServer()
        {
            mHost.Intercept = c =>
            {
                if (Refuses)
                {
                    c.Response.StatusCode = 500;
                    return true;
                }
                if (!Unreachable) return false;
                c.Abort();
                return true;
            };
        }

        public Store Store => mHost.Store;

        /// <summary>While set, every request's connection is dropped (the send fails).</summary>
        public bool Unreachable { get; set; }

        /// <summary>While set, every request is answered with status 500 (the app's send returns false).</summary>
        public bool Refuses { get; set; }

        /// <summary>An access token of the seed's account (the sign-in's password grant).</summary>
        public string SignInToken() => PlatformServerHost.AccessToken("tfp/edata/signin", "edata-client", "ana.field@example.com", "edata-pass");

        public void Dispose() => mHost.Dispose();
    }
}
