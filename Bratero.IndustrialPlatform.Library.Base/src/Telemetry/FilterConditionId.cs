namespace Bratero.IndustrialPlatform.Library.Base.Telemetry
{
    /// <summary>
    /// Enum for affinity rule filter condition id
    /// </summary>
    public enum FilterConditionId
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// 80 - 120 Percent
        /// </summary>
        EightyToOneTwentyPercent = 1,

        /// <summary>
        /// Unfilltered
        /// </summary>
        Unfiltered = 2,

        /// <summary>
        /// 90 Percent and Above
        /// </summary>
        NintyPercentAndAbove = 3
    }
}
