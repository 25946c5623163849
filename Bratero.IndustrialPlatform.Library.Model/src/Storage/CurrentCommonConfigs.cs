/*
 * Data-contract document with an id, a partition value, a modification time, a document type, a
 * LegacyConfig and a cooked config measures Message. Only members marked DataMember take part in
 * data contract serialization.
 */
using System;
using System.Runtime.Serialization;
using Bratero.CorePlatform.Library.Model.Storage;

namespace Bratero.IndustrialPlatform.Library.Model.Storage
{
    [DataContract]
    public class CurrentCommonConfigs
    {
        private bool disposedValue;

        [DataMember]
        public string id { get; set; }

        [DataMember]
        public string PartitionBy { get; set; }

        [DataMember]
        public DateTime ModifiedOn { get; set; }

        [DataMember]
        public string DocumentType { get; set; }

        [DataMember]
        public LegacyConfig LegacyConfig { get; set; }

        [DataMember]
        public CorePlatform.Library.Model.Telemetry.Cooked.CurrentCommonCookedConfigMeasures Message { get; set; }

        /// <summary>
        /// Creates Message up front so a newly constructed instance never has it null;
        /// DataContractSerializer skips constructors when deserializing, so there a Message missing
        /// from the data stays null.
        /// </summary>
        public CurrentCommonConfigs()
        {
            Message = new CorePlatform.Library.Model.Telemetry.Cooked.CurrentCommonCookedConfigMeasures();
        }
    }
}
