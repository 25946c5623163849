namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Enumerator which contains the context point types
    /// </summary>
    public enum GraphItemType
    {
        /// <summary>
        /// ContextPointType
        /// </summary>
        ContextPointType = 0,

        /// <summary>
        /// ContextPointId
        /// </summary>
        ContextPointId = 1,

        /// <summary>
        /// ContextPointName
        /// </summary>
        ContextPointName = 2
    }
}
