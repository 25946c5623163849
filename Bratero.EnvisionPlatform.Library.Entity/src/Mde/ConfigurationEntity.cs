/*
 * Holds one configuration record as settable properties, with a full constructor that copies each
 * argument unchanged.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding Configuration details.
    /// </summary>
    public class ConfigurationEntity
    {
        public int MdeConfigurationId { get; set; }

        public string ConfigName { get; set; }

        public int FacilityId { get; set; }

        public bool IsEnabled { get; set; }

        public int CreatedBy { get; set; }

        /// <summary>
        /// CreatedOn and CreatedBy are non-nullable, so after the parameterless constructor they
        /// read DateTime.MinValue and 0 until set; ModifiedOn and ModifiedBy are nullable and stay
        /// null.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        public bool IsVisibleToCustomer { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public int? ModifiedBy { get; set; }

        public ConfigurationEntity()
        {
        }

        /// <summary>
        /// Assigns all nine properties one to one and checks none, so a null configName is stored
        /// as null.
        /// </summary>
        public ConfigurationEntity(int mdeConfigurationId, string configName, int facilityId, bool isEnabled, int createdBy, DateTime createdOn, bool isVisibleToCustomer, DateTime? modifiedOn, int? modifiedBy)
        {
            MdeConfigurationId = mdeConfigurationId;
            ConfigName = configName;
            FacilityId = facilityId;
            IsEnabled = isEnabled;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            IsVisibleToCustomer = isVisibleToCustomer;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
        }
    }
}
