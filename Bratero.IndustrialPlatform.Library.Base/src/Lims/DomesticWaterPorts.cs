namespace Bratero.IndustrialPlatform.Library.Base.Lims
{
    /// <summary>
    /// Domestic Water assets product names mapping.
    /// This is a complete list from SL database Value19-ServicePartAMIORPort table.
    /// </summary>
    public enum DomesticWaterPorts
    {
        /// <summary>
        /// Sink
        /// </summary>
        Sink = 0,

        /// <summary>
        /// Shower
        /// </summary>
        Shower = 1,

        /// <summary>
        /// Tub
        /// </summary>
        Tub = 2
    }
}
