namespace Bratero.EnvisionPlatform.EnvisionPlatformClient
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public static partial class AssessmentOperationsExtensions
    {
            /// <summary>
            /// This operation returns details of an assessment.
            /// </summary>
            /// <remarks>
            /// Assessments are a key building block within the Envision Assessment Platform. Each assessment represents a totally customizable checklist that the canvasser users and admins can use for anything they want; such as Health Assessments, Food Safety, Quality Control, etc.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='assessmentId'>
            /// A Unique identifier for this assessment.
            /// </param>
            public static Bratero.EnvisionPlatform.Library.Model.Tpa.Assessment GetAssessment(this IAssessmentOperations operations, System.Guid assessmentId)
            {
                    // Blocking wrapper over GetAssessmentAsync. StartNew with
                    // TaskScheduler.Default runs the async call on a thread-pool thread, so its
                    // awaits never try to resume on the caller's SynchronizationContext while the
                    // caller is blocked here, which would deadlock. StartNew yields a
                    // Task<Task<Assessment>>, and Unwrap is needed so GetResult waits for the HTTP
                    // call itself and returns the Assessment, not the inner task.
                    // GetAwaiter().GetResult() rethrows the original exception instead of wrapping
                    // it in an AggregateException as Result or Wait would. The operations object
                    // goes in as the task state and is cast back inside the lambda.
                    // CancellationToken.None applies only to starting the task; the async call
                    // gets its default token, so this overload cannot be cancelled.
                    return Task.Factory.StartNew((s) => ((IAssessmentOperations)s).GetAssessmentAsync(assessmentId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This operation returns details of an assessment.
            /// </summary>
            /// <remarks>
            /// Assessments are a key building block within the Envision Assessment Platform. Each assessment represents a totally customizable checklist that the canvasser users and admins can use for anything they want; such as Health Assessments, Food Safety, Quality Control, etc.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='assessmentId'>
            /// A Unique identifier for this assessment.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Bratero.EnvisionPlatform.Library.Model.Tpa.Assessment> GetAssessmentAsync(this IAssessmentOperations operations, System.Guid assessmentId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The response wrapper owns the underlying HTTP request and response messages, and
                // the using block disposes them on return. ConfigureAwait(false) keeps the
                // continuation off the caller's context, which is what lets the blocking
                // GetAssessment wrapper wait on this task. No custom headers are sent, so null is
                // passed for them.
                using (var _result = await operations.GetAssessmentWithHttpMessagesAsync(assessmentId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is already the deserialized Assessment object, so returning it from
                    // inside the using block is fine. Disposing the HTTP messages afterwards does
                    // not affect the returned object.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This operation adds an assessment to the database.
            /// </summary>
            /// <remarks>
            /// This operation corresponds to a single assessment. To get the complete list of
            /// assessments, check out the GetAssessments operation. An HTTP 201/204 should be
            /// returned when asking to create an new assessment, otherwise an error code should
            /// be used.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='assessment'>
            /// The assessment
            /// </param>
            public static void CreateAssessment(this IAssessmentOperations operations, Bratero.EnvisionPlatform.Library.Model.Tpa.Assessment assessment)
            {
                    // Blocking wrapper for CreateAssessmentAsync. Unwrap makes the wait cover the
                    // HTTP call itself, so a failed create throws here instead of being lost in an
                    // unobserved inner task.
                    Task.Factory.StartNew((s) => ((IAssessmentOperations)s).CreateAssessmentAsync(assessment), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This operation adds an assessment to the database.
            /// </summary>
            /// <remarks>
            /// This operation corresponds to a single assessment. To get the complete list of
            /// assessments, check out the GetAssessments operation. An HTTP 201/204 should be
            /// returned when asking to create an new assessment, otherwise an error code should
            /// be used.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='assessment'>
            /// The assessment
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task CreateAssessmentAsync(this IAssessmentOperations operations, Bratero.EnvisionPlatform.Library.Model.Tpa.Assessment assessment, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Nothing from the response is returned. Awaiting is still needed so that an error
                // status or a cancellation of cancellationToken is thrown to the caller.
                await operations.CreateAssessmentWithHttpMessagesAsync(assessment, null, cancellationToken).ConfigureAwait(false);
            }

            /// <summary>
            /// This operation updates an assessment in the database.
            /// </summary>
            /// <remarks>
            /// Assessments are a key building block within the Envision Assessment Platform. Each
            /// assessment represents a totally customizable checklist that the canvasser users and
            /// admins can use for anything they want; such as Health Assessments, Food Safety,
            /// Quality Control, etc.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='assessment'>
            /// The assessment
            /// </param>
            public static Bratero.EnvisionPlatform.Library.Model.Tpa.Assessment UpdateAssessment(this IAssessmentOperations operations, Bratero.EnvisionPlatform.Library.Model.Tpa.Assessment assessment)
            {
                    // Blocking wrapper for UpdateAssessmentAsync. It runs on the default scheduler
                    // to avoid a context deadlock and unwraps the nested task so the updated
                    // Assessment from the response body is returned.
                    return Task.Factory.StartNew((s) => ((IAssessmentOperations)s).UpdateAssessmentAsync(assessment), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This operation updates an assessment in the database.
            /// </summary>
            /// <remarks>
            /// Assessments are a key building block within the Envision Assessment Platform. Each
            /// assessment represents a totally customizable checklist that the canvasser users and
            /// admins can use for anything they want; such as Health Assessments, Food Safety,
            /// Quality Control, etc.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='assessment'>
            /// The assessment
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<Bratero.EnvisionPlatform.Library.Model.Tpa.Assessment> UpdateAssessmentAsync(this IAssessmentOperations operations, Bratero.EnvisionPlatform.Library.Model.Tpa.Assessment assessment, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Same pattern as GetAssessmentAsync. The wrapper is disposed once the body has
                // been taken, and null means no custom headers are added to the request.
                using (var _result = await operations.UpdateAssessmentWithHttpMessagesAsync(assessment, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned Assessment is what the service sent back in the response. It is
                    // not the instance that was passed in.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This operation returns an attachment.
            /// </summary>
            /// <remarks>
            /// This operation is used to get an individual attachment, the speciific assessmentId
            /// and attachmentId have to be provided. If no attachments are found, the response
            /// returns a 404.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='assessmentId'>
            /// A Unique identifier for this assessment.
            /// </param>
            /// <param name='extension'>
            /// The extension of the attachment.
            /// </param>
            /// <param name='attachmentId'>
            /// A Unique identifier for this attachment.
            /// </param>
            public static byte[] GetAttachment(this IAssessmentOperations operations, System.Guid assessmentId, string extension, System.Guid attachmentId)
            {
                    // Same blocking pattern as GetAssessment. Unwrap is required because the
                    // lambda returns Task<byte[]>. Without it, GetResult would hand back that task
                    // instead of the bytes. The scheduler is pinned to TaskScheduler.Default so a
                    // caller on a UI or request context does not deadlock while it waits.
                    // Exceptions from the HTTP call, such as a failed status, surface unwrapped to
                    // the caller.
                    return Task.Factory.StartNew((s) => ((IAssessmentOperations)s).GetAttachmentAsync(assessmentId, extension, attachmentId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This operation returns an attachment.
            /// </summary>
            /// <remarks>
            /// This operation is used to get an individual attachment, the speciific assessmentId
            /// and attachmentId have to be provided. If no attachments are found, the response
            /// returns a 404.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='assessmentId'>
            /// A Unique identifier for this assessment.
            /// </param>
            /// <param name='extension'>
            /// The extension of the attachment.
            /// </param>
            /// <param name='attachmentId'>
            /// A Unique identifier for this attachment.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<byte[]> GetAttachmentAsync(this IAssessmentOperations operations, System.Guid assessmentId, string extension, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The extension and both identifiers are passed straight through to the HTTP
                // layer, and no checks happen here. ConfigureAwait(false) lets the blocking
                // GetAttachment wrapper wait on this task without deadlocking.
                using (var _result = await operations.GetAttachmentWithHttpMessagesAsync(assessmentId, extension, attachmentId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is a byte array already read from the response, so it stays valid after
                    // the using block disposes the HTTP messages.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This operation updates an attachment in the database.
            /// </summary>
            /// <remarks>
            /// This operation is used to create a new attachment and replace the binary content
            /// of an existing attachment of a given assessment.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='assessmentId'>
            /// A Unique identifier for this assessment.
            /// </param>
            /// <param name='extension'>
            /// The extension of the attachment
            /// </param>
            /// <param name='attachmentId'>
            /// A Unique identifier for this attachment.
            /// </param>
            /// <param name='content'>
            /// A properly encoded base64 binary content of the image that the attachment will
            /// represent. It is recommended that [gzip](https://www.gnu.org/software/gzip/) or [Brotli](https://opensource.google.com/projects/brotli)
            /// be applied on the given byte content to reduce content sizes for improved
            /// performance and reliability.
            /// </param>
            public static void ReplaceAttachment(this IAssessmentOperations operations, System.Guid assessmentId, string extension, System.Guid attachmentId, byte[] content)
            {
                    // Blocking wrapper with no return value. Unwrap still matters here: without
                    // it, GetResult would only wait until ReplaceAttachmentAsync returned its
                    // task, not until the upload finished, and any upload failure would go
                    // unobserved.
                    Task.Factory.StartNew((s) => ((IAssessmentOperations)s).ReplaceAttachmentAsync(assessmentId, extension, attachmentId, content), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This operation updates an attachment in the database.
            /// </summary>
            /// <remarks>
            /// This operation is used to create a new attachment and replace the binary content
            /// of an existing attachment of a given assessment.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='assessmentId'>
            /// A Unique identifier for this assessment.
            /// </param>
            /// <param name='extension'>
            /// The extension of the attachment
            /// </param>
            /// <param name='attachmentId'>
            /// A Unique identifier for this attachment.
            /// </param>
            /// <param name='content'>
            /// A properly encoded base64 binary content of the image that the attachment will
            /// represent. It is recommended that [gzip](https://www.gnu.org/software/gzip/) or [Brotli](https://opensource.google.com/projects/brotli)
            /// be applied on the given byte content to reduce content sizes for improved
            /// performance and reliability.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task ReplaceAttachmentAsync(this IAssessmentOperations operations, System.Guid assessmentId, string extension, System.Guid attachmentId, byte[] content, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Passes the content bytes through unchanged. Any gzip or Brotli compression
                // suggested for the parameter has to be applied by the caller before this call.
                // Awaiting makes a failed upload throw here.
                await operations.ReplaceAttachmentWithHttpMessagesAsync(assessmentId, extension, attachmentId, content, null, cancellationToken).ConfigureAwait(false);
            }

            /// <summary>
            /// This operation adds an attachment to the database.
            /// </summary>
            /// <remarks>
            /// This operation is used to create failure and pipeline photos for a given
            /// assessment. An HTTP 201/204 should be returned when creating attachments,
            /// otherwize an error code should be used.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='assessmentId'>
            /// A Unique identifier for this assessment.
            /// </param>
            /// <param name='extension'>
            /// The extension of the attachment
            /// </param>
            /// <param name='attachmentId'>
            /// A Unique identifier for this attachment.
            /// </param>
            /// <param name='content'>
            /// A properly encoded base64 binary content of the image that the attachment will
            /// represent. It is recommended that [gzip](https://www.gnu.org/software/gzip/) or [Brotli](https://opensource.google.com/projects/brotli)
            /// be applied on the given byte content to reduce content sizes for improved
            /// performance and reliability.
            /// </param>
            public static void CreateAttachment(this IAssessmentOperations operations, System.Guid assessmentId, string extension, System.Guid attachmentId, byte[] content)
            {
                    // Blocking wrapper for CreateAttachmentAsync. As with ReplaceAttachment,
                    // Unwrap makes this call wait for the upload to finish and rethrow its
                    // failure. Without it, the call would return as soon as the task was started.
                    Task.Factory.StartNew((s) => ((IAssessmentOperations)s).CreateAttachmentAsync(assessmentId, extension, attachmentId, content), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This operation adds an attachment to the database.
            /// </summary>
            /// <remarks>
            /// This operation is used to create failure and pipeline photos for a given
            /// assessment. An HTTP 201/204 should be returned when creating attachments,
            /// otherwize an error code should be used.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='assessmentId'>
            /// A Unique identifier for this assessment.
            /// </param>
            /// <param name='extension'>
            /// The extension of the attachment
            /// </param>
            /// <param name='attachmentId'>
            /// A Unique identifier for this attachment.
            /// </param>
            /// <param name='content'>
            /// A properly encoded base64 binary content of the image that the attachment will
            /// represent. It is recommended that [gzip](https://www.gnu.org/software/gzip/) or [Brotli](https://opensource.google.com/projects/brotli)
            /// be applied on the given byte content to reduce content sizes for improved
            /// performance and reliability.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task CreateAttachmentAsync(this IAssessmentOperations operations, System.Guid assessmentId, string extension, System.Guid attachmentId, byte[] content, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Same call shape as ReplaceAttachmentAsync, with the same pass-through of
                // extension, identifiers and content. Awaiting makes a failed create throw to the
                // caller, and null means no custom headers are sent.
                await operations.CreateAttachmentWithHttpMessagesAsync(assessmentId, extension, attachmentId, content, null, cancellationToken).ConfigureAwait(false);
            }
    }
}
