/*
 * Describes event configuration for a data source. Each EventMap ties a config id to its events
 * and to free-form string properties, and each EventsConfig carries an event's id, name, state,
 * code, description and tags.
 */
namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    public class EventConfigurations
    {
        public string Id { get; set; }

        public string Datasource { get; set; }

        public string DataSourceType { get; set; }

        public List<EventMap> Configurations { get; set; }
    }

    /// <summary>
    /// Configuration map relating config to events
    /// </summary>
    public class EventMap
    {
        public string ConfigId { get; set; }

        public List<EventsConfig> Events { get; set; }

        /// <summary>
        /// Starts empty, so it is null only if something sets it null; the same holds for
        /// EventsConfig.Tags.
        /// </summary>
        public Dictionary<string, string> ConfigProperties { get; set; } = new Dictionary<string, string>();
    }

    /// <summary>
    /// Event config
    /// </summary>
    public class EventsConfig
    {
        public int EventId { get; set; }

        public string Event { get; set; }

        public int StateId { get; set; }

        public int code { get; set; }

        public string Description { get; set; }

        public Dictionary<string, object> Tags { get; set; } = new Dictionary<string, object>();
    }
}
