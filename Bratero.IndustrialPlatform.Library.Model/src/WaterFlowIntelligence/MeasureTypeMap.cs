/*
 * Maps one source measure type to a list of target measure types. It is a one-to-many lookup entry
 * with no validation.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.WaterFlowIntelligence
{
    public class MeasureTypeMap
    {
        public string FromMeasureType { get; set; }
        public List<string> ToMeasureType { get; set; }

        public MeasureTypeMap()
        {

        }

        public MeasureTypeMap(string fromMeasureType, List<string> toMeasureType)
        {
            FromMeasureType = fromMeasureType;
            ToMeasureType = toMeasureType;
        }
    }
}
