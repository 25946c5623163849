/*
 * Holds an annotation on a measurement instance at a given time, with audit fields and the
 * modifier's display name. The constructor fills every property except IsDeleted.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Entity.DataVisualization
{
    public class MeasurementInstanceAnnotationEntity
    {
        /// <summary>
        /// The constructor does not set this, so it is false unless assigned afterwards.
        /// </summary>
        public bool IsDeleted { get; set; }
		public long MeasurementInstancesAnnotationId { get; set; }
		public long MeasurementInstanceId { get; set; }
		public DateTime MeasurementInstanceDateTime { get; set; }
		public string? Annotation { get; set; }
		public DateTime CreatedOn { get; set; }
		public DateTime ModifiedOn { get; set; }
		public long ModifiedBy { get; set; }
        public string? ModifiedByName { get; set; }

        public MeasurementInstanceAnnotationEntity()
        {
        }

        /// <summary>
        /// modifiedBy comes before modifiedOn in the parameter list, and there is no createdBy
        /// parameter. Arguments are copied without checks.
        /// </summary>
        public MeasurementInstanceAnnotationEntity(long measurementInstancesAnnotationId, long measurementInstanceId, DateTime measurementInstanceDateTime, string? annotation, DateTime createdOn, long modifiedBy, DateTime modifiedOn, string? modifiedByName)
        {
            MeasurementInstancesAnnotationId  = measurementInstancesAnnotationId;
            MeasurementInstanceId = measurementInstanceId;
            MeasurementInstanceDateTime = measurementInstanceDateTime;
            Annotation = annotation;
            CreatedOn = createdOn;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            ModifiedByName = modifiedByName;
        }
    }
}
