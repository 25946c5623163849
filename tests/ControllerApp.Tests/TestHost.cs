using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Bratero.EnvisionApps.Library.AppCore;
using Newtonsoft.Json.Linq;
using Bratero.EnvisionApps.ControllerApp;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Bratero.EnvisionApps.Library.AppCore.Droid.Dependencies;
using Microsoft.Identity.Client;
using Microsoft.Rest;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ControllerApp.Tests
{
    /// <summary>
    /// Starts the headless Xamarin.Forms platform once, registers the platform services the app
    /// gets through DependencyService (009's file store, toast and network probe), and creates the
    /// running App, whose view models read and write its settings (App.Instance).
    /// </summary>
    public static class TestHost
    {
        static readonly object sLock = new object();

        public static TestApp App { get; private set; }

        /// <summary>The stand-in server's Envision API, which the app's clients call.</summary>
        public static string ApiUrl { get; private set; }

        static string sSignInUrl;

        public static void Init()
        {
            lock (sLock)
            {
                if (App != null)
                    return;
                EssentialsHost.DataDirectory = Path.Combine(Path.GetTempPath(), "controllerapp-tests-" + Guid.NewGuid().ToString("N"));
                StartServer();
                // The app's clients are made with the App type, so they take this address.
                AlarmsServiceClient.CONTROLLERAPP_API_URL = ApiUrl;
                LiteConfiguratorServiceClient.LITECONFIGURATORAPP_API_URL = ApiUrl;
                Forms.Init(Android.App.Application.Context, null);
                DependencyService.Register<IPackageInformation, PackageInformation>();
                DependencyService.Register<IFileStore, FileStore>();
                DependencyService.Register<IToast, ToastMessage>();
                DependencyService.Register<INetworkLog, LoopbackNetworkLog>();
                DependencyService.Register<IEnumExtensions, EnumExtensions>();
                App = new TestApp();
                Application.Current = App;
            }
        }

        /// <summary>
        /// Signs the seed's user in (password grant of the stand-in sign-in) and gives the app's
        /// alarms client the token, as the app's sign-in does.
        /// </summary>
        public static void SignIn()
        {
            Init();
            using (var http = new HttpClient())
            {
                var form = new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    ["grant_type"] = "password",
                    ["client_id"] = "controller-client",
                    ["username"] = "sam.tech@example.com",
                    ["password"] = "controller-pass",
                    ["scope"] = "openid offline_access"
                });
                var answer = http.PostAsync(sSignInUrl + "/tfp/controller/signin/oauth2/v2.0/token", form).Result;
                var token = (string)JObject.Parse(answer.Content.ReadAsStringAsync().Result)["access_token"];
                Bratero.EnvisionApps.ControllerApp.App.WebApi.SetCredentials(new TokenCredentials(token));
            }
        }

        static void StartServer()
        {
            ApiUrl = "http://127.0.0.1:" + FreePort();
            sSignInUrl = "http://127.0.0.1:" + FreePort();
            string seed = Path.Combine(RepoRoot(), "stubs", "PlatformServer", "seed-controller.json");
            string data = Path.Combine(EssentialsHost.DataDirectory, "server");
            var thread = new Thread(() => PlatformServer.Program.Main(new[] { "--urls", ApiUrl, "--signin-urls", sSignInUrl, "--seed", seed, "--data", data }))
            {
                IsBackground = true
            };
            thread.Start();
            var port = new Uri(ApiUrl).Port;
            for (int i = 0; i < 200; i++)
            {
                try
                {
                    using (var client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }
            throw new TimeoutException("The stand-in server did not start on " + ApiUrl);
        }

        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        static string RepoRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "stubs", "PlatformServer", "seed-controller.json")))
                dir = dir.Parent;
            return dir?.FullName ?? throw new DirectoryNotFoundException("stubs/PlatformServer not found above " + AppContext.BaseDirectory);
        }
    }

    /// <summary>
    /// The network probe of a device whose API is the in-process server on 127.0.0.1.
    /// </summary>
    public sealed class LoopbackNetworkLog : INetworkLog
    {
        public bool IsAboveBandwidth() => true;

        public Task<bool> IsApiReachable() => Task.FromResult(true);
    }

    /// <summary>
    /// The concrete App as a platform head makes it, with no interactive sign-in.
    /// </summary>
    public sealed class TestApp : Bratero.EnvisionApps.ControllerApp.App
    {
        public override Task<AuthenticationResult> DoLogin(string authority, string resource, string clientId, string returnUri) => Task.FromResult<AuthenticationResult>(null);

        public override Task<TokenCredentials> RetrieveTokenFromSecureStore() => Task.FromResult<TokenCredentials>(null);

        public override void StoreTokenInSecureStore(AuthenticationResult user)
        {
        }

        public override Task RemoveTokenFromSecureStore() => Task.CompletedTask;

        public override Task ClearAccountCache() => Task.CompletedTask;

        public override bool IsUserAuthenticated(string authority, string clientId, string returnUri) => false;
    }
}

namespace ControllerApp.Tests
{
    /// <summary>Tests that use the running App and its settings run one after another.</summary>
    [Xunit.CollectionDefinition("App")]
    public class AppCollection
    {
    }
}
