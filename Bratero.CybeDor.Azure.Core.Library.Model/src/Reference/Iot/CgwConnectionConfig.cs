namespace Bratero.CybeDor.Azure.Core.Library.Model.Reference.Iot
{
    /// <summary>
    /// Refers to a connection configuration on CGW gateway
    /// </summary>
    public class CgwConnectionConfig
    {
        /// <summary>
        /// Gets or sets the name of the device.
        /// </summary>
        /// <value>The name of the device.</value>
        public string DeviceId { get; set; }

        /// <summary>
        /// Gets or sets the name of the device app.
        /// </summary>
        /// <value>The name of the device app.</value>
        public string AppName { get; set; }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>The version.</value>
        public string AppVersion { get; set; }

        /// <summary>
        /// Gets or sets the avro debug mode.
        /// </summary>
        /// <value>The avro debug mode.</value>
        public ConfigurationData<bool> AvroDebugMode { get; set; }

        /// <summary>
        /// Deflated json mode
        /// </summary>
        /// <value>The deflated json mode.</value>
        public ConfigurationData<bool> DeflatedJsonMode { get; set; }

        /// <summary>
        /// Gets or sets the message format.
        /// </summary>
        /// <value>The message format.</value>
        public ConfigurationData<bool> MessageFormat { get; set; }

        /// <summary>
        /// Pure json mode
        /// </summary>
        /// <value> boolean. </value>
        public ConfigurationData<bool> PureJsonMode { get; set; }

        /// <summary>
        /// Gets or sets the reporting interval.
        /// </summary>
        /// <value>The reporting interval.</value>
        public ConfigurationData<long> ReportingInterval { get; set; }

        /// <summary>
        /// Gets or sets the telemetry interval.
        /// </summary>
        /// <value>The telemetry interval.</value>
        public ConfigurationData<long> TelemetryInterval { get; set; }
    }
}
