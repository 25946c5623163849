/*
 * Extends the attachment entity with the file's raw bytes. The entity base carries the metadata,
 * such as the measurement instance, recommendation id, names, size and status.
 */
using Bratero.IndustrialPlatform.Library.Entity.ClimateIntelligence;

namespace Bratero.IndustrialPlatform.Library.Model.ClimateIntelligence
{
    public class MeasurementInstanceAttachment : MeasurementInstanceAttachmentEntity
    {
        /// <summary>
        /// Defaults to an empty array rather than null, so reading Length works even when no
        /// content was set.
        /// </summary>
        public byte[] Content { get; set; } = Array.Empty<byte>();

        public MeasurementInstanceAttachment()
        {
        }

        /// <summary>
        /// Forwards all metadata to the base constructor and leaves Content at its empty default,
        /// so Content must be set separately.
        /// </summary>
        public MeasurementInstanceAttachment(
            long attachmentId, 
            long measurementInstanceId, 
            DateTime annotationDatetime, 
            string recommendationId, 
            string displayname, 
            string fullyQualifiedName, 
            decimal? documentSize, 
            int? statusTypeId, 
            DateTime createdOn, 
            long createdBy) : 
        base(
            attachmentId, 
            measurementInstanceId, 
            annotationDatetime, 
            recommendationId, 
            displayname, 
            fullyQualifiedName, 
            documentSize, 
            statusTypeId, 
            createdOn, 
            createdBy)
        {
        }
    }
}
