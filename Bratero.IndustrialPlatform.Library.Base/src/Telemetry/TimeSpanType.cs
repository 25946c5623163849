namespace Bratero.IndustrialPlatform.Library.Base.Telemetry
{
    /// <summary>
    /// Enum for Time span type
    /// </summary>
    public enum TimeSpanType
    {
        /// <summary>
        /// Default - None
        /// </summary>
        None = 0,

        /// <summary>
        /// For last 1 day
        /// </summary>
        OneDays = 1,

        /// <summary>
        /// For last 3 days
        /// </summary>
        ThreeDays = 2,

        /// <summary>
        /// For last 7 days
        /// </summary>
        SevenDays = 3,

        /// <summary>
        /// For last 30 days
        /// </summary>
        ThirtyDays = 4,

        /// <summary>
        /// For last 60 days
        /// </summary>
        SixtyDays = 5,

        /// <summary>
        /// For last 90 days
        /// </summary>
        NinetyDays = 6,

        /// <summary>
        /// For last 120 days
        /// </summary>
        OneTwoZeroDays = 7,

        /// <summary>
        /// For last 180 days
        /// </summary>
        OneEightZeroDays = 8,

        /// <summary>
        /// For Last365 Days
        /// </summary>
        LastThreeSixtyFiveDays = 9,

        /// <summary>
        /// For year to date
        /// </summary>
        YearToDate = 10,

        /// <summary>
        /// For Custom days
        /// </summary>
        Custom = 11
    }
}
