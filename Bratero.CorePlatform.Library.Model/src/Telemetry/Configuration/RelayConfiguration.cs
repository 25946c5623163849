/*
 * Relay configuration per data source. Each RelayMap ties a config id to its relays, and each
 * relay's Tags dictionary starts empty, so it is null only if set null.
 */
namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    public class RelayConfigurations
    {
        public string Id { get; set; }

        public string Datasource { get; set; }

        public string DataSourceType { get; set; }

        public List<RelayMap> Configurations { get; set; }
    }

    public class RelayMap
    {
        public string ConfigId { get; set; }

        public List<RelaysConfig> Relays { get; set; }
    }

    public class RelaysConfig
    {
        public int RelayId { get; set; }

        public Dictionary<string, object> Tags { get; set; } = new Dictionary<string, object>();
    }
}
