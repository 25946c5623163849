/*
 * Data contract for one cooked output point. It carries the measure identity and tag, the product
 * assigned to the output, and a pump time-out.
 */
using Bratero.CorePlatform.Library.Model.Universal;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    [DataContract]
    public class Output
    {
        [DataMember]
        public int? MeasureId { get; set; }

        [DataMember]
        public string IncomingUnit { get; set; }

        [DataMember]
        public int? Instance { get; set; }

        [DataMember]
        public int? ScId { get; set; }

        [DataMember]
        public int? RId { get; set; }

        [DataMember]
        public string Tag { get; set; }

        /// <summary>
        /// ProductId and ProductNonEditable are not nullable, so if they are never set they read as
        /// 0 and false.
        /// </summary>
        [DataMember]
        public int ProductId { get; set; }

        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public bool ProductNonEditable { get; set; }

        [DataMember]
        public PumpTimeOut PumpTimeOut { get; set; }

        /// <summary>
        /// Creates PumpTimeOut so that an Output built in code always has one.
        /// DataContractSerializer skips constructors, so a deserialized Output has it only if the
        /// payload does.
        /// </summary>
        public Output()
        {
            PumpTimeOut = new PumpTimeOut();
        }
    }
}
