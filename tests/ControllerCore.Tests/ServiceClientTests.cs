/*
 * Tests the app's alarms and configurator service clients against a local HTTP server. The server
 * records each request and plays back a status and body set by the test. Sign-in goes through a
 * recording login provider: each test queues the tokens it should hand out, then reads back the
 * recorded sign-in arguments and stored results. Each client's API address is a static field, so
 * it is pointed at the server before any client is built.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Bratero.EnvisionApps.Library.AppCore;
using Microsoft.Rest;
using Xamarin.Essentials;
using Tests.Shared;
using Xunit;

namespace ControllerCore.Tests
{
    /// <summary>
    /// 008's service clients against a local server: token, headers, settings windows, sign-in and renewal, errors.
    /// </summary>
    public class ServiceClientTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test has its own server and its own
        /// login queue.
        /// </summary>
        private readonly LocalServer mServer = new LocalServer();
        private readonly RecordingLoginProvider mLogin = new RecordingLoginProvider();

        public ServiceClientTests()
        {
            TestPlatform.Init();
            // These static addresses are shared by every client created afterwards in the process.
            AlarmsServiceClient.CONTROLLERAPP_API_URL = mServer.BaseUrl;
            LiteConfiguratorServiceClient.LITECONFIGURATORAPP_API_URL = mServer.BaseUrl;
        }

        public void Dispose() => mServer.Dispose();

        /// <summary>
        /// Each test that calls this gets a fresh client tied to this test's login provider.
        /// </summary>
        private AlarmsServiceClient NewClient()
        {
            var client = new AlarmsServiceClient();
            client.SetLoginProvider(mLogin);
            // Microsoft.Rest retries 5xx answers for ~20 s by default; the tests check the client's own handling.
            client.SetRetryPolicy(null);
            return client;
        }

        [Fact]
        public async Task CallSendsTokenAppHeadersAndTheSettingsDayWindow()
        {
            var client = NewClient();
            client.SetCredentials(new TokenCredentials("t-1"));
            mServer.ResponseBody = "[]";

            var alarms = await client.GetActiveAlarmsAndFacilities();

            Assert.Empty(alarms);
            // The settings day window is sent as noOfDays=30 on the query.
            Assert.Equal(("GET", "/api/Alarms/GetActiveAlarmsAndFacilities?noOfDays=30"), (mServer.Method, mServer.PathAndQuery));
            Assert.Equal(("Bearer t-1", EssentialsHost.VersionString, "deflate"), (mServer.Authorization, mServer.Header("AppVersion"), mServer.Header("Accept-Encoding")));
        }

        [Fact]
        public async Task SignInUsesTheB2CSettingsAndNamesTheUserByEmailClaim()
        {
            var client = NewClient();
            // The queued token expires in an hour, so no renewal is expected during this test.
            mLogin.Results.Enqueue(RecordingLoginProvider.Token("t-1", DateTimeOffset.UtcNow.AddHours(1)));

            var result = await client.Authenticate(true);

            // The recorded sign-in holds authority, resource, client id and redirect URI, in that
            // order.
            Assert.Equal(new[] { GlobalSettings.CREDENTIAL_AUTHORITY_B2C, "http://127.0.0.1:5080/api/alarms", "controller-client", "msalcontroller-client://auth" }, mLogin.Logins[0]);
            Assert.True(client.IsAuthenticated);
            // The helper's account has an empty user name, so this name can only come from the
            // e-mail claim in the id token.
            Assert.Equal("sam.tech@example.com", client.CurrentUserName);
            Assert.Same(result, Assert.Single(mLogin.Stored));
        }

        [Fact]
        public async Task OfflineSignInReturnsNullAndAsksNobody()
        {
            var client = NewClient();

            // Without interactive sign-in, no token is queued or asked for.
            Assert.Null(await client.Authenticate(false));
            Assert.Empty(mLogin.Logins);
            Assert.False(client.IsAuthenticated);
        }

        /// <summary>
        /// With -1 the first token has already expired, so the call signs in again and sends t-2
        /// after two logins. With 1 the first token is still valid, so t-1 is sent after one login.
        /// </summary>
        [Theory]
        [InlineData(-1, 2, "Bearer t-2")]
        [InlineData(1, 1, "Bearer t-1")]
        public async Task ExpiredTokenIsRenewedBeforeTheCall(int expiresInHours, int expectedLogins, string expectedAuthorization)
        {
            var client = NewClient();
            mLogin.Results.Enqueue(RecordingLoginProvider.Token("t-1", DateTimeOffset.UtcNow.AddHours(expiresInHours)));
            mLogin.Results.Enqueue(RecordingLoginProvider.Token("t-2", DateTimeOffset.UtcNow.AddHours(1)));
            await client.Authenticate(true);

            await client.GetUserEnabledFeatures();

            Assert.Equal(expectedLogins, mLogin.Logins.Count);
            Assert.Equal(expectedAuthorization, mServer.Authorization);
        }

        [Fact]
        public void ExpiredTokenIsRenewedWithoutBlockingTheUiThread()
        {
            var client = NewClient();
            mLogin.Results.Enqueue(RecordingLoginProvider.Token("t-1", DateTimeOffset.UtcNow.AddHours(-1)));
            mLogin.Results.Enqueue(RecordingLoginProvider.Token("t-2", DateTimeOffset.UtcNow.AddHours(1)));
            client.Authenticate(true).GetAwaiter().GetResult();
            // From here, the renewal's Task.Yield resumes through the calling thread's
            // synchronization context.
            mLogin.AnswersOnTheCallersThread = true;
            var ui = new Thread(() =>
            {
                var posted = new BlockingCollection<(SendOrPostCallback, object)>();
                // This thread plays the UI thread. The renewal's continuation is posted into this
                // queue and runs only when the loop below takes it.
                SynchronizationContext.SetSynchronizationContext(new QueueContext(posted));
                var call = client.GetUserEnabledFeatures();
                while (!call.IsCompleted)
                {
                    // The 100 ms wait lets the loop recheck whether the call has finished.
                    if (posted.TryTake(out var work, 100)) work.Item1(work.Item2);
                }
            }) { IsBackground = true };

            ui.Start();

            // If the client blocked this thread while waiting for the renewal, the posted
            // continuation could never run, and Join would time out.
            Assert.True(ui.Join(TimeSpan.FromSeconds(30)));
            Assert.Equal("Bearer t-2", mServer.Authorization);
        }

        /// <summary>A UI thread's context: posted work runs only when that thread takes it from its queue.</summary>
        private sealed class QueueContext : SynchronizationContext
        {
            private readonly BlockingCollection<(SendOrPostCallback, object)> mPosted;
            public QueueContext(BlockingCollection<(SendOrPostCallback, object)> posted) { mPosted = posted; }
            /// <summary>
            /// Only Post is overridden, so asynchronous continuations are queued instead of running
            /// at once.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => mPosted.Add((d, state));
        }

        [Fact]
        public async Task LiteConfiguratorRenewsAnExpiredTokenForItsOwnResource()
        {
            var client = new LiteConfiguratorServiceClient();
            client.SetLoginProvider(mLogin);
            mLogin.Results.Enqueue(RecordingLoginProvider.Token("t-1", DateTimeOffset.UtcNow.AddHours(-1)));
            mLogin.Results.Enqueue(RecordingLoginProvider.Token("t-2", DateTimeOffset.UtcNow.AddHours(1)));
            await client.Authenticate(true);
            // The body is a JSON string, so the client returns its unquoted value.
            mServer.ResponseBody = "\"queued\"";

            var answer = await client.SendRequestToSAC("req-7");

            Assert.Equal("queued", answer);
            Assert.Equal(("POST", "/api/MultiConfig/SendRequestToSAC?requestGUID=req-7", "Bearer t-2"), (mServer.Method, mServer.PathAndQuery, mServer.Authorization));
            // Both the first sign-in and the renewal ask for the configurator's resource.
            Assert.All(mLogin.Logins, login => Assert.Equal("http://127.0.0.1:5080/api/liteconfigurator", login[1]));
        }

        /// <summary>
        /// Only a 500 whose message is "Unauthorized" becomes a null user. The same message with
        /// 404, or a 500 with another message, is thrown.
        /// </summary>
        [Theory]
        [InlineData(500, "{\"Message\":\"Unauthorized\"}", false)]
        [InlineData(500, "{\"Message\":\"Database down\"}", true)]
        [InlineData(404, "{\"Message\":\"Unauthorized\"}", true)]
        public async Task GetUserTurnsAnUnauthorizedServerErrorIntoNoUser(int status, string body, bool throws)
        {
            var client = NewClient();
            mServer.Status = status;
            mServer.ResponseBody = body;

            if (throws)
            {
                await Assert.ThrowsAnyAsync<RestException>(() => client.GetUser());
            }
            else
            {
                Assert.Null(await client.GetUser());
            }
        }

        [Fact]
        public async Task FailedCallThrowsTheServerError()
        {
            var client = NewClient();
            mServer.Status = 400;

            await Assert.ThrowsAnyAsync<RestException>(() => client.GetFacilities("north"));
            // The request is still sent and recorded in full, with the search term added after the
            // day window.
            Assert.Equal("/api/Alarms/GetFacilities?noOfDays=30&searchTerm=north", mServer.PathAndQuery);
        }
    }
}
