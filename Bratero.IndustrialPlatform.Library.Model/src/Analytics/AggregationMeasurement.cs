#region References
using System;

#endregion
namespace Bratero.IndustrialPlatform.Library.Model.Analytics
{
    /// <summary>
    /// AggregationMeasurement
    /// </summary>
    public class AggregationMeasurement
    {
        /// <summary>
        /// Gets or sets the measurement identifier.
        /// </summary>
        /// <value>
        /// The measurement identifier.
        /// </value>
        public int MeasurementId { get; set; }

        /// <summary>
        /// Gets or sets the instance identifier.
        /// </summary>
        /// <value>
        /// The instance identifier.
        /// </value>
        public int InstanceId { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public double? Value { get; set; }

        /// <summary>
        /// Gets or sets the type of the agg.
        /// </summary>
        /// <value>
        /// The type of the agg.
        /// </value>
        public string AggType { get; set; }

        /// <summary>
        /// Gets or sets the agg interval.
        /// </summary>
        /// <value>
        /// The agg interval.
        /// </value>
        public string AggInterval { get; set; }

        /// <summary>
        /// Gets or sets the measurement date.
        /// </summary>
        /// <value>
        /// The measurement date.
        /// </value>
        public DateTime MeasurementDate { get; set; }

        /// <summary>   
        /// Gets or sets the type of the stui.
        /// </summary>
        /// <value>
        /// The type of the stui.
        /// </value>
        public int StuiTypeId { get; set; }

        /// <summary>
        /// Gets or sets the stui identifier.
        /// </summary>
        /// <value>
        /// The stui identifier.
        /// </value>
        public int StuiId { get; set; }
    }
}
