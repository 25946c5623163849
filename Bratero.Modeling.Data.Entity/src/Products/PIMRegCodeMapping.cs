using System;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// Generated code based on database schema to populate the data model objects from the SDL repository database
    /// </summary>
    public class PIMRegCodeMapping
    {
        /// <summary>
        /// No-parameter constructor will create an empty object and generate the corresponding repository class without caching or data validation
        /// </summary>
        public PIMRegCodeMapping()
        {
        }

        /// <summary>
        /// Full constructor which takes full object contents to put together the whole object with caching and information.
        /// </summary>
        /// <param name="pimRegCodeId">Internally set. Not editable.</param>
        /// <param name="countryId">Nullable: No. The map function will essentially ignore this value for now</param>
        /// <param name="countryName">Nullable: No. </param>
        /// <param name="regionCode">Nullable: No. </param>
        public PIMRegCodeMapping(System.Int32 pimRegCodeId, System.Int32 countryId, System.String countryName, System.String regionCode)
        {
			
            // Every value is stored as passed. The [Required] and [StringLength] limits are
            // checked only if a validator runs over the annotations.
            PIMRegCodeId = pimRegCodeId;
			
            // This CountryId is a plain integer, not a link to CountryMaster, so nothing here
            // checks that it refers to an existing country.
            CountryId = countryId;
			
            CountryName = countryName;
			
            RegionCode = regionCode;
        }

        /// <summary>
        /// Internally set. Not editable
        /// </summary>
        [JsonProperty]
        public System.Int32 PIMRegCodeId { get; internal set; }

        /// <summary>
        /// Data name: CountryId
        /// Table Name: PIMRegCodeMapping
        /// Column Name: CountryId
        /// Nullable: False
        /// Edittable: False
        /// Description: CountryId in repository will be PimCountryId internally.
        /// </summary>
        public System.Int32 CountryId { get; set; }

        /// <summary>
        /// Table Name: PIMRegCodeMapping
        /// Column Name: CountryName
        /// Max Length: 50
        /// Required: True
        /// Edittable: True
        /// </summary>
        [Required]
        [StringLength(50)]
        public System.String CountryName { get; set; }

        /// <summary>
        /// Table Name: PIMRegCodeMapping
        /// Column Name: RegionCode
        /// Max Length: 20
        /// Required: True
        /// Edittable: True
        /// </summary>
        [Required]
        [StringLength(20)]
        public System.String RegionCode { get; set; }


        /// <summary>
        /// Standard overridden method. Returns hashcode of object
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash is 133 plus PIMRegCodeId. For example, ID 7 gives 140. The other fields are
            // left out, which stays consistent with Equals because Equals also requires the same
            // ID.
            return unchecked(19 * 7) + this.PIMRegCodeId.GetHashCode();
        }

        /// <summary>
        /// Standard overridden method. Returns whether the object is equal to the passed in object
        /// </summary>
        /// <param name="obj">Generic object to compare</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // A null argument or another type fails the cast and gives false.
            var other = obj as PIMRegCodeMapping;
            // All four fields must match. The strings are compared ordinally and case-sensitively,
            // and null equals only null.
            return other != null && (PIMRegCodeId == other.PIMRegCodeId && (CountryId == other.CountryId && (CountryName == other.CountryName && RegionCode == other.RegionCode)));
        }

    }
}
