/*
 * Data contract for a stored configuration document: identity, partition, modification time,
 * document type, a legacy configuration block, and a measures message created as an empty
 * instance.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using System;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Storage
{
    [DataContract]
    public class CommonConfigs
    {
        private bool disposedValue;

        [DataMember]
        public String id { get; set; }

        [DataMember]
        public String PartitionBy { get; set; }

        [DataMember]
        public DateTime ModifiedOn { get; set; }

        [DataMember]
        public String DocumentType { get; set; }

        [DataMember]
        public LegacyConfig LegacyConfig { get; set; }

        [DataMember]
        public CommonCookedConfigMeasures Message { get; set; } = new CommonCookedConfigMeasures();
    }
}
