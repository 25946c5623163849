namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    using System;

    using Bratero.EnvisionPlatform.Library.Entity.Mde;

    /// <summary>
    /// Entity for Configuration
    /// </summary>
    public class Configuration : ConfigurationEntity
    {
        /// <summary>
        /// To initialize member variables
        /// </summary>
        public Configuration()
        {
        }

        /// <summary>
        /// To instantiate the entity of the Configuration
        /// </summary>
        /// <param name="mdeConfigurationId">
        /// The MDE Configuration Id
        /// </param>
        /// <param name="configName">
        /// Name of the Configuration
        /// </param>
        /// <param name="facilityId">
        /// The Facility Id
        /// </param>
        /// <param name="isEnabled">
        /// Flag to get whether the configuration is enabled or not
        /// </param>
        /// <param name="createdBy">
        /// The Created By info
        /// </param>
        /// <param name="createdOn">
        /// The Created On date
        /// </param>
        /// <param name="isVisibleToCustomer">
        /// Flag to get whether the configuration is available to be visible for customer
        /// </param>
        /// <param name="modifiedOn">
        /// The Modified On date
        /// </param>
        /// <param name="modifiedBy">
        /// The Modified By
        /// </param>
        public Configuration(int mdeConfigurationId, string configName, int facilityId, bool isEnabled, int createdBy, DateTime createdOn, bool isVisibleToCustomer, DateTime? modifiedOn, int? modifiedBy) 
            : base(mdeConfigurationId, configName, facilityId, isEnabled, createdBy, createdOn, isVisibleToCustomer, modifiedOn, modifiedBy)
        {
        }
    }
}
