namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Trend
{
    using System.Collections.Generic;

    /// <summary>
    /// WaterQualityCentral.
    /// </summary>
    public class WqcTrendAssetYearly
    {
        /// <summary>
        /// Gets or sets the Year.
        /// </summary>
        public int Year { get; set; }

        /// <summary>
        /// Gets or sets the MonthlyPerformance.
        /// </summary>
        public List<WqIntervalPerformance> MonthlyPerformance { get; set; }

        /// <summary>
        /// Gets or sets the QuarterlyPerformance.
        /// </summary>
        public List<WqIntervalPerformance> QuarterlyPerformance { get; set; }
    }

    /// <summary>
    /// WaterQualityCentral.
    /// </summary>
    public class WqIntervalPerformance
    {
        /// <summary>
        /// Gets or sets the IntervalNumber.
        /// </summary>
        public int IntervalNumber { get; set; }

        /// <summary>
        /// Gets or sets the Performance Percent.
        /// </summary>
        public double? PerformancePercent { get; set; }
    }
}
