/*
 * Runs the generated EnvisionPlatform REST client against a LocalServer in the same way. Each test
 * sets a canned reply, calls a read and then a write in one operation group, and checks the
 * request the server saw and the values the client parsed. The groups covered are Mde, Foundation,
 * Tco and Assessment, plus a 404 that must surface as an exception. Each test gets a fresh server
 * and client, and Dispose releases the client first.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Bratero.EnvisionPlatform.EnvisionPlatformClient;
using Bratero.EnvisionPlatform.Library.Model.Mde;
using Microsoft.Rest;
using Newtonsoft.Json.Linq;
using Tests.Shared;
using Xunit;

namespace Clients.Tests
{
    public class EnvisionPlatformApiTests : IDisposable
    {
        private readonly LocalServer server = new LocalServer();
        private readonly EnvisionPlatformApi api;

        public EnvisionPlatformApiTests()
        {
            api = new EnvisionPlatformApi(new Uri(server.BaseUrl));
            api.SetCredentials(new TokenCredentials("tok-3"));
        }

        public void Dispose()
        {
            api.Dispose();
            server.Dispose();
        }

        [Fact]
        public async Task Mde_ReadsReadingsByEntryIds_PostsReadingListWithUnitSystem()
        {
            // The reply is a JSON object keyed by entry id, so the result is read as a dictionary
            // with string keys such as "41".
            server.ResponseBody = "{\"41\":{\"PartitionBy\":\"F7\",\"ConfigId\":3}}";
            var readings = await api.Mde.GetReadingsByParameterEntryIdsAsync(new List<int?> { 41, 42 }, new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc));
            Assert.Equal("GET", server.Method);
            // Each id repeats the parameterEntryIds key, and the UTC sync time is sent in ISO 8601
            // form ending in Z, with colons escaped as %3A.
            Assert.Equal("/api/Mde/GetReadingsByParameterEntryIds?parameterEntryIds=41&parameterEntryIds=42&lastSyncDateTimeUtc=2024-05-06T07%3A08%3A09Z", server.PathAndQuery);
            Assert.Equal("Bearer tok-3", server.Authorization);
            Assert.Equal("F7", readings["41"].PartitionBy);
            Assert.Equal(3, readings["41"].ConfigId);

            server.ResponseBody = "true";
            var saved = await api.Mde.SaveMultipleReadingsWithHttpMessagesAsync(new List<ReadingCollection> { new ReadingCollection { PartitionBy = "F7" } }, true, UnitOfMeasureType.Imperial, 3);
            Assert.Equal("POST", server.Method);
            // UnitOfMeasureType.Imperial goes out as IMPERIAL rather than in the member name's
            // casing, and the list is sent as a JSON array body.
            Assert.Equal("/api/Mde/SaveMultipleReadings?recalculate=true&unitOfMeasureType=IMPERIAL&configurationId=3", server.PathAndQuery);
            Assert.Equal("F7", (string)JArray.Parse(server.Body)[0]["PartitionBy"]);
            Assert.True(saved.Body);
        }

        [Fact]
        public async Task Foundation_ReadsUser_PostsWhoAmI()
        {
            server.ResponseBody = "{\"UserId\":15,\"LastName\":\"Berg\"}";
            var user = await api.Foundation.GetUserAsync(2);
            Assert.Equal("/api/Foundation/GetUser?impersonationUserId=2", server.PathAndQuery);
            Assert.Equal("Berg", user.LastName);

            server.ResponseBody = "\"user 15\"";
            // WhoAmI is a POST with no query, and its quoted JSON reply is read as a plain string.
            Assert.Equal("user 15", await api.Foundation.WhoAmIAsync());
            Assert.Equal("POST", server.Method);
            Assert.Equal("/api/Foundation/WhoAmI", server.PathAndQuery);
            Assert.Equal("Bearer tok-3", server.Authorization);
        }

        [Fact]
        public async Task Tco_ReadsRecentlyViewed_SavesItBack()
        {
            var projectId = Guid.Parse("3f2504e0-4f89-11d3-9a0c-0305e82c3301");
            server.ResponseBody = "[{\"ProjectId\":\"" + projectId + "\",\"LastViewed\":\"2024-01-03T10:00:00Z\"}]";
            var viewed = await api.Tco.GetRecentlyViewedAsync(5, new DateTime(2024, 1, 2, 0, 0, 0, DateTimeKind.Utc));
            Assert.Equal("GET", server.Method);
            Assert.Equal("/api/Tco/GetRecentlyViewed?impersonationUserId=5&lastSyncDate=2024-01-02T00%3A00%3A00Z", server.PathAndQuery);
            Assert.Equal(projectId, viewed[0].ProjectId);
            // The GUID and the timestamp in the reply are parsed into typed values, which the save
            // call then serializes back into the request body.
            Assert.Equal(new DateTime(2024, 1, 3, 10, 0, 0, DateTimeKind.Utc), viewed[0].LastViewed);

            // A 204 with an empty body is taken as success.
            server.Status = 204;
            server.ResponseBody = "";
            await api.Tco.SaveRecentlyViewedAsync(viewed[0], 5);
            Assert.Equal("POST", server.Method);
            Assert.Equal("/api/Tco/SaveRecentlyViewed?impersonationUserId=5", server.PathAndQuery);
            Assert.Equal(projectId, (Guid)JObject.Parse(server.Body)["ProjectId"]);
            Assert.Equal("Bearer tok-3", server.Authorization);
        }

        [Fact]
        public async Task Assessment_ReadsAttachmentBytes_CreatesAttachmentFromBytes()
        {
            var assessmentId = Guid.Parse("6f9619ff-8b86-d011-b42d-00c04fc964ff");
            var attachmentId = Guid.Parse("7c9e6679-7425-40de-944b-e07fc1f90ae7");
            server.ResponseBody = "\"AQID\"";
            var bytes = await api.Assessment.GetAttachmentAsync(assessmentId, "png", attachmentId);
            Assert.Equal("/api/Assessment/GetAttachment?assessmentId=" + assessmentId + "&extension=png&attachmentId=" + attachmentId, server.PathAndQuery);
            // Byte arrays travel as base64 JSON strings in both directions: the reply string
            // becomes the bytes 1, 2, 3, and the bytes 4, 5 are posted as a quoted string.
            Assert.Equal(new byte[] { 1, 2, 3 }, bytes);

            // A 201 also counts as success.
            server.Status = 201;
            server.ResponseBody = "";
            await api.Assessment.CreateAttachmentAsync(assessmentId, "png", attachmentId, new byte[] { 4, 5 });
            Assert.Equal("POST", server.Method);
            Assert.Equal("/api/Assessment/CreateAttachment?assessmentId=" + assessmentId + "&extension=png&attachmentId=" + attachmentId, server.PathAndQuery);
            Assert.Equal("\"BAU=\"", server.Body);
        }

        [Fact]
        public async Task NonSuccessStatus_ThrowsHttpOperationExceptionWithBody()
        {
            server.Status = 404;
            server.ResponseBody = "{\"Message\":\"No codes\"}";
            // The 404 surfaces as HttpOperationException, which carries the status and the raw
            // body.
            var ex = await Assert.ThrowsAsync<HttpOperationException>(() => api.Mde.GetMdeCodesAsync());
            Assert.Equal(HttpStatusCode.NotFound, ex.Response.StatusCode);
            Assert.Equal(server.ResponseBody, ex.Response.Content);
        }
    }
}
