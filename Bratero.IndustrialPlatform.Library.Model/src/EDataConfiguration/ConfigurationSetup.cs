using Bratero.CorePlatform.Library.Model.EDataConfiguration;
using Bratero.IndustrialPlatform.Library.Model.Graph;


namespace Bratero.IndustrialPlatform.Library.Model.EDataConfiguration
{
    /// <summary>
    /// Extends a configuration with the context point configurations that belong to it.
    /// </summary>
    public class ConfigurationSetup : Configuration
    {
        /// <summary>
        /// The List of ContextPoints.  Context Points Only have Configurations that are within the Configuration Compatibility List.  They are ignored if added here
        /// </summary>
        public List<ContextPointConfiguration> ContextPointConfigurations { get; set; }
        public ConfigurationSetup() { }

        /// <summary>
        /// Copies base fields only; ContextPointConfigurations stays null after this constructor.
        /// </summary>
        public ConfigurationSetup(Configuration config) : base(config.id, config.PartitionBy, config.SiteCpId, config.Name, config.IsVisibleToCustomer, config.IsActive,
 config.Mapping, config.CreatedOn, config.CreatedBy, config.ModifiedOn, config.ModifiedBy)
        { }
    }

}
