using Bratero.CorePlatform.Library.Entity.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Derives from the base DagDescendantLite class to build a model used in Unit-Op Graph.  It has not been moved down into either SQL or Cassandra because it is shared by both.
    /// </summary>
    public class DagDescendantLite : DagDescendantEntityLite
    {
        /// <summary>
        /// The property name has three s's. Renaming it would change the serialized member name.
        /// </summary>
        public string AsssetSubTypeName { get; set; }

        public DagDescendantLite()
        { }

        /// <summary>
        /// Passes the constructor straight to the base class.
        /// </summary>
        /// <param name="dagId">Digital asset group (DAG) identifier - may contain zero</param>
        /// <param name="dagDescendantCpId">Context point id of site, asset, sub-asset</param>
        /// <param name="dagDescendantName">Context point name - currently not provided in the display as it would be unnecessary</param>
        /// <param name="dagDescendantTypeId">Context point type of site, asset, sub-asset</param>
        /// <param name="dagDescendantSubTypeId">Context point sub-type of site, asset, sub-asset</param>
        /// <param name="siteCpId">Site context point id of the sampled context point</param>
        /// <param name="siteName">Site name is provided so as to not require a trip to the database to retrieve the name when not necessary to display the name with the in-memory graph</param>
        /// <param name="corpAcctCpId">Corporate account context point id of the sampled context point</param>
        /// <param name="corpAcctName">Corporate account name is provided so as to not require a trip to the database to retrieve the name when not necessary to display the name with the in-memory graph</param>
        /// <param name="activeMapCount">Total number of sub-nodes</param>
        public DagDescendantLite(long dagId, long dagDescendantCpId, string dagDescendantName, int dagDescendantTypeId,
                int dagDescendantSubTypeId, long siteCpId, string siteName, long corpAcctCpId, string corpAcctName, int activeMapCount)
            : base(dagId, dagDescendantCpId, dagDescendantName, dagDescendantTypeId, dagDescendantSubTypeId, siteCpId, siteName, corpAcctCpId, corpAcctName, activeMapCount)
        { }

        /// <summary>
        /// Passes the constructor straight to the base class.
        /// </summary>
        /// <param name="dagId">Digital asset group (DAG) identifier - may contain zero</param>
        /// <param name="dagDescendantCpId">Context point id of site, asset, sub-asset</param>
        /// <param name="dagDescendantName">Context point name - currently not provided in the display as it would be unnecessary</param>
        /// <param name="dagDescendantTypeId">Context point type of site, asset, sub-asset</param>
        /// <param name="dagDescendantSubTypeId">Context point sub-type of site, asset, sub-asset</param>
        /// <param name="siteCpId">Site context point id of the sampled context point</param>
        /// <param name="siteName">Site name is provided so as to not require a trip to the database to retrieve the name when not necessary to display the name with the in-memory graph</param>
        /// <param name="corpAcctCpId">Corporate account context point id of the sampled context point</param>
        /// <param name="corpAcctName">Corporate account name is provided so as to not require a trip to the database to retrieve the name when not necessary to display the name with the in-memory graph</param>
        /// <param name="activeMapCount">Total number of sub-nodes</param>
        public DagDescendantLite(long dagId, long dagDescendantCpId, string dagDescendantName, int dagDescendantTypeId,
            int dagDescendantSubTypeId, string assetSubTypeName, long siteCpId, string siteName, long corpAcctCpId, string corpAcctName, int activeMapCount)
            : base(dagId, dagDescendantCpId, dagDescendantName, dagDescendantTypeId, dagDescendantSubTypeId, siteCpId, siteName, corpAcctCpId, corpAcctName, activeMapCount)
        {
            // In this overload the sub-type name comes before siteCpId, unlike the other
            // constructor, so take care with positional calls.
            AsssetSubTypeName = assetSubTypeName;
        }

    }
}
