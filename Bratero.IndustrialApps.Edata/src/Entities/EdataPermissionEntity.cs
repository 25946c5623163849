/*
 * SQLite row pairing a user permission type with its name; the database assigns the key on insert.
 */
using Bratero.CorePlatform.Library.Base.Users;
using SQLite;

namespace Bratero.IndustrialApps.Edata.Entities {
    public class EdataPermissionEntity {

        [PrimaryKey, AutoIncrement]
        public long EdataPermissionId { get; set; }

        public UserPermissionType UserPermissionTypeId { get; set; }

        public string PermissionName { get; set; }
    }
}
