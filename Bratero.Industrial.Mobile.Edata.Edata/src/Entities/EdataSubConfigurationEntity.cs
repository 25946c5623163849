/*
 * SQLite row for one sub-configuration of a site, identified by a Guid and flagged as active and
 * as inventory. ModelExtensions maps these rows to ConfigurationDetails, dropping the local key
 * and timestamps.
 */
using SQLite;

#pragma warning disable 1591
namespace Bratero.Industrial.Mobile.Edata.Edata.Entities
{
    public class EdataSubConfigurationEntity
    {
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
#pragma warning restore 1591
