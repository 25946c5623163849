/*
 * Named analysis within a lab result that groups its LimsTest entries; it is marked both
 * Serializable and DataContract, so either serializer can handle it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Lims
{
    [Serializable, DataContract]
    public class LimsAnalysis
    {
        #region " Public Properties "

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<LimsTest> Tests { get; set; }
        #endregion
    }
}
