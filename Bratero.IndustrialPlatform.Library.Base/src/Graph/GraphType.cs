namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Graph Type Enumeration
    /// </summary>
    public enum GraphType
    {
        /// <summary>
        /// Full graph
        /// </summary>
        Full = 0,

        /// <summary>
        /// Simplified Graph
        /// </summary>
        Simplified = 1
    }
}
