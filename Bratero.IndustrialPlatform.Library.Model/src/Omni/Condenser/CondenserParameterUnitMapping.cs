namespace Bratero.IndustrialPlatform.Library.Model.Omni.Condenser
{
    using System.Collections.Generic;

    /// <summary>
    /// CondenserParameterUnitMapping
    /// </summary>
    public class CondenserParameterUnitMapping
    {
        /// <summary>
        /// Gets or sets the name of the parameter.
        /// </summary>
        /// <value>
        /// The name of the parameter.
        /// </value>
        public string ParameterName { get; set; }

        /// <summary>
        /// Gets or sets the type of the aggregation.
        /// </summary>
        /// <value>
        /// The type of the aggregation.
        /// </value>
        public string AggregationType { get; set; }

        /// <summary>
        /// Gets or sets the incoming tags.
        /// </summary>
        /// <value>
        /// The incoming tags.
        /// </value>
        public List<string>? IncomingTags { get; set; }

        /// <summary>
        /// Gets or sets the incoming unit.
        /// </summary>
        /// <value>
        /// The incoming unit.
        /// </value>
        public string IncomingUnit { get; set; }

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        public int? Order { get; set; }

        /// <summary>
        /// Gets or sets the measurement identifier.
        /// </summary>
        /// <value>
        /// The measurement identifier.
        /// </value>
        public int? MeasurementId { get; set; }
    }
}
