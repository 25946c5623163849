using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// One sales organisation code attached to a region. It is identified by that code alone.
    /// </summary>
    public class RegionSalesOrg
    {
        /// <summary>
        /// Sales org for Product Region
        /// </summary>
        [Required]
        [StringLength(20)]
        [JsonProperty] 
        public string SalesOrg { get; internal set; }

        public RegionSalesOrg() {}

        public RegionSalesOrg(string salesOrg)
        {
            this.SalesOrg = salesOrg;
        }

        public override int GetHashCode()
        {
            // A null SalesOrg, as after the parameterless constructor, contributes 0.
            return unchecked((19 * 7) + (this.SalesOrg?.GetHashCode() ?? 0));
        }

        /// <summary>
        /// Case-sensitive, ordinal comparison of the code.
        /// </summary>
        public override bool Equals(object obj) => (obj is RegionSalesOrg c) ? this.SalesOrg == c.SalesOrg : false;
    }
}
