using Bratero.IndustrialApps.Edata.Models;
using SQLite;
using System;

namespace Bratero.IndustrialApps.Edata.Entities {
    /// <summary>
    /// Class defines the database structure for the eData application table to store the Sites
    /// </summary>
    public class EdataSitesEntity {

        [PrimaryKey, AutoIncrement]
        public long EdataSiteId { get; set; }

        public long SiteId { get; set; }

        public string SiteName { get; set; }

        public string SiteCountry { get; set; }

        public string StateProvince { get; set; }

        public string SiteCity { get; set; }

        public bool IsFavourite { get; set; }

        /// <summary>
        /// A null LastSyncDate is shown in the UI as the no-history text.
        /// </summary>
        public DateTime? LastSyncDate { get; set; }

        public SyncActionStatusType SyncStatus { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }
    }
}
