/*
 * SQLite row naming a context point within a sub-configuration. The auto-incremented key is local;
 * ToUImodel carries ContextPointId and the name into the UI model.
 */
using SQLite;

#pragma warning disable 1591
namespace Bratero.Industrial.Mobile.Edata.Edata.Entities
{
    public class EdataMeasurementContextPointEntity
    {
        [PrimaryKey, AutoIncrement]
        public long EdataMeasurementCPId { get; set; }
        public long ContextPointId { get; set; }
        public string ContextPointName { get; set; }
        public Guid SubConfigurationId { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
    }

}
#pragma warning restore 1591
