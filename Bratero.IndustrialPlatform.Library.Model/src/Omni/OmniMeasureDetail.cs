namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// OmniMeasureDetail
    /// </summary>
    public class OmniMeasureDetail
    {
        /// <summary>
        /// Gets or sets the measurement identifier.
        /// </summary>
        /// <value>
        /// The measurement identifier.
        /// </value>
        public long MeasurementId { get; set; }

        /// <summary>
        /// Gets or sets the name of the measurement.
        /// </summary>
        /// <value>
        /// The name of the measurement.
        /// </value>
        public string? MeasurementName { get; set; }

        /// <summary>
        /// Gets or sets the instance identifier.
        /// </summary>
        /// <value>
        /// The instance identifier.
        /// </value>
        public int InstanceId { get; set; }

        /// <summary>
        /// Gets or sets the type of the port sub.
        /// </summary>
        /// <value>
        /// The type of the port sub.
        /// </value>
        public long? PortSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the stui identifier.
        /// </summary>
        /// <value>
        /// The stui identifier.
        /// </value>
        public long? StuiId { get; set; }

        /// <summary>
        /// Gets or sets the name of the stui.
        /// </summary>
        /// <value>
        /// The name of the stui.
        /// </value>
        public string? StuiName { get; set; }

        /// <summary>
        /// Gets or sets the stuid type identifier.
        /// </summary>
        /// <value>
        /// The stuid type identifier.
        /// </value>
        public long? StuidTypeId { get; set; }

        /// <summary>
        /// Gets or sets the name of the stui type.
        /// </summary>
        /// <value>
        /// The name of the stui type.
        /// </value>
        public string? StuiTypeName { get; set; }
        /// <summary>
        /// Gets or sets the name of the display.
        /// </summary>
        /// <value>
        /// The name of the display.
        /// </value>
        public string? DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the measurement performance PCT.
        /// </summary>
        /// <value>
        /// The measurement performance PCT.
        /// </value>
        public double? MeasurementPerformancePct { get; set; }

        /// <summary>
        /// Gets or sets the measurement performance color.
        /// </summary>
        /// <value>
        /// The measurement performance color.
        /// </value>
        public int? MeasurementPerformanceColor { get; set; }

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        public int Order { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is default.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is default; otherwise, <c>false</c>.
        /// </value>
        public bool IsDefault { get; set; }
    }
}
