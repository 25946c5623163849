namespace Bratero.IndustrialPlatform.Library.Base.Tco
{
    /// <summary>
    /// Enum for the type of tip available.
    /// </summary>
    public enum NozzleType
    {
        /// <summary>
        /// The blue nozzle
        /// </summary>
        BlueNozzle = 1,

        /// <summary>
        /// The white nozzle
        /// </summary>
        WhiteNozzle,

        /// <summary>
        /// The yellow nozzle
        /// </summary>
        YellowNozzle,

        /// <summary>
        /// The green nozzle
        /// </summary>
        GreenNozzle,

        /// <summary>
        /// The red nozzle
        /// </summary>
        RedNozzle,

        /// <summary>
        /// The seamer bubbler
        /// </summary>
        SeamerBubbler
    }
}
