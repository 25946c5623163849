/*
 * Product name, database id, density and a solid flag. The empty constructor leaves everything at
 * defaults. The three-argument constructor sets all but IsSolid, which stays false, and the
 * four-argument one sets all four.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class ProductDetail
    {
        public String ProductName { get; set; }
        public Int32 ProductDbId { get; set; }
        public Decimal ProductDensity { get; set; }
        public Boolean IsSolid { get; set; }

        public ProductDetail() { }

        public ProductDetail(String productName, Int32 productDbId, Decimal productDensity)
        {
            ProductName = productName;
            ProductDbId = productDbId;
            ProductDensity = productDensity;
        }

        public ProductDetail(String productName, Int32 productDbId, Decimal productDensity, Boolean isSolid)
        {
            ProductName = productName;
            ProductDbId = productDbId;
            ProductDensity = productDensity;
            IsSolid = isSolid;
        }
    }

    
}
