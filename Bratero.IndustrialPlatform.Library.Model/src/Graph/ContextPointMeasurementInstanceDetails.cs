using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Entity.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Basic object containing event measurement instance details for a specified instance context point.
    /// </summary>
    public class ContextPointMeasurementInstanceDetails : ContextPointMeasurementInstanceDetailEntity
    {
        /// <summary>
        /// Parameterless constructor for deserialization or object initializers.
        /// </summary>
        public ContextPointMeasurementInstanceDetails()
            : base()
        { }

        /// <summary>
        /// Used when we don't need to concern ourselves with the id object ordering of the Cassandra dao/param interfaces, eg. when the storage provider is SQL.
        /// </summary>
        /// <param name="id">Event measurement instance record identifier.</param>
        /// <param name="contextPointId">Context point identifier.</param>
        /// <param name="contextPointSubTypeId">Sub-type of the sample event and context point such as Utility Water, on-line, lab, batch...</param>
        /// <param name="siteCpId">Site context point identifier.</param>
        /// <param name="modifiedOn">Date and time this event measurement instance was created or modified.</param>
        /// <param name="modifiedBy">User identifier that created or modified this event measurement instance.</param>
        /// <param name="contextPointMeasurementInstanceValues">A collection of event measurement instance values and default display units.</param>
        public ContextPointMeasurementInstanceDetails(string id, long partitionBy, long contextPointId, int contextPointTypeId, int contextPointSubTypeId, long siteCpId,
                                        DateTime modifiedOn, long modifiedBy, List<ContextPointMeasurementInstanceValuesEntity> contextPointMeasurementInstanceValues)
            : base(id, partitionBy, contextPointId, contextPointTypeId, contextPointSubTypeId, siteCpId, modifiedOn, modifiedBy, contextPointMeasurementInstanceValues)
        { }
    }
}
