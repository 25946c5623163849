namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    /// <summary>
    /// Defines unit configuration settings for a datasource
    /// </summary>
    public class UnitConfiguration
    {
        /// <summary>
        /// Gets or sets the unique Id of the document
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the datasource
        /// </summary>
        public string Datasource { get; set; }

        /// <summary>
        /// Gets or sets Unit of measurements mapping
        /// </summary>
        public List<UnitConfigMap> Configurations { get; set; }
    }

    /// <summary>
    /// Configuration map relating config to unit mappings
    /// </summary>
    public class UnitConfigMap
    {
        /// <summary>
        /// Identifies the incoming configuration these unit mappings apply to.
        /// </summary>
        public string ConfigId { get; set; }

        public List<UnitConfig> UnitMappings { get; set; }

        /// <summary>
        /// Initialized empty so callers can use it without a null check.
        /// </summary>
        public Dictionary<string, string> ConfigProperties { get; set; } = new Dictionary<string, string>();
    }

    /// <summary>
    /// Unit to measurement config map list
    /// </summary>
    public class UnitConfig
    {
        public int UnitId { get; set; }

        public string Unit { get; set; }

        /// <summary>
        /// Plain int here, whereas MeasurementsConfig.SignalType is nullable.
        /// </summary>
        public int SignalType { get; set; }

        public string IncomingUnit { get; set; }
    }
}
