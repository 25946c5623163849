/*
 * Describes one row of the SQLite table that queues a request made by the app for a site and sub
 * configuration, with its action, mode and parameter as strings, its status, its time range and
 * whether a retry is offered.
 */
using Bratero.IndustrialApps.Edata.Models;
using SQLite;
using System;

namespace Bratero.IndustrialApps.Edata.Entities {
    /// <summary>
    /// Class defines the database structure for the eData application table to store any requests from the app
    /// </summary>
    public class EdataSyncActionEntity {

        [PrimaryKey, AutoIncrement]
        public long EdataSyncActionId { get; set; }

        public long SiteId { get; set; }

        public string SiteDisplayText { get; set; }

        public string SyncAction { get; set; }

        public string SyncMode { get; set; }

        public string SyncParameter { get; set; }

        public SyncActionStatusType SyncStatus { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

        public Guid SubConfigId { get; set; }

        public DateTime CollectionDate { get; set; }

        public bool ShowRetry { get; set; }

        /// <summary>
        /// Nullable, so a request may have no collection.
        /// </summary>
        public Guid? CollectionId { get; set; }

    }
}
