/*
 * Describes one role with an int id, a default name and a resource name of up to 128 characters
 * each, plus audit fields that Newtonsoft.Json skips.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Core.Authorization
{
    public class RoleEntity
    {
        public int RoleId { get; set; }

        [StringLength(128)]
        public string DefaultRoleName { get; set; }

        [StringLength(128)]
        public string RoleResourceName { get; set; }

        /// <summary>
        /// JSON read into this class leaves ModifiedOn at DateTime.MinValue and ModifiedBy at 0
        /// until they are set.
        /// </summary>
        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }
        [JsonIgnore]
        public long ModifiedBy { get; set; }

        public RoleEntity()
        {
            
        }

        public RoleEntity(int roleId, string defaultRoleName, string roleResourceName, DateTime modifiedOn, long modifiedBy)
        {
            this.RoleId = roleId;
            this.DefaultRoleName = defaultRoleName;
            this.RoleResourceName = roleResourceName;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
        }
    }
}
