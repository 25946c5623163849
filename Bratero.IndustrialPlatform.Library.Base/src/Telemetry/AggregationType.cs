namespace Bratero.IndustrialPlatform.Library.Base.Telemetry
{
    /// <summary>
    /// Enum will get used to identify the aggregation type
    /// </summary>
    public enum AggregationType
    {
        /// <summary>
        /// The none
        /// </summary>
        None = -1,

        /// <summary>
        /// The average
        /// </summary>
        Average = 0,

        /// <summary>
        /// The minimum
        /// </summary>
        Minimun = 1,

        /// <summary>
        /// The maximum
        /// </summary>
        Maximum = 2,

        /// <summary>
        /// The count
        /// </summary>
        Count = 3,

        /// <summary>
        /// The latest value
        /// </summary>
        LatestValue = 4,

        /// <summary>
        /// The latest date time
        /// </summary>
        LatestDateTime = 5,

        /// <summary>
        /// The standard deviation
        /// </summary>
        StdDev = 6,

        /// <summary>
        /// The low limit for dashboard tile
        /// </summary>
        LowLimit = 7,

        /// <summary>
        /// The high limit for dashboard tile
        /// </summary>
        HighLimit = 8,

        /// <summary>
        /// The status for dashboard tile
        /// </summary>
        Status = 9,

        /// <summary>
        /// The target for dashboard tile
        /// </summary>
        Target = 10,

        /// <summary>
        /// The sum
        /// </summary>
        Sum = 11,

        /// <summary>
        /// The dynamic limits
        /// </summary>
        HistoricalLimits = 12
    }
}
