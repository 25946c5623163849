namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Device category value enumeration.
    /// </summary>
    public enum DeviceCategory
    {
        /// <summary>
        /// Spartan Category.
        /// </summary>
        Spartan = 0,

        /// <summary>
        /// AIO Category.
        /// </summary>
        AIO = 1
    }
}
