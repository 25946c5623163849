/*
 * Holds measurement config mappings, string config properties and online configurations for one
 * configuration.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    public partial class ConfigMap
    {
        /// <summary>
        /// There is no initializer here, unlike the two collections below, so this property is null
        /// until something assigns it.
        /// </summary>
        public List<MeasurementsConfig> Mappings { get; set; }
        public Dictionary<string, string> ConfigProperties { get; set; } = new Dictionary<string, string>();
        public List<OnlineConfiguration> OnlineConfigurations { get; set; } = new List<OnlineConfiguration>();
    }
}
