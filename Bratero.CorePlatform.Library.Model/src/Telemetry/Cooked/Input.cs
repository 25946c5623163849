/*
 * Data contract for one cooked input point. It carries the point's measure identity, incoming unit
 * and currency, the value V with its min and max, a set-point range, a control signal, control
 * limits and a samples-per-day count.
 */
using Bratero.CorePlatform.Library.Model.Universal;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    [DataContract]
    public class Input
    {
        /// <summary>
        /// Creates ControlLimits up front so that code building an Input by hand can use the limits
        /// without a null check. DataContractSerializer does not run constructors, so a
        /// deserialized Input has ControlLimits only when the payload includes it.
        /// </summary>
        public Input()
        {
            ControlLimits = new ControlLimit();
        }

        /// <summary>
        /// Nullable members let a value that is missing from the payload stay null instead of
        /// defaulting to zero.
        /// </summary>
        [DataMember]
        public int? MeasureId { get; set; }

        [DataMember]
        public string IncomingUnit { get; set; }

        [DataMember]
        public string IncomingCurrency { get; set; }

        [DataMember]
        public int? Instance { get; set; }

        [DataMember]
        public int? ScId { get; set; }

        [DataMember]
        public int? RId { get; set; }

        [DataMember]
        public string Tag { get; set; }

        [DataMember]
        public double? V { get; set; }

        [DataMember]
        public double? Min { get; set; }

        [DataMember]
        public double? Max { get; set; }

        [DataMember]
        public double? SetPoint { get; set; }

        [DataMember]
        public double? SetPointMin { get; set; }

        [DataMember]
        public double? SetPointMax { get; set; }

        [DataMember]
        public string ControlSignal { get; set; }

        [DataMember]
        public bool? NonEditable { get; set; }

        [DataMember]
        public ControlLimit ControlLimits { get; set; }

        [DataMember]
        public int? SamplePerDay { get; set; }
    }
}
