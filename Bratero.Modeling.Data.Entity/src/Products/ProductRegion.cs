using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;


namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// One product's availability in one region, with its ranks and mapped products.
    /// </summary>
    public class ProductRegion
    {
        /// <summary>
        /// Disable date of this product for corresponding region(s)
        /// </summary>
        public DateTime? DisableDate { get; set; }

        /// <summary>
        /// APS Rank for regional material
        /// </summary>
        public List<APSRank> APSRank { get; set; }

        /// <summary>
        /// Mapped products for regional material
        /// </summary>
        public List<ProductMapping> ProductMapping { get; set; }

        /// <summary>
        /// Product region marker
        /// </summary>
        public Region Region { get; set; }

        /// <summary>
        /// Both lists start empty, never null, so callers can add to them without a null check.
        /// </summary>
        public ProductRegion()
        {
            APSRank = new List<APSRank>();
            ProductMapping = new List<ProductMapping>();
        }

        /// <summary>
        /// Helper constructor so that we can more easily instantiate the instances
        /// that we're parsing from the XML that we set them to disabled but not
        /// have to disable, given we can determine a disable data already
        /// </summary>
        public ProductRegion(DateTime? disableDate)
        {
            this.DisableDate = disableDate;
            APSRank = new List<APSRank>();
            ProductMapping = new List<ProductMapping>();
        }

        public override int GetHashCode()
        {
            // A null Region, which is the state both constructors leave, contributes 0.
            return unchecked((19 * 7) + (this.Region?.GetHashCode() ?? 0));
        }

        /// <summary>
        /// Each list matches when it is the same list, or both lists hold equal elements in the
        /// same order.
        /// </summary>
        public override bool Equals(object obj) => 
            (obj is ProductRegion c) ? 
            (this.Region == c.Region && (this.ProductMapping == c.ProductMapping || (this.ProductMapping != null && c.ProductMapping != null && this.ProductMapping.SequenceEqual(c.ProductMapping))) && (this.APSRank == c.APSRank || (this.APSRank != null && c.APSRank != null && this.APSRank.SequenceEqual(c.APSRank))) && this.DisableDate == c.DisableDate) : 
            false;
    }
}
