/*
 * Annotation entity plus two display fields, the modifier's name and an annotation count; each
 * constructor fills one of them.
 */
using Bratero.IndustrialPlatform.Library.Entity.ClimateIntelligence;

namespace Bratero.IndustrialPlatform.Library.Model.ClimateIntelligence
{
    public class RecommendationAnnotation : RecommendationAnnotationEntity
    {
        public string ModifiedByName { get; set; }

		public int AnnotationCount { get; set; }

		public RecommendationAnnotation()
        {
        }

        /// <summary>
        /// Builds a full annotation record and adds the modifier's display name; AnnotationCount
        /// stays 0.
        /// </summary>
        public RecommendationAnnotation(long annotationId, long measurementInstanceId, DateTime annotationDatetime, string recommendationId, string annotation, DateTime modifiedOn, long modifiedBy, DateTime createdOn, string modifiedByName)
			: base(annotationId, measurementInstanceId, annotationDatetime, recommendationId, annotation, modifiedOn, modifiedBy, createdOn)
		{
            ModifiedByName = modifiedByName;
        }

        /// <summary>
        /// Builds a count-only result for a measurement instance. Only the instance id goes to the
        /// base constructor, and ModifiedByName stays null.
        /// </summary>
        public RecommendationAnnotation(long measurementInstanceId, int annotationCount)
			: base(measurementInstanceId)
		{
            AnnotationCount = annotationCount;
        }
    }
}
