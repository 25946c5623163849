/*
 * Report reference whose number, type, file name and language pass through the data contract.
 * SampledDate and Data are marked IgnoreDataMember, so serialization leaves them out and they hold
 * values only in memory.
 */
using System;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Lims
{
    [DataContract]
    public class LimsReport
    {
        #region " Properties "

        [DataMember]
        public string Number { get; set; }
        
        [DataMember]
        public string Type { get; set; }
        
        [DataMember]
        public string FileName { get; set; }
        
        [DataMember]
        public string Language { get; set; }
        
        [IgnoreDataMember]
        public DateTime SampledDate { get; set; }
        
        [IgnoreDataMember]
        public string Data { get; set; }
        #endregion
    }
}
