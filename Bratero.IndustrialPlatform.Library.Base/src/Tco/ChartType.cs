namespace Bratero.IndustrialPlatform.Library.Base.Tco
{
    /// <summary>
    /// Enum for the type of the chart available.
    /// </summary>
    public enum ChartType : short
    {
        /// <summary>
        /// The Pie series
        /// </summary>
        PieSeries = 0,

        /// <summary>
        /// The Line series
        /// </summary>
        LineSeries = 1,

        /// <summary>
        /// The Stacked Bar Chart
        /// </summary>
        StackedBarChart = 2
    }
}
