/*
 * Adds no members to the entity and only forwards constructor arguments to it. The longer overload
 * also passes a threshold id, a min and max value, and context point type, subtype and span type
 * ids.
 */
using Bratero.IndustrialPlatform.Library.Entity.Omni;

namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    public class AggregationFilterCondition : AggregationFilterConditionEntity
    {
        public AggregationFilterCondition(int filterConditionId, int filterId, string displayText, string resourceKey) :
            base(filterConditionId, filterId, displayText, resourceKey)
        {
        }
        public AggregationFilterCondition(int filterConditionId, int filterId, string displayText, string resourceKey, int thresholdId,
            int minVal,int maxVal,int cpTypeID,int cpSubTypeID,int spanTypeID) :
            base(filterConditionId, filterId, displayText, resourceKey, thresholdId, minVal, maxVal, cpTypeID, cpSubTypeID, spanTypeID)
        {
        }

        public AggregationFilterCondition() { }

    }
}
