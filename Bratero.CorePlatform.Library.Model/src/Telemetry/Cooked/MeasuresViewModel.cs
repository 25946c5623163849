/*
 * Has the same shape as Measures minus ReceivedDate and field ordering. Measurement values use the
 * concrete ParCookedMeasurement type instead of the interface.
 */
using System;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class MeasuresViewModel
    {
        public DateTime MeasureDate { get; set; }

        public string Comment { get; set; }

        public string MeasureIdHash { get; set; }

        public System.Collections.Generic.IList<ParCookedMeasurement> MeasureValues { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public AdditionalDataMeasures AdditionalDataMeasures { get; set; }
    }
}
