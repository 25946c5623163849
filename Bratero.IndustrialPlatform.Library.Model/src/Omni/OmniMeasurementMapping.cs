using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// Omni Measurement Mapping
    /// </summary>
    public class OmniMeasurementMapping
    {
        /// <summary>
        /// Gets or sets the definition identifier.
        /// </summary>
        /// <value>
        /// The definition identifier.
        /// </value>
        public string? DefinitionId { get; set; }

        /// <summary>
        /// Gets or sets the name of the measurement.
        /// </summary>
        /// <value>
        /// The name of the measurement.
        /// </value>
        public string? MeasurementName { get; set; }

        /// <summary>
        /// Gets or sets the calculation identifier.
        /// </summary>
        /// <value>
        /// The calculation identifier.
        /// </value>
        public int CalculationId { get; set; }

        /// <summary>
        /// Gets or sets the calculation instance identifier.
        /// </summary>
        /// <value>
        /// The calculation instance identifier.
        /// </value>
        public int CalculationInstanceId { get; set; }

        /// <summary>
        /// Gets or sets the type of the calculation stui.
        /// </summary>
        /// <value>
        /// The type of the calculation stui.
        /// </value>
        public int? CalculationStuiTypeId { get; set; }

        /// <summary>
        /// Gets or sets the calculation stui identifier.
        /// </summary>
        /// <value>
        /// The calculation stui identifier.
        /// </value>
        public int? CalculationStuiId { get; set; }

        /// <summary>
        /// Gets or sets the performance identifier.
        /// </summary>
        /// <value>
        /// The performance identifier.
        /// </value>
        public int PerformanceId { get; set; }

        /// <summary>
        /// Gets or sets the performance instance identifier.
        /// </summary>
        /// <value>
        /// The performance instance identifier.
        /// </value>
        public int PerformanceInstanceId { get; set; }

        /// <summary>
        /// Gets or sets the type of the asset sub.
        /// </summary>
        /// <value>
        /// The type of the asset sub.
        /// </value>
        public int AssetSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the performance type of the stui.
        /// </summary>
        /// <value>
        /// The performance type of the stui.
        /// </value>
        public int? PerformanceStuiTypeId { get; set; }

        /// <summary>
        /// Gets or sets the performance stui identifier.
        /// </summary>
        /// <value>
        /// The performance stui identifier.
        /// </value>
        public int? PerformanceStuiId { get; set; }

        /// <summary>
        /// Gets or sets the type of the stui.
        /// </summary>
        /// <value>
        /// The type of the stui.
        /// </value>
        public int? StuiTypeId { get; set; }

        /// <summary>
        /// Gets or sets the stui identifier.
        /// </summary>
        /// <value>
        /// The stui identifier.
        /// </value>
        public List<int> StuiId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is aggregation required.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is aggregation required; otherwise, <c>false</c>.
        /// </value>
        public bool IsAggregationRequired { get; set; }

        /// <summary>
        /// Gets or sets the name of the performance measurement.
        /// </summary>
        /// <value>
        /// The name of the performance measurement.
        /// </value>
        public string? PerformanceMeasurementName { get; set; }

        /// <summary>
        /// Gets or sets the context point type identifier.
        /// </summary>
        /// <value>
        /// The context point type identifier.
        /// </value>
        public int ContextPointTypeId { get; set; }

        /// <summary>
        /// Gets or sets the context point sub type identifier.
        /// </summary>
        /// <value>
        /// The context point sub type identifier.
        /// </value>
        public int ContextPointSubTypeId { get; set; }
    }
}
