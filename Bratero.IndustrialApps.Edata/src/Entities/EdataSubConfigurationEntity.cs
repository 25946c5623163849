using SQLite;
using System;

namespace Bratero.IndustrialApps.Edata.Entities {
    /// <summary>
    /// Class defines the database structure for the eData application table to store the Configurations
    /// </summary>
    public class EdataSubConfigurationEntity {

        /// <summary>
        /// SubConfigId is the shared identifier that other tables reference as SubConfigurationId.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public long EdataSubConfigId { get; set; }

        public Guid SubConfigId { get; set; }

        public string SubConfigName { get; set; }

        public bool IsInventory { get; set; }

        public long SiteId { get; set; }

        public bool IsActive { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }
    }

}
