/*
 * Extends CookedMeasurement with a text value that is serialized even when it is null.
 */
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    [DataContract]
    public class SnCookedMeasurement : CookedMeasurement
    {
        [DataMember(EmitDefaultValue = true)]
        public string SnMeasureValue { get; set; }
    }
}
