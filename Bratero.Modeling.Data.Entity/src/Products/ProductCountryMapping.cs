using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// Generated code based on database schema to populate the data model objects from the SDL repository database
    /// </summary>
    public class ProductCountryMapping
    {
        /// <summary>
        /// No-parameter constructor will create an empty object and generate the corresponding repository class without caching or data validation
        /// </summary>
        public ProductCountryMapping()
        {
        }

        /// <summary>
        /// Unique constructor which takes only the PK of the object. At run-time, the entity framework library will retrieve all the data and initiate the validation, casting and repository collection
        /// </summary>
        /// <param name="mappedProductId">Internally set. Not editable</param>
        public ProductCountryMapping(System.Int32 mappedProductId)
        {
			
            // The mapped product ID is the only state this class holds.
            MappedProductId = mappedProductId;
        }

        /// <summary>
        /// Internally set. Not editable
        /// </summary>
        [JsonProperty]
        public System.Int32 MappedProductId { get; internal set; }


        /// <summary>
        /// Standard overridden method. Returns hashcode of object
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash is 133 plus MappedProductId. For example, ID 42 gives 175.
            return unchecked(19 * 7) + this.MappedProductId.GetHashCode();
        }

        /// <summary>
        /// Standard overridden method. Returns whether the object is equal to the passed in object
        /// </summary>
        /// <param name="obj">Generic object to compare</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // A null argument or another type fails the cast and gives false.
            var other = obj as ProductCountryMapping;
            // Equality rests on the ID alone, which matches the hash exactly.
            return other != null && (MappedProductId == other.MappedProductId);
        }

    }
}
