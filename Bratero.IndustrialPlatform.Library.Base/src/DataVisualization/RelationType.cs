namespace Bratero.IndustrialPlatform.Library.Base.DataVisualization
{
    /// <summary>
    /// How a related context of a data visualization template relates to the template's context
    /// point: the edge types of the context graph (Graph.ContextPointEdgeType), with the same values.
    /// </summary>
    public enum RelationType
    {
        /// <summary>
        /// Parent and child
        /// </summary>
        ParentChild = 1,

        /// <summary>
        /// Feed
        /// </summary>
        Feed = 2,

        /// <summary>
        /// Stream
        /// </summary>
        Stream = 3,

        /// <summary>
        /// Depends on
        /// </summary>
        DependsOn = 4,

        /// <summary>
        /// Not hierarchical
        /// </summary>
        NonHierarchical = 5
    }
}
