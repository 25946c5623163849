namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Trend
{
    using System;

    /// <summary>
    /// WaterQualityCentral.
    /// </summary>
    public class WqcTrendDailyMeasurement
    {
        /// <summary>
        /// Gets or sets the Quality Measurement Trend Date.
        /// </summary>
        public DateTime MeasurementDate { get; set; }

        /// <summary>
        /// Gets or sets the Quality Measurement Trend Performance Pct.
        /// </summary>
        public double? MeasurementPerformancePct { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendDailyMeasurement"/>.
        /// </summary>
        public WqcTrendDailyMeasurement()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendDailyMeasurement"/>.
        /// </summary>
        /// <param name="measurementDate">Measurement date.</param>
        /// <param name="measurementPerformancePct">Measurement performance percent.</param>
        public WqcTrendDailyMeasurement(DateTime measurementDate, double? measurementPerformancePct)
        {
            // One point of a daily trend. A null percent marks a date with no computed performance
            // while still keeping the date on the axis.
            MeasurementDate = measurementDate;
            MeasurementPerformancePct = measurementPerformancePct;
        }
    }
}
