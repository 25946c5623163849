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
            // Throws when SalesOrg is null, as after the parameterless constructor.
            return unchecked((19 * 7) + this.SalesOrg.GetHashCode());
        }

        /// <summary>
        /// Case-sensitive, ordinal comparison of the code.
        /// </summary>
        public override bool Equals(object obj) => (obj is RegionSalesOrg c) ? this.SalesOrg == c.SalesOrg : false;
    }
}
