namespace Bratero.CybeDor.Azure.Core.Library.Model.Graph
{
    using System;
    using Entity.Graph;

    /// <summary>
    /// Context point record as held for the graph store. It adds nothing to the entity beyond its
    /// constructors.
    /// </summary>
    public class GraphContextPoint : GraphContextPointEntity
    {
        /// <summary>Initializes a new instance of the <see cref="GraphContextPoint"/> class.</summary>
        public GraphContextPoint()
        {
            // Intentionally empty.
        }

        /// <summary>Initializes a new instance of the <see cref="GraphContextPoint"/> class.</summary>
        /// <param name="contextPointId">Unique Context Point Id.</param>
        /// <param name="contextPointName">Name of Context Point.</param>
        /// <param name="contextPointTypeId">Context Point asset type ID.</param>
        /// <param name="contextPointSubTypeId">Context Point port type ID.</param>
        /// <param name="createdOn">UTC timestamp of context point creation.</param>
        /// <param name="retiredOn">UTC timestamp of context point removal.</param>
        /// <param name="modifiedOn">UTC timestamp of most recent context point modification.</param>
        /// <param name="modifiedBy">portal application users identifier.</param>
        /// <param name="contextPointSourceTypeId">Data Source Type Ivenresys/partial/derived is derived from Common Lookups.</param>
        /// <param name="contextPointStatusTypeId">Determines Draft/active status of Context Point.</param>
        /// <param name="sourceIdentifier">provides unique input to register Context Point from Ivenresys.</param>
        /// <param name="dagIntgExecId">Extraction Intrepretation path Id.</param>
        /// <param name="sourceSystemCode">Code representing Datasource from which this is generated.</param>
        public GraphContextPoint(long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId, DateTime createdOn, DateTime retiredOn, DateTime modifiedOn, long modifiedBy, int contextPointSourceTypeId, int contextPointStatusTypeId, string sourceIdentifier, int dagIntgExecId, string sourceSystemCode)
            : base(contextPointId, contextPointName, contextPointTypeId, contextPointSubTypeId, createdOn, retiredOn, modifiedOn, modifiedBy, contextPointSourceTypeId, contextPointStatusTypeId, sourceIdentifier, dagIntgExecId, sourceSystemCode)
        {
            // Intentionally empty.
        }
    }
}
