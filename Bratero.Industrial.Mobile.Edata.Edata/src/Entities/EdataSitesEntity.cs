/*
 * SQLite row for one site, holding its name and location text, a favourite flag, sync status and
 * last sync time; ToUIModel turns it into SiteDetails.
 */
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using SQLite;

#pragma warning disable 1591
namespace Bratero.Industrial.Mobile.Edata.Edata.Entities
{
    public class EdataSitesEntity
    {
        [PrimaryKey, AutoIncrement]
        public long EdataSiteId { get; set; }
        public long SiteId { get; set; }
        public string SiteName { get; set; }
        public string SiteCountry { get; set; }
        public string StateProvince { get; set; }
        public string SiteCity { get; set; }
        public bool IsFavourite { get; set; }
        /// <summary>
        /// A null LastSyncDate is shown by ToUIModel as the localized no-history text instead of a
        /// date.
        /// </summary>
        public DateTime? LastSyncDate { get; set; }
        public SyncActionStatusType SyncStatus { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
    }
}
#pragma warning restore 1591
