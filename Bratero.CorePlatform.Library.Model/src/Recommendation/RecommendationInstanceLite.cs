/*
 * Extends MeasurementInstanceEntity with two resource-name strings, one for the measurement and
 * one for the Stui, alongside the inherited measurement instance fields.
 */
using Bratero.CorePlatform.Library.Entity.MeasurementInstances;

namespace Bratero.CorePlatform.Library.Model.Recommendation
{
    public class RecommendationInstanceLite : MeasurementInstanceEntity
    {
        public string MeasurementResourceName { get; set; }
        public string StuiResourceName { get; set; }

        /// <summary>
        /// Both resource names stay null after this constructor.
        /// </summary>
        public RecommendationInstanceLite()
            : base()
        {
        }

        /// <summary>
        /// Passes the first fifteen arguments to the base in the same order and keeps only the last
        /// two here. That order must stay aligned with the base, because neighbouring parameters
        /// share types, such as the int contextPointTypeId and contextPointSubTypeId, or the
        /// contextPointName and contextPointSubTypeName strings.
        /// </summary>
        public RecommendationInstanceLite(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId,
            short stuiTypeId, int stuiId, string stuiName, short instanceId, string displayName, string measurementName, int contextPointTypeId,
            int contextPointSubTypeId, string contextPointName, string contextPointSubTypeName, string measurementResourceName, string stuiResourceName)
            : base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, stuiTypeId, stuiId,
                    stuiName, instanceId, displayName, measurementName, contextPointTypeId, contextPointSubTypeId,
                    contextPointName, contextPointSubTypeName)
        {
            MeasurementResourceName = measurementResourceName;
            StuiResourceName = stuiResourceName;
        }
    }
}
