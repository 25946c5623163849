namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Enumeration which contains the category types such as Functional and Industrial
    /// </summary>
    public enum CategoryType
    {
        /// <summary>
        /// Functional category type
        /// </summary>
        Functional = 0,

        /// <summary>
        /// Industrial category type
        /// </summary>
        Industrial = 1
    }
}
