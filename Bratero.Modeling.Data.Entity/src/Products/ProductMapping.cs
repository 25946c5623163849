using Newtonsoft.Json;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// Identified only by MappedProductId: two mappings with the same id are equal and hash alike.
    /// </summary>
    public class ProductMapping
    {
        /// <summary>
        /// Primary key of the Product Mapping entry
        /// </summary>
        [JsonProperty]
        public int MappedProductId { get; internal set; }

        /// <summary>
        /// Needed for deserialisation. MappedProductId stays 0 until set.
        /// </summary>
        public ProductMapping() {}

        /// <summary>
        /// Helper constructor for easily importing regional entity's that
        /// we've already parsed into values.
        /// </summary>
        public ProductMapping(int mappedProductId)
        {
            this.MappedProductId = mappedProductId;
        }

        public override int GetHashCode()
        {
            // This is 133 plus the id's hash. For example, id 5 gives 138.
            return unchecked((19 * 7) + MappedProductId.GetHashCode());
        }

        /// <summary>
        /// Any non-ProductMapping object, including null, compares unequal.
        /// </summary>
        public override bool Equals(object obj) => (obj is ProductMapping c) ? MappedProductId == c.MappedProductId : false;
    }
}
