namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Enumerator which holds the ContextPointMap Process Type.
    /// </summary>
    public enum SiteContextPointMapType
    {
        /// <summary>
        /// Process All Nodes that are mapped to the provided Target.
        /// </summary>
        ProcessAll = 0,

        /// <summary>
        /// Process All Nodes that are Site node in the Graph.
        /// </summary>
        ProcessSiteId = 1,

        /// <summary>
        /// Process All Nodes with given DAGID that are linked to the Site node.
        /// </summary>
        ProcessDagId = 2
    }
}
