/*
 * Describes one file attached to a measurement instance. It records the attachment's names, size
 * and status, the annotation time and the recommendation it belongs to, and who created it and
 * when. The full constructor copies every value; the parameterless one leaves them at their
 * defaults.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Entity.ClimateIntelligence
{
    public class MeasurementInstanceAttachmentEntity
    {

        public long AttachmentId { get; set; }
        public long MeasurementInstanceId { get; set; }
        public DateTime AnnotationDatetime { get; set; }
        public string? RecommendationId { get; set; }
        public string? DisplayName { get; set; }
        public string? FullyQualifiedName { get; set; }
        public decimal? DocumentSize { get; set; }
        public int? StatusTypeId { get; set; }
        /// <summary>
        /// CreatedBy and CreatedOn are nullable, but the full constructor always gives them values.
        /// Only objects built with the parameterless constructor or through the setters can leave
        /// them null.
        /// </summary>
        public long? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }

        public MeasurementInstanceAttachmentEntity()
        {
        }

        /// <summary>
        /// Note the parameter order: createdOn comes before createdBy, the reverse of the property
        /// order. Swapping two arguments of type long and DateTime will not compile, but keep the
        /// order in mind when adding parameters.
        /// </summary>
        public MeasurementInstanceAttachmentEntity(long attachmentId, long measurementInstanceId, DateTime annotationDatetime, string? recommendationId, string? displayname, string? fullyQualifiedName, decimal? documentSize, int? statusTypeId, DateTime createdOn, long createdBy)
        {
            AttachmentId = attachmentId;
            MeasurementInstanceId = measurementInstanceId;
            AnnotationDatetime = annotationDatetime;
            RecommendationId = recommendationId;
            DisplayName = displayname;
            FullyQualifiedName = fullyQualifiedName;
            DocumentSize = documentSize;
            StatusTypeId = statusTypeId;
            CreatedOn = createdOn;
            CreatedBy = createdBy;
        }
    }
}
