namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Asset Graph Features enumeration.
    /// </summary>
    public enum AssetGraphFeature
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,

        /// <summary>
        /// AssetConfiguration only.
        /// </summary>
        AssetConfiguration,

        /// <summary>
        /// Ports only.
        /// </summary>
        Ports,

        /// <summary>
        /// AssetConfiguration and Ports.
        /// </summary>
        All
    }
}
