/*
 * SQLite row recording one synchronisation action for a site and sub-configuration: its action,
 * mode and parameter as text, status, start and end times, collection date and id, and whether a
 * retry is shown.
 */
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using SQLite;

#pragma warning disable 1591
namespace Bratero.Industrial.Mobile.Edata.Edata.Entities
{
    public class EdataSyncActionEntity
    {
        [PrimaryKey, AutoIncrement]
        public long EdataSyncActionId { get; set; }
        public long SiteId { get; set; }
        public string SiteDisplayText { get; set; }
        /// <summary>
        /// SyncAction, SyncMode and SyncParameter are free strings, so no set of values is enforced
        /// here.
        /// </summary>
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
        public Guid? CollectionId { get; set; }
    }
}
#pragma warning restore 1591
