/*
 * Describes a user role by numeric key and name. Equality needs both to match, while the hash uses
 * only the key, so two roles that differ only in name share a hash but stay unequal.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.Data.Entity.Products
{
    public class UserRole
    {
        /// <summary>
        /// Primary Key for Role
        /// </summary>
        [JsonProperty]
        public int UserRoleId { get; internal set; }

        /// <summary>
        /// Name of Role
        /// </summary>
        [Required]
        [StringLength(200)]
        public string Name { get; set; }

        public UserRole() { }

        public UserRole(int userRoleId, string name)
        {
            this.UserRoleId = userRoleId;
            this.Name = name;
        }

        public override int GetHashCode()
        {
            // For UserRoleId 4 this returns 137; unchecked lets a key near int.MaxValue wrap
            // instead of throwing.
            return unchecked((19 * 7) + this.UserRoleId.GetHashCode());
        }

        public override bool Equals(object obj) => (obj is UserRole c) ? (this.UserRoleId == c.UserRoleId && this.Name == c.Name) : false;
    }
}
