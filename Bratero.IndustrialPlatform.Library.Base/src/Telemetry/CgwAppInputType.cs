namespace Bratero.IndustrialPlatform.Library.Base.Telemetry
{
    /// <summary>
    /// Enum for type of input type getting generated from CGW when a user interacts on device
    /// </summary>
    public enum CgwAppInputType
    {
        /// <summary>
        /// Input type getting generated for board level event
        /// </summary>
        BoardLevel = 0,

        /// <summary>
        /// when input is mapped with input 1
        /// </summary>
        Input1 = 1,

        /// <summary>
        /// when input is mapped with input 2
        /// </summary>
        Input2 = 2,

        /// <summary>
        /// when input is mapped with input 3
        /// </summary>
        Input3 = 3
    }
}
