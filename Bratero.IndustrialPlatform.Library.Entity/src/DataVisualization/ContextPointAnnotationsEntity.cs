/*
 * Holds an annotation placed on a context point at a measurement time, typed by AnnotationType,
 * with created and modified audit fields. The constructor that takes an int converts it and
 * forwards to the constructor that takes the enum.
 */
using Bratero.IndustrialPlatform.Library.Base.Annotations;

namespace Bratero.IndustrialPlatform.Library.Entity.DataVisualization
{
    public class ContextPointAnnotationsEntity
    {

        public long ContextPointAnnotationId { get; set; }
        public long ContextPointId { get; set; }
        public AnnotationType AnnotationType { get; set; }

        public DateTime MeasurementDateTime { get; set; }
        public string? Annotation { get; set; }

        public DateTime CreatedOn { get; set; }
        public long CreatedBy { get; set; }

        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }

        public ContextPointAnnotationsEntity()
        {
        }

        /// <summary>
        /// Copies each argument as given. The annotation parameter is a non-nullable string even
        /// though the property allows null.
        /// </summary>
        public ContextPointAnnotationsEntity(long contextPointAnnotationId, long contextPointId, AnnotationType annotationType, DateTime measurementDatetime, string annotation, DateTime createdOn, long createdBy, DateTime modifiedOn, long modifiedBy)
        {
            ContextPointAnnotationId = contextPointAnnotationId;
            ContextPointId = contextPointId;
            AnnotationType = annotationType;
            MeasurementDateTime = measurementDatetime;
            Annotation = annotation;
            CreatedOn = createdOn;
            CreatedBy = createdBy;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
        }

        /// <summary>
        /// Casts the int to AnnotationType without checking that it is a defined member, so any int
        /// is accepted. The parameter order also differs from the enum constructor:
        /// measurementDateTime comes before annotationType, and modifiedBy before modifiedOn. The
        /// forwarding call reorders them, for example (id, cp, time, 2, ...) becomes (id, cp,
        /// (AnnotationType)2, time, ...).
        /// </summary>
        public ContextPointAnnotationsEntity(long contextPointAnnotationId, long contextPointId, DateTime measurementDateTime, int annotationType, string annotation, DateTime createdOn, long createdBy, long modifiedBy, DateTime modifiedOn) : this(contextPointAnnotationId, contextPointId, (AnnotationType)annotationType, measurementDateTime, annotation, createdOn, createdBy, modifiedOn, modifiedBy)
        {
        }

    }

}
