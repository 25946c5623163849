using Bratero.CorePlatform.Library.Model.Graph;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    /// <summary>
    /// Defines measurement configuration settings for a datasource
    /// </summary>
    public class MeasurementConfigurations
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
        /// Gets or sets the list of configurations
        /// </summary>
        public List<ConfigMap> Configurations { get; set; }

        /// <summary>
        /// Gets or sets for getting respective timeZone information based on provided TimeZoneCode or TimeZoneOffset
        /// </summary>
        public DataSourceTimeZoneInfo? DataSourceTimeZoneInfo { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether equipment conversion is required
        /// </summary>
        public bool? IsEquipmentConversionRequired { get; set; }
    }

    /// <summary>
    /// Configuration map relating config to measurement Id
    /// </summary>
    public partial class ConfigMap
    {
        /// <summary>
        /// Gets or sets the incoming configuration id to map the desired measurements
        /// </summary>
        public string ConfigId { get; set; }

        /// <summary>
        /// Gets or sets measurement data set of configuration
        /// </summary>
        public List<MeasurementsConfig> Measurements { get; set; }
    }

    /// <summary>
    /// Measurement config list
    /// </summary> 
    public class MeasurementsConfig
    {
        /// <summary>
        /// Measurement Identifier
        /// </summary>
        public int? MeasureId { get; set; }

        /// <summary>
        /// Incoming Instance Id. used to map if there are more than one measurements with same measurement type
        /// i.e. Pump1 --> MeasureId = 20 (pump run status) , InstanceId = 1
        ///      Pump2 --> MeasureId = 20 (pump run status) , InstanceId = 2 
        /// </summary>
        public int? InstanceId { get; set; }

        /// <summary>
        ///  Incoming Unit/UOM
        /// </summary>
        public string IncomingUnit { get; set; }

        /// <summary>
        /// Incoming Currency
        /// </summary>
        public string? IncomingCurrency { get; set; }

        /// <summary>
        ///  Description User to identify the type of measurements being processed. Ex :  Water-Flow-Rate 
        /// </summary>
        public string? Description { get; set; }

        /// <summary>
        ///  flag used to instruct  to identify the device as online/ offline
        /// </summary>
        public bool? IsOfflineIdentifier { get; set; }

        /// <summary>
        /// Threshold limits for the measurement
        /// </summary>
        public double? OnlineThresholdMin { get; set; }

        /// <summary>
        /// Pairs with OnlineThresholdMin; either bound may be null, meaning that side is open.
        /// </summary>
        public double? OnlineThresholdMax { get; set; }

        /// <summary>
        /// Plain bool, defaulting to false when absent from the document.
        /// </summary>
        public bool IsConfig { get; set; }

        public int? StuiTypeId { get; set; }

        public string? StuiType { get; set; }

        public int? StuiId { get; set; }

        public string? Stui { get; set; }

        public string? ConfigItem { get; set; }

        public string? ConfigType { get; set; }

        public string? ConfigOutput { get; set; }

        public string? AggType { get; set; }

        public bool IsRequired { get; set; }

        /// <summary>
        /// Nullable ids here let a measurement be configured with only some of its lookups
        /// resolved.
        /// </summary>
        public int? RId { get; set; }

        public int? SignalType { get; set; }

        public string? DisplayName { get; set; }

        /// <summary>
        /// The flag defaults below apply when the JSON omits the field: AutoCreate and IsScaled
        /// become true, the others false.
        /// </summary>
        public bool IsCalculatedMeasurement { get; set; } = false;

        public bool IsRecommended { get; set; } = false;

        /// <summary>
        /// Defaults to true, so a measurement is auto-created unless the document explicitly sets
        /// false.
        /// </summary>
        public bool AutoCreate { get; set; } = true;

        public bool IsScaled { get; set; } = true;

        /// <summary>
        /// Null and empty are distinct states; the shown code gives neither a meaning.
        /// </summary>
        public List<int>? ApplicableContextPointTypes { get; set; }

        public int? SourceId { get; set; }

        public string? SourceName { get; set; }

        public int? EroiValueTypeID { get; set; }

        public string? EroiValueType { get; set; }

        public long? EroiValueId { get; set; }

        /// <summary>
        /// Initialized empty so tags can be added without a null check.
        /// </summary>
        public Dictionary<string, object> Tags { get; set; } = new Dictionary<string, object>();
    }
}
