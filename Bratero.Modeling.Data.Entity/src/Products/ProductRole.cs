using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// Represents a logical identifier for product application (e.g. anti-scalant, corrosion inhibitor, etc.)
    /// </summary>
    public class ProductRole
    {
        /// <summary>
        /// Unique identifier for the product role.
        /// </summary>
        [JsonProperty]
        public int ProductRoleId { get; internal set; }

        /// <summary>
        /// Name of product role.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string Name { get; set; }

        public ProductRole() {}

        /// <summary>
        /// Used by the ProductMaster flat constructor to rebuild a role from its id and name.
        /// </summary>
        public ProductRole(int productRoleId, string name)
        {
            ProductRoleId = productRoleId;
            Name = name;
        }

        public override int GetHashCode()
        {
            // Hashing uses only the id, so roles with the same id but different names share a hash
            // yet are unequal.
            return unchecked((19 * 7) + ProductRoleId.GetHashCode());
        }

        /// <summary>
        /// A non-role object, or null, compares unequal.
        /// </summary>
        public override bool Equals(object obj) => (obj is ProductRole c) ? (ProductRoleId == c.ProductRoleId && Name == c.Name) : false;
    }
}
