namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Enumerator which contains the context point edge types
    /// </summary>
    public enum ContextPointEdgeType
    {
        /// <summary>
        /// ParentChild Mapping
        /// </summary>
        ParentChild = 1,

        /// <summary>
        /// Feed Mapping
        /// </summary>
        Feed = 2,

        /// <summary>
        /// Stream Mapping
        /// </summary>
        Stream = 3,

        /// <summary>
        /// Depends On Mapping
        /// </summary>
        DependsOn = 4,

        /// <summary>
        /// Non hierarchical Mapping
        /// </summary>
        NonHierarchical = 5
    }
}
