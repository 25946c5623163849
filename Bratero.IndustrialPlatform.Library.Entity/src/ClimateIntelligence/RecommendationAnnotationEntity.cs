/*
 * Holds a text annotation that ties a measurement instance and a recommendation id to a point in
 * time, with audit fields. Three constructors cover three cases: an empty object, a fully
 * populated one, and one keyed only by measurement instance.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Entity.ClimateIntelligence
{
    public class RecommendationAnnotationEntity
    {

        public long AnnotationId { get; set; }
        public long MeasurementInstanceId { get; set; }

        public DateTime AnnotationDatetime { get; set; }

        public string? RecommendationId { get; set; }

        public string? Annotation { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public RecommendationAnnotationEntity()
        {
        }

        /// <summary>
        /// Copies each argument into the property of the same name. There is no validation, so null
        /// strings and default dates are kept as passed.
        /// </summary>
        public RecommendationAnnotationEntity(long annotationId, long measurementInstanceId, DateTime annotationDatetime, string? recommendationId, string? annotation, DateTime modifiedOn, long modifiedBy, DateTime createdOn)
        {
            AnnotationId = annotationId;
            MeasurementInstanceId = measurementInstanceId;
            AnnotationDatetime = annotationDatetime;
            RecommendationId = recommendationId;
            Annotation = annotation;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
            CreatedOn = createdOn;
        }

        /// <summary>
        /// Only MeasurementInstanceId is set. AnnotationId is 0, every DateTime is
        /// DateTime.MinValue, and RecommendationId and Annotation are null until set.
        /// </summary>
        public RecommendationAnnotationEntity(long measurementInstanceId)
        {
            MeasurementInstanceId = measurementInstanceId;
        }
    }
}
