using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// A user with a role and the regions assigned to them. It is identified for hashing by UserId
    /// only.
    /// </summary>
    public class User
    {
        /// <summary>
        /// PCT UserId
        /// </summary>
        [JsonProperty]
        public int UserId { get; internal set; }

        /// <summary>
        /// User Email
        /// </summary>
        [Required]
        [StringLength(350)]
        public string Email { get; set; }

        /// <summary>
        /// User Region
        /// </summary>
        public List<UserRegion> UserRegion { get; set; }

        /// <summary>
        /// UserRole
        /// </summary>
        public UserRole UserRole { get; set; }

        /// <summary>
        /// UserRegion starts empty. UserRole stays null until assigned.
        /// </summary>
        public User()
        {
            UserRegion = new List<UserRegion>();
        }

        /// <summary>
        /// Helper constructor for easily importing regional entity's that
        /// we've already parsed into values.
        /// </summary>
        public User(int userId, string email)
        {
            // The role is not set here and must be assigned afterwards if needed.
            this.UserId = userId;
            this.Email = email;
            UserRegion = new List<UserRegion>();
        }

        public override int GetHashCode()
        {
            // Hashing uses only UserId, while equality also checks role, region list and email.
            return unchecked((19 * 7) + this.UserId.GetHashCode());
        }

        /// <summary>
        /// UserRole is compared with ==. The region list matches when it is the same list, or both
        /// lists hold equal elements in the same order.
        /// </summary>
        public override bool Equals(object obj) => 
            (obj is User c) ? 
            (this.UserRole == c.UserRole && (this.UserRegion == c.UserRegion || (this.UserRegion != null && c.UserRegion != null && this.UserRegion.SequenceEqual(c.UserRegion))) && this.UserId == c.UserId && this.Email == c.Email) : 
            false;
    }
}
