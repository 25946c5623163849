using SQLite;
using System;

namespace Bratero.IndustrialApps.Edata.Entities {
    /// <summary>
    /// Class defines the database structure for the eData application table to store the Measurement Context Points
    /// </summary>
    public class EdataMeasurementContextPointEntity {

        /// <summary>
        /// The local auto-increment key is separate from the server's ContextPointId. Rows are
        /// grouped by sub-configuration.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public long EdataMeasurementCPId { get; set; }

        public long ContextPointId { get; set; }

        public string ContextPointName { get; set; }

        public Guid SubConfigurationId { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }
    }
}
