/*
 * Data contract for calculated cooked measures: a Calcid plus a Measures list that, with Order
 * 1000, serializes after members of lower order.
 */
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    [DataContract]
    public class CalcCommonCookedMeasures : CommonCookedBase
    {
        [DataMember]
        public string Calcid { get; set; }

        [DataMember(Order = 1000)]
        public IList<Measures> Measures { get; set; }
    }
}
