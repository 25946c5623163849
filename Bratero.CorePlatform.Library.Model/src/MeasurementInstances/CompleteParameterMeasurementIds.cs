namespace Bratero.CorePlatform.Library.Model.MeasurementInstances
{
    using System.Collections.Generic;

    /// <summary>
    /// CompleteParameterMeasurementIds
    /// </summary>
    public class CompleteParameterMeasurementIds
    {
        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        /// <value>
        /// The Id.
        /// </value>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the Measurement Ids.
        /// </summary>
        /// <value>
        /// The Measurement Ids.
        /// </value>
        public List<long> MeasurementIds { get; set; }
    }
}
