/*
 * Pairs a measurement id with an IndicatorType value. Despite its name, IndicatorTypeId holds the
 * enum itself, and the constructor stores both values as given.
 */
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.CorePlatform.Library.Entity.Graph
{
    public class IndicatorTypeDetailsEntity
    {
        public long MeasurementId { get; set; }
        public IndicatorType IndicatorTypeId { get; set; }

        public IndicatorTypeDetailsEntity() { }

        public IndicatorTypeDetailsEntity(long measurementId, IndicatorType indicatorTypeId)
        {
            MeasurementId = measurementId;
            IndicatorTypeId = indicatorTypeId;
        }
    }
}
