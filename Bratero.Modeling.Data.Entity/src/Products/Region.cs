using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// A sales region. The internal setter plus [JsonProperty] lets only deserialisation or this
    /// assembly assign RegionId.
    /// </summary>
    public class Region
    {
        /// <summary>
        /// Regional identifier
        /// </summary>
        [JsonProperty]
        public int RegionId { get; internal set; }

        /// <summary>
        /// Regional code
        /// </summary>
        [Required]
        [StringLength(50)]
        public string Code { get; set; }

        /// <summary>
        /// Regional name
        /// </summary>
        [Required]
        [StringLength(100)]
        public string Name { get; set; }

        /// <summary>
        /// Regional Sales Org
        /// </summary>
        public List<RegionSalesOrg> RegionSalesOrg { get; set; }

        public Region()
        {
            // RegionSalesOrg starts as an empty list, so it is never null after construction.
            RegionSalesOrg = new List<RegionSalesOrg>();
        }

        /// <summary>
        /// Helper Constructor for quick instantiation of region.
        /// </summary>
        public Region(int regionId, string code, string name)
        {
            this.RegionId = regionId;
            this.Code = code;
            this.Name = name;
            this.RegionSalesOrg = new List<RegionSalesOrg>();
        }

        public override int GetHashCode()
        {
            // This is 133 plus the RegionId. For example, id 2 hashes to 135.
            return unchecked((19 * 7) + this.RegionId.GetHashCode());
        }

        /// <summary>
        /// RegionSalesOrg matches when it is the same list, or both lists hold equal elements in
        /// the same order. UserRegion builds on this comparison.
        /// </summary>
        public override bool Equals(object obj) 
            => (obj is Region c) 
            ? (this.RegionSalesOrg == c.RegionSalesOrg || (this.RegionSalesOrg != null && c.RegionSalesOrg != null && this.RegionSalesOrg.SequenceEqual(c.RegionSalesOrg))) && this.RegionId == c.RegionId && this.Code == c.Code && this.Name == c.Name 
            : false;
    }
}
