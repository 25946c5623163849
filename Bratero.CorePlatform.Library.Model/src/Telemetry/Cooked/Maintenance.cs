/*
 * Serializable pair of optional timestamps, StartOn and EndBefore, both members of its data
 * contract.
 */
using System;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    [DataContract]
    public class Maintenance
    {
        [DataMember]
        public DateTime? StartOn { get; set; }

        [DataMember]
        public DateTime? EndBefore { get; set; }
    }
}
