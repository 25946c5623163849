
/*
 * Links a configuration id to a parameter entry id, with an optional sub-system id and an ordering
 * number, all held as plain properties set through either constructor.
 */
namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding ConfigurationParameterMapping details.
    /// </summary>
    public class ConfigurationParameterMappingEntity
    {
        public int MdeConfigurationParameterMappingId { get; set; }

        public int MdeConfigurationId { get; set; }

        public int MdeParameterEntryId { get; set; }

        /// <summary>
        /// Nullable, unlike the two other ids, so a mapping can be held with no sub-system value.
        /// </summary>
        public int? SubSystemMappingId { get; set; }

        /// <summary>
        /// A plain int; nothing here keeps it unique or in any range within a configuration.
        /// </summary>
        public int SeqNo { get; set; }

        public bool IsEnabled { get; set; }

        public ConfigurationParameterMappingEntity()
        {
        }

        public ConfigurationParameterMappingEntity(int mdeConfigurationParameterMappingId, int mdeConfigurationId, int mdeParameterEntryId, int? subSystemMappingId, int seqNo, bool isEnabled)
        {
            MdeConfigurationParameterMappingId = mdeConfigurationParameterMappingId;
            MdeConfigurationId = mdeConfigurationId;
            MdeParameterEntryId = mdeParameterEntryId;
            SubSystemMappingId = subSystemMappingId;
            SeqNo = seqNo;
            IsEnabled = isEnabled;
        }
    }
}
