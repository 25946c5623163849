/*
 * Top of the lab result tree: sample-level dates and labels plus one LimsLab, which leads through
 * LimsAnalysis and LimsTest to LimsMeasure. Every property is a data member, and because the dates
 * are not nullable, an unset date serializes as DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Lims
{
    [Serializable, DataContract]
    public class LimsSample
    {
        #region " Public Properties "
        
        [DataMember]
        public DateTime SampleDate { get; set; }
        
        [DataMember]
        public DateTime ReceivedDate { get; set; }
        
        [DataMember]
        public string ReadyLabel { get; set; }
        
        [DataMember]
        public string ReportedOrigin { get; set; }
        
        [DataMember]
        public string CostCenter { get; set; }
        
        [DataMember]
        public string TextId { get; set; }
        
        [DataMember]
        public string Comment { get; set; }
        
        [DataMember]
        public LimsLab Lab { get; set; }
        #endregion
    }
}
