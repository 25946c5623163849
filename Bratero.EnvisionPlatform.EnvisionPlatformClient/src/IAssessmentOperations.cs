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
    /// AssessmentOperations operations.
    /// </summary>
    public partial interface IAssessmentOperations
    {
        /// <summary>
        /// This operation returns details of an assessment.
        /// </summary>
        Task<AzureOperationResponse<Bratero.EnvisionPlatform.Library.Model.Tpa.Assessment>> GetAssessmentWithHttpMessagesAsync(System.Guid assessmentId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// This operation adds an assessment to the database.
        /// </summary>
        Task<AzureOperationResponse> CreateAssessmentWithHttpMessagesAsync(Bratero.EnvisionPlatform.Library.Model.Tpa.Assessment assessment, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// This operation updates an assessment in the database.
        /// </summary>
        Task<AzureOperationResponse<Bratero.EnvisionPlatform.Library.Model.Tpa.Assessment>> UpdateAssessmentWithHttpMessagesAsync(Bratero.EnvisionPlatform.Library.Model.Tpa.Assessment assessment, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// This operation returns an attachment.
        /// </summary>
        Task<AzureOperationResponse<byte[]>> GetAttachmentWithHttpMessagesAsync(System.Guid assessmentId, string extension, System.Guid attachmentId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// This operation updates an attachment in the database.
        /// </summary>
        Task<AzureOperationResponse> ReplaceAttachmentWithHttpMessagesAsync(System.Guid assessmentId, string extension, System.Guid attachmentId, byte[] content, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// This operation adds an attachment to the database.
        /// </summary>
        Task<AzureOperationResponse> CreateAttachmentWithHttpMessagesAsync(System.Guid assessmentId, string extension, System.Guid attachmentId, byte[] content, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
