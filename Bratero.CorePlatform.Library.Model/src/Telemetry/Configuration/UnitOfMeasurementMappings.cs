namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    /// <summary>
    /// Defines unit of measurement mapping settings.
    /// </summary>
    public class UnitOfMeasurementMappings
    {
        /// <summary>
        /// Gets or sets the Source UnitOfMeasurement value
        /// </summary>
        public string sourceValue { get; set; }

        /// <summary>
        /// Gets or sets the target UnitOfMeasurement
        /// </summary>
        public string targetSubUnit { get; set; }

        /// <summary>
        /// Gets or sets the target UnitOfMeasurement value
        /// </summary>
        public string targetValue { get; set; }
    }
}
