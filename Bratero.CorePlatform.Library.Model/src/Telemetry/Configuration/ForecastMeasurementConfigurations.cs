/*
 * Defines forecast measurement settings per data source. A document holds Configuration entries,
 * each of which maps a config id to Mapping records. A Mapping describes one measurement's unit,
 * Stui, interval and tags, and it may point to one RelatedMeasurement whose tag fields are typed
 * by the Tags class rather than held in a dictionary.
 */
namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    /// <summary>
    /// Defines forecast measurement configuration settings
    /// </summary>
    public class ForecastMeasurementConfigurations
    {
        /// <summary>
        /// Gets or sets the unique Id of the document
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the datasource
        /// </summary>
        public string DataSource { get; set; }

        /// <summary>
        /// Gets or sets the datasource type
        /// </summary>
        public string DataSourceType { get; set; }

        /// <summary>
        /// Gets or sets the list of configurations
        /// </summary>
        public List<Configuration> Configurations { get; set; }
    }

    /// <summary>
    /// Configuration map relating config to measurement Id
    /// </summary>
    public class Configuration
    {
        public string ConfigId { get; set; }

        public List<Mapping> Mappings { get; set; }
    }

    public class Mapping
    {
        public int MeasureId { get; set; }

        public string Description { get; set; }

        public bool IsText { get; set; }

        public string IncomingUnit { get; set; }

        public int? StuiTypeId { get; set; }

        public string StuiType { get; set; }

        public int? StuiId { get; set; }

        public string Stui { get; set; }

        public string AccuracyAttribute { get; set; }

        public string Confidence { get; set; }

        public Bratero.CorePlatform.Library.Model.Interval.Interval Interval { get; set; }

        /// <summary>
        /// Starts as an empty dictionary, so readers need no null check unless something sets it to
        /// null.
        /// </summary>
        public Dictionary<string, object> Tags { get; set; } = new Dictionary<string, object>();

        public RelatedMeasurement RelatedMeasurement { get; set; }
    }

    public class RelatedMeasurement
    {
        public int MeasureId { get; set; }

        public string Description { get; set; }

        public bool IsText { get; set; }

        public bool IsConfig { get; set; }

        /// <summary>
        /// Typed as object, so any value can be stored here, and callers must check its runtime
        /// type before use; ConfigType works the same way.
        /// </summary>
        public object ConfigItem { get; set; }

        public object ConfigType { get; set; }

        public bool ConfigOutput { get; set; }

        public string IncomingUnit { get; set; }

        public int? StuiTypeId { get; set; }

        /// <summary>
        /// The ? on these strings is only a nullable annotation and changes nothing at runtime.
        /// </summary>
        public string? StuiType { get; set; }

        public int? StuiId { get; set; }

        public string Stui { get; set; }

        public bool AutoCreate { get; set; }

        /// <summary>
        /// Held as text, not as a bool.
        /// </summary>
        public string? IsDynamic { get; set; }

        public int DynamicStartingPos { get; set; }

        /// <summary>
        /// Unlike Mapping.Tags, this is a fixed Tags object, and it stays null until set.
        /// </summary>
        public Tags Tags { get; set; }
    }

    /// <summary>
    /// Measurement tags
    /// </summary>
    public class Tags
    {
        public string MeasureTag { get; set; }

        public string ValueType { get; set; }

        public string MeasurementType { get; set; }

        public string DefaultUOMClass { get; set; }

        public string DefaultUOM { get; set; }

        public string DefaultUOMAbbreviation { get; set; }

        public string OutgoingUOMClass { get; set; }

        public string? OutgoingUOM { get; set; }

        public string? OutgoingUOMAbbreviation { get; set; }

        public string? DigitalState { get; set; }

        public string? RkTag { get; set; }

        public string BaseMeasurement { get; set; }
    }
}
