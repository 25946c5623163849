/*
 * Describes one permission: an int id, a default name and a resource name of up to 128 characters
 * each, and audit fields left out of JSON.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Core.Authorization
{
    public class PermissionEntity
    {
        public int PermissionId { get; set; }

        [StringLength(128)]
        public string DefaultPermissionName { get; set; }

        [StringLength(128)]
        public string PermissionResourceName { get; set; }

        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }
        [JsonIgnore]
        public long ModifiedBy { get; set; }

        public PermissionEntity()
        {
            
        }

        /// <summary>
        /// Copies all five values without checks. A null name is kept, and StringLength validation
        /// also passes null.
        /// </summary>
        public PermissionEntity(int permissionId, string defaultPermissionName, string permissionResourceName, DateTime modifiedOn, long modifiedBy)
        {
            this.PermissionId = permissionId;
            this.DefaultPermissionName = defaultPermissionName;
            this.PermissionResourceName = permissionResourceName;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
        }
    }

    
}
