/*
 * Leaf of the lab result tree that ties a test to a measure id, an instance number and a tag. Both
 * Stui ids are nullable, while MeasureId and Instance default to 0 when unset.
 */
using System;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Lims
{
    [Serializable, DataContract]
    public class LimsMeasure
    {
        [DataMember]
        public int? StuiTypeId { get; set; }
        
        [DataMember]
        public int? StuiId { get; set; }
        
        [DataMember]
        public int MeasureId { get; set; }
        
        [DataMember]
        public int Instance { get; set; }
        
        [DataMember]
        public string Tag { get; set; }
    }
}
