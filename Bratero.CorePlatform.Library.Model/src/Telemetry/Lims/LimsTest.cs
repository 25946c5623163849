/*
 * Single test within an analysis: its number, its review date, free-form string metadata in
 * TestMeta and the LimsMeasure entries it maps to. Nothing here creates the list or the
 * dictionary, so both stay null until set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Lims
{
    [Serializable, DataContract]
    public class LimsTest
    {
        #region " Public Properties "

        [DataMember]
        public string Number { get; set; }
        
        [DataMember]
        public DateTime ReviewDate { get; set; }
        
        [DataMember]
        public Dictionary<string,string> TestMeta { get; set; }
        
        [DataMember]
        public List<LimsMeasure> Measures { get; set; }
        #endregion
    }
}
