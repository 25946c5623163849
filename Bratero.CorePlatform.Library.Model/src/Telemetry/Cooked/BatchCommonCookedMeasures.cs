/*
 * Cooked measures from batch processing that add a measurement interval to CommonCookedBase and
 * nest further instances of the same type in Nested.
 */
using Bratero.CorePlatform.Library.Model.Interval;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class BatchCommonCookedMeasures : CommonCookedBase
    {
        [DataMember]
        public MeasurementInterval MeasurementInterval { get; set; }

        [DataMember]
        public List<BatchCommonCookedMeasures> Nested { get; set; }
    }
}
