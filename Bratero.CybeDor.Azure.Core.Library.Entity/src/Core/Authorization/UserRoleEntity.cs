/*
 * Links one long UserId to one int RoleId, with ModifiedOn and ModifiedBy excluded from JSON.
 */
using System;
using Newtonsoft.Json;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Core.Authorization
{
    public class UserRoleEntity
    {
        public long UserId { get; set; }
        public int RoleId { get; set; }

        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }
        [JsonIgnore]
        public long ModifiedBy { get; set; }

        public UserRoleEntity()
        {
            
        }

        /// <summary>
        /// Copies the four values as given, with no checks on either id.
        /// </summary>
        public UserRoleEntity(long userId, int roleId, DateTime modifiedOn, long modifiedBy)
        {
            this.UserId = userId;
            this.RoleId = roleId;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
        }
    }
}
