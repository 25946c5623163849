#region References
using System.Collections.Generic;

using Bratero.IndustrialPlatform.Library.Model.Omni;
#endregion

namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// OmniMeasurementConfigMap
    /// </summary>
    public class OmniMeasurementConfigMap
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public string? Id { get; set; }

        /// <summary>
        /// Gets or sets the configurations.
        /// </summary>
        /// <value>
        /// The configurations.
        /// </value>
        public List<OmniConfigurationsMappings>? Configurations { get; set; }
    }
}
