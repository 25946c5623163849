/*
 * Wraps the Assessment endpoints of EnvisionPlatformApi as typed async calls. Each method chooses
 * the verb, the route under api/Assessment, an optional JSON body and the identifying query
 * values, and returns Client.SendAsync's task. Assessments and attachment bytes travel as JSON
 * bodies serialized with the client's settings. Attachments are addressed by three query values:
 * the assessment id, an extension and an attachment id. The class holds no state beyond the
 * client.
 */
namespace Bratero.EnvisionPlatform.EnvisionPlatformClient
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.Net.Http;
    using Microsoft.Rest;
    using Microsoft.Rest.Azure;

    /// <summary>
    /// AssessmentOperations operations: each one names its route (api/Assessment/{operation}) and its query and body,
    /// and hands them to the client's shared request code.
    /// </summary>
    public partial class AssessmentOperations : IServiceOperations<EnvisionPlatformApi>, IAssessmentOperations
    {
        /// <summary>
        /// Initializes a new instance of the AssessmentOperations class.
        /// </summary>
        public AssessmentOperations(EnvisionPlatformApi client)
        {
            // This null check keeps the later Client calls free of checks.
            if (client == null)
            {
                throw new System.ArgumentNullException("client");
            }
            Client = client;
        }

        /// <summary>
        /// Gets a reference to the EnvisionPlatformApi
        /// </summary>
        public EnvisionPlatformApi Client { get; private set; }

        /// <inheritdoc />
        public Task<AzureOperationResponse<Bratero.EnvisionPlatform.Library.Model.Tpa.Assessment>> GetAssessmentWithHttpMessagesAsync(System.Guid assessmentId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The Guid is sent as plain hyphenated text, and the reply is parsed into an
            // Assessment.
            return Client.SendAsync<Bratero.EnvisionPlatform.Library.Model.Tpa.Assessment>(HttpMethod.Get, "api/Assessment/GetAssessment", null, customHeaders, cancellationToken, ("assessmentId", assessmentId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse> CreateAssessmentWithHttpMessagesAsync(Bratero.EnvisionPlatform.Library.Model.Tpa.Assessment assessment, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The assessment is the JSON body, and null properties are omitted by the client's
            // serialization settings. The reply body is not parsed into a result.
            return Client.SendAsync(HttpMethod.Post, "api/Assessment/CreateAssessment", assessment, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<Bratero.EnvisionPlatform.Library.Model.Tpa.Assessment>> UpdateAssessmentWithHttpMessagesAsync(Bratero.EnvisionPlatform.Library.Model.Tpa.Assessment assessment, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This sends the same body as CreateAssessment, but here the reply is parsed back into
            // an Assessment.
            return Client.SendAsync<Bratero.EnvisionPlatform.Library.Model.Tpa.Assessment>(HttpMethod.Post, "api/Assessment/UpdateAssessment", assessment, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<byte[]>> GetAttachmentWithHttpMessagesAsync(System.Guid assessmentId, string extension, System.Guid attachmentId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The reply is read as JSON into byte[], so the service returns the file as a base64
            // string value.
            return Client.SendAsync<byte[]>(HttpMethod.Get, "api/Assessment/GetAttachment", null, customHeaders, cancellationToken, ("assessmentId", assessmentId), ("extension", extension), ("attachmentId", attachmentId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse> ReplaceAttachmentWithHttpMessagesAsync(System.Guid assessmentId, string extension, System.Guid attachmentId, byte[] content, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The bytes become a base64 JSON string body, while the three identifiers go in the
            // query.
            return Client.SendAsync(HttpMethod.Post, "api/Assessment/ReplaceAttachment", content, customHeaders, cancellationToken, ("assessmentId", assessmentId), ("extension", extension), ("attachmentId", attachmentId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse> CreateAttachmentWithHttpMessagesAsync(System.Guid assessmentId, string extension, System.Guid attachmentId, byte[] content, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Apart from the route, this is the same request as ReplaceAttachment.
            return Client.SendAsync(HttpMethod.Post, "api/Assessment/CreateAttachment", content, customHeaders, cancellationToken, ("assessmentId", assessmentId), ("extension", extension), ("attachmentId", attachmentId));
        }
    }
}
