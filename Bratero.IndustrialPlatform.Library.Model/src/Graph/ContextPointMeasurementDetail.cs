using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Entity.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Basic object containing event measurement details for a specified context point.
    /// </summary>
    public class ContextPointMeasurementDetail : ContextPointMeasurementDetailEntity
    {
        /// <summary>
        /// Parameterless constructor for deserialization or object initializers.
        /// </summary>
        public ContextPointMeasurementDetail()
            : base()
        { }

        /// <summary>
        /// Used when we don't need to concern ourselves with the id object ordering of the Cassandra dao/param interfaces, eg. when the storage provider is SQL.
        /// </summary>
        /// <param name="id">Event measurement record identifier.</param>
        /// <param name="contextPointId">Context point identifier.</param>
        /// <param name="contextPointSubTypeId">Sub-type of the sample event and context point such as Utility Water, on-line, lab, batch...</param>
        /// <param name="siteCpId">Site context point identifier.</param>
        /// <param name="modifiedOn">Date and time this event measurement was created or modified.</param>
        /// <param name="modifiedBy">User identifier that created or modified this event measurement.</param>
        /// <param name="contextPointMeasurementValues">A collection of event measurement values and default display units.</param>
        public ContextPointMeasurementDetail(string id, long contextPointId, int contextPointSubTypeId, long siteCpId,
                                        DateTime modifiedOn, long modifiedBy, List<ContextPointMeasurementValuesEntity> contextPointMeasurementValues)
            : base(id, contextPointId, contextPointSubTypeId, siteCpId, modifiedOn, modifiedBy, contextPointMeasurementValues)
        { }
    }
}
