/*
 * Links one int RoleId to one int PermissionId, the same id types used by RoleEntity and
 * PermissionEntity. Audit fields are hidden from JSON.
 */
using System;
using Newtonsoft.Json;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Core.Authorization
{
    public class RolePermissionEntity
    {
        public int RoleId { get; set; }
        public int PermissionId { get; set; }

        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }
        [JsonIgnore]
        public long ModifiedBy { get; set; }

        public RolePermissionEntity()
        {
            
        }

        /// <summary>
        /// Copies the four values as given, without checking either id.
        /// </summary>
        public RolePermissionEntity(int roleId, int permissionId, DateTime modifiedOn, long modifiedBy)
        {
            this.RoleId = roleId;
            this.PermissionId = permissionId;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
        }
    }
}
