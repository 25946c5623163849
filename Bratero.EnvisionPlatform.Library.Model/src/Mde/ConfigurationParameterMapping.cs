namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    using Bratero.EnvisionPlatform.Library.Entity.Mde;

    /// <summary>
    /// Entity for ConfigurationParameterMapping
    /// </summary>
    public class ConfigurationParameterMapping : ConfigurationParameterMappingEntity
    {
        /// <summary>
        /// To initialize member variables
        /// </summary>
        public ConfigurationParameterMapping()
        {
        }

        /// <summary>
        /// To instantiate the entity for the ConfigurationParameterMapping
        /// </summary>
        /// <param name="mdeConfigurationParameterMappingId">
        /// The Configuration Id
        /// </param>
        /// <param name="mdeConfigurationId">
        /// The Mde ConfigurationId
        /// </param>
        /// <param name="mdeParameterEntryId">
        /// The Parameter Entry Id of the Mde 
        /// </param>
        /// <param name="subSystemMappingId">
        /// Sub System Mapping Id
        /// </param>
        /// <param name="seqNo">
        /// The Sequence number
        /// </param>
        /// <param name="isEnabled">
        /// Flag to get whether it is enabled or not
        /// </param>
        public ConfigurationParameterMapping(int mdeConfigurationParameterMappingId, int mdeConfigurationId, int mdeParameterEntryId, int? subSystemMappingId, int seqNo, bool isEnabled) 
            : base(mdeConfigurationParameterMappingId, mdeConfigurationId, mdeParameterEntryId, subSystemMappingId, seqNo, isEnabled)
        {
        }
    }
}
