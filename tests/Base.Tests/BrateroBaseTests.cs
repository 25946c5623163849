/*
 * Checks three helpers against fixed inputs: PropertyDumper's CSV output, ContextFreeTaskScope's
 * handling of SynchronizationContext, and OktaClient's HTTP calls. The Okta tests run a real
 * HttpListener on a loopback port. It answers discovery, userinfo and introspection requests with
 * canned JSON and logs every request it gets, so a test can check both what the client parsed and
 * what it sent. xUnit builds a new OktaClientTests instance for each test, so every test has its
 * own listener and request log, and Dispose closes them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Bratero.CybeDor.Azure.Core.Library.Base;
using Bratero.CybeDor.Azure.Core.Library.Base.Okta;
using Bratero.CybeDor.Azure.Core.Library.Base.Reflection;
using Xunit;

namespace Base.Tests
{
    public class PropertyDumperTests
    {
        /// <summary>
        /// Covers the Display cases the dumper must handle: a property that is renamed and ordered,
        /// one that is ordered but not renamed, two with no attribute, and a static property that
        /// must not appear at all.
        /// </summary>
        private class Reading
        {
            [Display(Name = "Tag", Order = 1)]
            public string Name { get; set; }

            [Display(Order = 2)]
            public double Value { get; set; }

            public string Note { get; set; }

            public DateTime? Taken { get; set; }

            public static int Ignored { get; set; }
        }

        [Fact]
        public void DumpsPropertiesInDisplayOrderAsCsv()
        {
            // Name holds a comma and Note holds quotes, so both must come out quoted, with Note's
            // inner quotes doubled; Taken stays null.
            var reading = new Reading { Name = "pH, inlet", Value = 7.25, Note = "say \"hi\"" };
            // Headers follow Display order, Tag then Value, then the undecorated Note and Taken;
            // the static Ignored is absent.
            Assert.Equal("Tag,Value,Note,Taken", PropertyDumper.FlatToCsvHeaders(reading));
            // The null Taken gives an empty last field, which is why the line ends with a comma.
            Assert.Equal("\"pH, inlet\",7.25,\"say \"\"hi\"\"\",", PropertyDumper.FlatToCsv(reading));
            // Under de-DE the value prints as 7,25, and because that contains the delimiter it is
            // quoted too.
            Assert.Equal("\"pH, inlet\",\"7,25\",\"say \"\"hi\"\"\",", PropertyDumper.FlatToCsv(reading, new System.Globalization.CultureInfo("de-DE")));
            Assert.Null(PropertyDumper.FlatToCsv(null));
        }
    }

    public class ContextFreeTaskScopeTests
    {
        [Fact]
        public void ClearsTheSynchronizationContextUntilDisposed()
        {
            // The context that was current before the test is kept so the finally block can
            // restore it for later tests on this thread.
            var original = SynchronizationContext.Current;
            var context = new SynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                using (ContextFreeTaskScope.Enter())
                {
                    Assert.Null(SynchronizationContext.Current);
                }
                Assert.Same(context, SynchronizationContext.Current);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(original);
            }
        }
    }

    public class OktaClientTests : IDisposable
    {
        private readonly HttpListener mListener = new HttpListener();
        private readonly string mBase;
        private readonly List<string> mRequests = new List<string>();

        public OktaClientTests()
        {
            // Binding to port 0 lets the OS choose a free port; the probe stops at once so the
            // HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            mBase = $"http://127.0.0.1:{port}/";
            mListener.Prefixes.Add(mBase);
            mListener.Start();
            // Serve runs on a pool thread for the life of the instance; GetContextAsync throws
            // once Dispose closes the listener, and that ends the loop.
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (mListener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await mListener.GetContextAsync(); }
                catch (Exception) { return; }
                var request = ctx.Request;
                var body = new StreamReader(request.InputStream).ReadToEnd();
                // The lock is needed because Serve writes the log on its own thread while the
                // tests read it. An entry is method, path, Authorization header, content type and
                // body, each separated by one space, so a missing header leaves two spaces side by
                // side.
                lock (mRequests)
                    mRequests.Add($"{request.HttpMethod} {request.Url.AbsolutePath} {request.Headers["Authorization"]} {request.ContentType} {body}");
                var status = 200;
                string json;
                switch (request.Url.AbsolutePath)
                {
                    case "/.well-known/openid-configuration":
                        // The discovery document points userinfo back at this listener, so the
                        // client's next call also comes here.
                        json = "{\"issuer\":\"" + mBase + "\",\"userinfo_endpoint\":\"" + mBase + "userinfo\"}";
                        break;
                    // Only the bearer token tok-1 is accepted; any other token or path goes to the
                    // 401 branch below.
                    case "/userinfo" when request.Headers["Authorization"] == "Bearer tok-1":
                        json = "{\"sub\":\"00u1\",\"name\":\"Ann Lee\",\"email\":\"ann@example.org\"}";
                        break;
                    case "/introspect" when body == "token=tok-1&client_id=app":
                        json = "{\"active\":true,\"client_id\":\"app\",\"username\":\"ann\"}";
                        break;
                    default:
                        status = 401;
                        json = "{\"error\":\"invalid_token\"}";
                        break;
                }
                var bytes = System.Text.Encoding.UTF8.GetBytes(json);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose() => mListener.Close();

        [Fact]
        public async Task ReadsDiscoveryThenUserInfoWithTheBearerToken()
        {
            var config = await OktaClient.GetConfigurationAsync(mBase + ".well-known/openid-configuration");
            Assert.Equal(mBase + "userinfo", config.UserInfoEndpoint);

            var user = await OktaClient.GetUserInformationAsync(config, "tok-1");
            Assert.Equal(("00u1", "Ann Lee", "ann@example.org"), (user.Sub, user.Name, user.Email));
            // Entry 1 is the userinfo call; entry 0 is the discovery request made just before it.
            Assert.StartsWith("GET /userinfo Bearer tok-1", mRequests[1]);
        }

        [Fact]
        public async Task PostsTheBodyAsAForm()
        {
            var body = new Dictionary<string, string> { ["token"] = "tok-1", ["client_id"] = "app" };
            var result = await OktaClient.GetOrPostAsync<OktaTokenResponse>(mBase + "introspect", body);
            Assert.True(result.Active);
            Assert.Equal("ann", result.Username);
            // No token is sent, so the Authorization slot is empty, which gives the double space
            // before the content type.
            Assert.Equal("POST /introspect  application/x-www-form-urlencoded token=tok-1&client_id=app", mRequests[0]);
        }

        [Fact]
        public async Task AFailedCallThrowsWithTheResponseBody()
        {
            // The token wrong fails the userinfo guard, so the server answers 401 and the
            // exception message must be the raw JSON body.
            var ex = await Assert.ThrowsAsync<Exception>(() => OktaClient.GetOrPostAsync<OktaUserInfo>(mBase + "userinfo", null, "wrong"));
            Assert.Equal("{\"error\":\"invalid_token\"}", ex.Message);
        }
    }
}
