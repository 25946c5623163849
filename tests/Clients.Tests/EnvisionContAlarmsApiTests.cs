/*
 * Runs the generated EnvisionContAlarms and EnvisionLiteConfigurator REST clients against a
 * LocalServer from Tests.Shared. Each test sets the server's canned status and body, calls one
 * client operation, and then checks two things: the method, path, query, Authorization header and
 * JSON body the server reports, and what the client parsed from the reply. Each test pairs a read
 * with a write, and the last test covers a non-success status. xUnit makes a new instance per
 * test, so each test has its own server and client, and Dispose releases both.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Bratero.CybeDor.Azure.Core.Library.Model.Alarms;
using Bratero.EnvisionPlatform.EnvisionContAlarmsClient;
using Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models;
using Bratero.EnvisionPlatform.EnvisionLiteConfiguratorClient;
using ActionStatusType = Bratero.EnvisionPlatform.Library.Base.Oip.ActionStatusType;
using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;
using Bratero.EnvisionPlatform.Library.Model.OipModels;
using Microsoft.Rest;
using Newtonsoft.Json.Linq;
using Tests.Shared;
using Xunit;

namespace Clients.Tests
{
    public class EnvisionContAlarmsApiTests : IDisposable
    {
        /// <summary>
        /// A fixed GUID lets the expected query strings be built from the same text the client
        /// sends.
        /// </summary>
        private static readonly Guid RequestGuid = Guid.Parse("0f8fad5b-d9cb-469f-a165-70867728950e");
        private readonly LocalServer server = new LocalServer();
        private readonly EnvisionContAlarmsApi api;

        public EnvisionContAlarmsApiTests()
        {
            api = new EnvisionContAlarmsApi(new Uri(server.BaseUrl));
            // TokenCredentials sends the token with the Bearer scheme, which the Authorization
            // asserts below expect.
            api.SetCredentials(new TokenCredentials("tok-1"));
        }

        public void Dispose()
        {
            // The client is disposed before the server it talks to.
            api.Dispose();
            server.Dispose();
        }

        [Fact]
        public async Task Alarms_ReadSendsQueryAndHeaders_WritePostsModelBody()
        {
            server.ResponseBody = "[{\"DisplayFacility\":{\"Id\":5,\"DisplayText\":\"Plant A\"},\"IsFavorite\":true}]";
            var headers = new Dictionary<string, List<string>> { { "AppVersion", new List<string> { "3.1" } } };
            // A list argument is sent as one facilityIds pair per element, and customHeaders adds
            // AppVersion to this request only.
            var read = await api.Alarms.GetFacilitiesByIdsWithHttpMessagesAsync(7, new List<int?> { 1, 2 }, customHeaders: headers);
            Assert.Equal("GET", server.Method);
            Assert.Equal("/api/Alarms/GetFacilitiesByIds?noOfDays=7&facilityIds=1&facilityIds=2", server.PathAndQuery);
            Assert.Equal("Bearer tok-1", server.Authorization);
            Assert.Equal("3.1", server.Header("AppVersion"));
            Assert.Equal(HttpStatusCode.OK, read.Response.StatusCode);
            Assert.Equal(5, read.Body[0].DisplayFacility.Id);
            Assert.True(read.Body[0].IsFavorite);

            server.ResponseBody = "true";
            // The model goes into the JSON body, while the GUID and the user id go into the query.
            bool? saved = await api.Alarms.SaveUserMobileDetailsAsync(new UserMobileDevice { UserId = 9, DeviceOS = "Android" }, RequestGuid, 4);
            Assert.Equal("POST", server.Method);
            Assert.Equal("/api/Alarms/SaveUserMobileDetails?oldDeviceUUID=" + RequestGuid + "&oldUserID=4", server.PathAndQuery);
            Assert.Equal("Bearer tok-1", server.Authorization);
            var body = JObject.Parse(server.Body);
            Assert.Equal(9, (int)body["UserId"]);
            Assert.Equal("Android", (string)body["DeviceOS"]);
            Assert.True(saved);
        }

        [Fact]
        public async Task Foundation_ReadsUser_WritesFeatureByQuery()
        {
            server.ResponseBody = "{\"UserId\":77,\"FirstName\":\"Ann\"}";
            var user = await api.Foundation.GetUserAsync(12);
            Assert.Equal("GET", server.Method);
            Assert.Equal("/api/Foundation/GetUser?impersonationUserId=12", server.PathAndQuery);
            Assert.Equal(77, user.UserId);
            Assert.Equal("Ann", user.FirstName);

            server.ResponseBody = "\"updated\"";
            // All three arguments go into the query, with the bool as lowercase true, and the POST
            // body is empty. The quoted JSON reply is read as a plain string.
            var text = await api.Foundation.UpdateUserFeatureAsync(3, 8, true);
            Assert.Equal("POST", server.Method);
            Assert.Equal("/api/Foundation/UpdateUserFeature?userId=3&featureId=8&shouldEnable=true", server.PathAndQuery);
            Assert.Equal("", server.Body);
            Assert.Equal("updated", text);
        }

        [Fact]
        public async Task MultiConfig_ReadsConfiguration_MarksCompleteWithEnumTexts()
        {
            server.ResponseBody = "{\"ControllerId\":31}";
            var configuration = await api.MultiConfig.GetConfigurationByRequestIdAsync(RequestGuid);
            Assert.Equal("/api/MultiConfig/GetConfigurationByRequestId?requestGuid=" + RequestGuid, server.PathAndQuery);
            Assert.Equal(31, configuration.ControllerId);

            // A 204 with an empty body counts as success, so the call returns with nothing to
            // check.
            server.Status = 204;
            server.ResponseBody = "";
            await api.MultiConfig.MarkConfigStorageCompleteAsync(RequestGuid, LiteConfigRequestStatusType.Completed, LiteConfigResponseType.TimedOut);
            Assert.Equal("POST", server.Method);
            // Enum arguments are sent by member name.
            Assert.Equal("/api/MultiConfig/MarkConfigStorageComplete?requestGuid=" + RequestGuid + "&requestStatusType=Completed&responseType=TimedOut", server.PathAndQuery);
            Assert.Equal("Bearer tok-1", server.Authorization);
        }

        [Fact]
        public async Task OIP_ReadsRecommendationsByDateRange_SavesRecommendation()
        {
            server.ResponseBody = "{\"ContextPointName\":\"Site 1\",\"TotalActions\":4}";
            var set = await api.OIP.GetRecommendationsWithHttpMessagesAsync("S1", "T 1", new DateTime(2024, 3, 1, 0, 0, 0, DateTimeKind.Utc), new DateTime(2024, 3, 31, 0, 0, 0, DateTimeKind.Utc), ActionStatusType.Open);
            Assert.Equal("GET", server.Method);
            // The space in T 1 becomes %20, and UTC dates are sent in ISO 8601 form with a
            // trailing Z and colons escaped as %3A.
            Assert.Equal("/api/OIP/GetRecommendations?soldTo=S1&shipTo=T%201&startDate=2024-03-01T00%3A00%3A00Z&endDate=2024-03-31T00%3A00%3A00Z&actionStatusType=Open", server.PathAndQuery);
            Assert.Equal(4, set.Body.TotalActions);

            server.ResponseBody = "{\"SiteName\":\"North\",\"SiteId\":6}";
            var saved = await api.OIP.SaveRecommendationsWithHttpMessagesAsync("S1", "T1", new RecommendationInstance { SiteName = "North" });
            Assert.Equal("POST", server.Method);
            Assert.Equal("/api/OIP/SaveRecommendations?soldTo=S1&shipTo=T1", server.PathAndQuery);
            Assert.Equal("North", (string)JObject.Parse(server.Body)["SiteName"]);
            Assert.Equal(6, saved.Body.SiteId);
        }

        [Fact]
        public async Task LiteConfigurator_PostsConfigurationAndSendsRequest()
        {
            // A second client uses the same server with its own token, tok-2, and the using
            // declaration disposes it at the end of the test.
            using var lite = new EnvisionLiteConfiguratorApi(new Uri(server.BaseUrl));
            lite.SetCredentials(new TokenCredentials("tok-2"));
            server.ResponseBody = "\"queued\"";
            var saved = await lite.MultiConfig.SaveConfigurationWithHttpMessagesAsync(new ControllerConfiguration { ControllerId = 31 }, RequestGuid.ToString(), "10.0.0.7");
            Assert.Equal("POST", server.Method);
            // This client names the query parameter requestGUID and sends the GUID argument, which
            // it takes as a string, unchanged.
            Assert.Equal("/api/MultiConfig/SaveConfiguration?requestGUID=" + RequestGuid + "&ipAddress=10.0.0.7", server.PathAndQuery);
            Assert.Equal("Bearer tok-2", server.Authorization);
            Assert.Equal(31, (int)JObject.Parse(server.Body)["ControllerId"]);
            Assert.Equal("queued", saved.Body);

            server.ResponseBody = "\"sent\"";
            Assert.Equal("sent", (await lite.MultiConfig.SendRequestToSACWithHttpMessagesAsync(RequestGuid.ToString())).Body);
            Assert.Equal("/api/MultiConfig/SendRequestToSAC?requestGUID=" + RequestGuid, server.PathAndQuery);
        }

        [Fact]
        public async Task NonSuccessStatus_ThrowsHttpOperationExceptionWithBody()
        {
            server.Status = 401;
            server.ResponseBody = "{\"Message\":\"Unauthorized\"}";
            // Called with no argument, GetUser leaves impersonationUserId out of the query
            // entirely. The 401 reply surfaces as HttpOperationException, whose Response keeps the
            // status and the raw body.
            var ex = await Assert.ThrowsAsync<HttpOperationException>(() => api.Foundation.GetUserAsync());
            Assert.Equal(HttpStatusCode.Unauthorized, ex.Response.StatusCode);
            Assert.Equal(server.ResponseBody, ex.Response.Content);
            Assert.Equal("/api/Foundation/GetUser", server.PathAndQuery);
        }
    }
}
