/*
 * Lab level of the result tree: an owning lab name and the LimsAnalysis list beneath it, linking
 * LimsSample down to LimsAnalysis and LimsTest.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Lims
{
    [Serializable, DataContract]
    public class LimsLab
    {
        #region " Public Properties "
        
        [DataMember]
        public string OwnerLab { get; set; }
        
        [DataMember]
        public List<LimsAnalysis> Analysis { get; set; }
        #endregion
    }
}
