/*
 * Data contract for a controller's legacy configuration: an update marker, the controller
 * technology, and identity and endpoint values, all stored as strings. It also holds lists of
 * fragmented groups and config values, and since neither list is created here, both stay null
 * until assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Storage
{
    [DataContract]
    public class LegacyConfig
    {
        private bool disposedValue;

        [DataMember]
        public String Updated { get; set; }
        [DataMember]
        public String ControllerTechnology { get; set; }
        [DataMember]
        public String serialNumber { get; set; }
        [DataMember]
        public String systemName { get; set; }
        [DataMember]
        public String model { get; set; }
        [DataMember]
        public String ipAddress { get; set; }
        [DataMember]
        public String port { get; set; }
        [DataMember]
        public List<Fragments> fragmentedGroups { get; set; }
        [DataMember]
        public List<Configs> configValues { get; set; }
    }
}
