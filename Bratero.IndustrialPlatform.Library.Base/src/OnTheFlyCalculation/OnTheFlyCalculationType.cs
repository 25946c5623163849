namespace Bratero.IndustrialPlatform.Library.Base.OnTheFlyCalculation
{
    /// <summary>
    /// Enum for OnTheFly calculations
    /// </summary>
    public enum OnTheFlyCalculationType
    {
        /// <summary>
        /// to be used when no action is required
        /// </summary>
        None,

        /// <summary>
        /// calculation for WP Index
        /// </summary>
        WPI,

        /// <summary>
        /// calculation for WB Index
        /// </summary>
        WBI,

        /// <summary>
        /// calculation for SCALE Guard Interpreter
        /// </summary>
        NCSV
    }
}
