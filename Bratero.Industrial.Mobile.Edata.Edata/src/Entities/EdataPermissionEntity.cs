/*
 * SQLite row storing one user permission as its type enum and a display name, keyed by an
 * auto-incremented id.
 */
using Bratero.CorePlatform.Library.Base.Users;
using SQLite;

#pragma warning disable 1591
namespace Bratero.Industrial.Mobile.Edata.Edata.Entities
{
    public class EdataPermissionEntity
    {
        [PrimaryKey, AutoIncrement]
        public long EdataPermissionId { get; set; }
        public UserPermissionType UserPermissionTypeId { get; set; }
        public string PermissionName { get; set; }
    }
}
#pragma warning restore 1591
