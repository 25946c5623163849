/*
 * Model-layer form of CondenserParameterEntity that adds no members: both constructors only
 * forward to the entity, the second passing its five values through unchanged.
 */
using Bratero.CybeDor.Azure.Core.Library.Entity.Reference;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Reference
{
    public class CondenserParameter : CondenserParameterEntity
    {
        public CondenserParameter()
        {
            
        }

        public CondenserParameter(long measurementId, string displayName, string tag, string unit, int condenserMeasurmentTypeId)
            :base(measurementId, displayName,tag,unit,condenserMeasurmentTypeId)
        {
            
        }
    }
}
