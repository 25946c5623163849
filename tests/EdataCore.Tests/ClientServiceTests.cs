/*
 * Exercises ClientService against a LocalServer that records each incoming request's method, path,
 * Authorization header and body, and answers with the Status and ResponseBody the test set. xUnit
 * builds a fresh instance of the class for each test, so each test gets its own server, which
 * Dispose shuts down afterwards. The tests cover bearer-token headers, JSON bodies sent and read,
 * the split between 401 (an exception) and other failures (a default result), and relative URIs
 * resolved against the base address.
 */
using System;
using System.Threading.Tasks;
using Bratero.IndustrialApps.Library.AppCore.Services;
using Newtonsoft.Json.Linq;
using Tests.Shared;
using Xunit;

namespace EdataCore.Tests
{
    public class ClientServiceTests : IDisposable
    {
        private class Options : IServiceOptions
        {
            public string BaseUrl { get; set; }
            public string AccessToken { get; set; }
        }

        public class Site
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        private readonly LocalServer mServer = new LocalServer();

        /// <summary>
        /// Every client points at this test's server. Passing null for the token leaves it to be
        /// set later through UpdateToken.
        /// </summary>
        private ClientService NewClient(string token = "token-1")
            => new ClientService(new Options { BaseUrl = mServer.BaseUrl, AccessToken = token });

        public void Dispose() => mServer.Dispose();

        [Fact]
        public async Task GetSendsBearerTokenAndReadsJson()
        {
            mServer.ResponseBody = "{\"Id\":7,\"Name\":\"North\"}";
            var site = await NewClient().GetAsync<Site>(mServer.BaseUrl + "/api/v1/sites");

            Assert.Equal(("GET", "/api/v1/sites", "Bearer token-1"), (mServer.Method, mServer.PathAndQuery, mServer.Authorization));
            Assert.Equal(7, site.Id);
            Assert.Equal("North", site.Name);
        }

        [Theory]
        [InlineData("POST")]
        [InlineData("PUT")]
        public async Task PostAndPutSendJsonBodyWithUpdatedToken(string method)
        {
            // The client is created without a token, so the "Bearer token-2" the server sees can
            // only come from UpdateToken.
            var client = NewClient(null);
            client.UpdateToken("token-2");
            mServer.ResponseBody = "{\"Id\":3}";
            var body = new Site { Id = 3, Name = "South" };
            var uri = mServer.BaseUrl + "/api/v1/save";

            var saved = method == "POST" ? await client.PostAsync<Site>(uri, body) : await client.PutAsync<Site>(uri, body);

            Assert.Equal((method, "Bearer token-2"), (mServer.Method, mServer.Authorization));
            // The recorded request body is parsed back with JObject to confirm the object went out
            // as JSON.
            Assert.Equal("South", (string)JObject.Parse(mServer.Body)["Name"]);
            Assert.Equal(3, saved.Id);
        }

        [Theory]
        [InlineData("GET")]
        [InlineData("POST")]
        [InlineData("PUT")]
        public async Task UnauthorizedThrowsOtherFailuresGiveDefault(string method)
        {
            var client = NewClient();
            var uri = mServer.BaseUrl + "/api/v1/x";
            Func<Task<Site>> call = method == "GET" ? () => client.GetAsync<Site>(uri)
                : method == "POST" ? () => client.PostAsync<Site>(uri, new Site())
                : () => client.PutAsync<Site>(uri, new Site());

            // Status stays set on the server across calls, so the same call is made first against
            // 401 and then against 500.
            mServer.Status = 401;
            await Assert.ThrowsAsync<UnauthorizedAccessException>(call);
            mServer.Status = 500;
            // A 500 raises nothing; the call yields default(Site), which is null.
            Assert.Null(await call());
        }

        [Fact]
        public async Task RelativeUriReachesServerThroughBaseAddressAndReadsJson()
        {
            // The request goes out against BaseAddress and is recorded under the URI actually requested.
            mServer.ResponseBody = "{\"Id\":5}";
            var site = await NewClient().GetAsync<Site>("api/v1/relative");
            // The relative "api/v1/relative" arrives as "/api/v1/relative", joined to the server's
            // base URL.
            Assert.Equal("/api/v1/relative", mServer.PathAndQuery);
            Assert.Equal(5, site.Id);

            mServer.Status = 401;
            await Assert.ThrowsAsync<UnauthorizedAccessException>(() => NewClient().GetAsync<Site>("api/v1/relative"));
        }
    }
}
