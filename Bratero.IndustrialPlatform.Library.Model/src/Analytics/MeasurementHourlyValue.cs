#region Reference
using System.Collections.Generic;
#endregion
namespace Bratero.IndustrialPlatform.Library.Model.Analytics
{
    /// <summary>
    ///     Measurement Hourly Values
    /// </summary>
    public class MeasurementHourlyValue
    {
        /// <summary>
        ///     Gets or sets the identifier.
        /// </summary>
        /// <value>
        ///     The identifier.
        /// </value>
        public int MeasurementId { get; set; }

        /// <summary>
        ///     Gets or sets the instance.
        /// </summary>
        /// <value>
        ///     The instance.
        /// </value>
        public int Instance { get; set; }

        /// <summary>
        ///     Gets or sets the date.
        /// </summary>
        /// <value>
        ///     The date.
        /// </value>
        public string MeasurementDate { get; set; }

        /// <summary>
        /// Gets or sets the latest value.
        /// </summary>
        /// <value>
        /// The latest value.
        /// </value>
        public double LatestValue { get; set; }

        /// <summary>
        /// Gets or sets the first value.
        /// </summary>
        /// <value>
        /// The first value.
        /// </value>
        public double FirstValue { get; set; }

        /// <summary>
        ///     Gets or sets the type.
        /// </summary>
        /// <value>
        ///     The type.
        /// </value>
        public string MeasurementType { get; set; }

        /// <summary>
        ///     Gets or sets the hourly values.
        /// </summary>
        /// <value>
        ///     The hourly values.
        /// </value>
        public List<TimeSeriesTableHourlyValue> Hourlyvalues { get; set; } = new();

        /// <summary>
        /// These are nullable, unlike the int StuiId and StuiTypeId in AggregationMeasurement, so a
        /// missing value stays null instead of becoming zero.
        /// </summary>
        public int? StuiId { get; set; }    
        public int? StuiTypeId { get; set; }

        /// <summary>
        /// This is non-nullable, so it reads as zero when it is not set.
        /// </summary>
        public int AssetSubTypeId { get; set; }
    }
}
