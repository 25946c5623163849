/*
 * Adds a list of measure view models and a design to the CommonCookedBase members, as data members
 * ordered 1000 and 1001.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class CommonCookedMeasuresViewModel : CommonCookedBase
    {
        [DataMember(Order = 1000)]
        public IList<MeasuresViewModel> Measures { get; set; }

        [DataMember(Order = 1001)]
        public Omni.Design Design { get; set; }
    }
}
