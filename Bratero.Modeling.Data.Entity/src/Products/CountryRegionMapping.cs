using System;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// Generated code based on database schema to populate the data model objects from the SDL repository database
    /// </summary>
    public class CountryRegionMapping
    {
        /// <summary>
        /// No-parameter constructor will create an empty object and generate the corresponding repository class without caching or data validation
        /// </summary>
        public CountryRegionMapping()
        {
        }

        /// <summary>
        /// Full constructor which takes full object contents to put together the whole object with caching and information.
        /// </summary>
        /// <param name="countryRegionMappingId">Internally set. Not editable.</param>
        /// <param name="modifiedDate">Nullable: Yes. The map function will essentially ignore this value for now</param>
        public CountryRegionMapping(System.Int32 countryRegionMappingId, System.DateTime? modifiedDate)
        {
			
            // CountryMaster and Region are not constructor parameters. They stay null until they
            // are assigned.
            CountryRegionMappingId = countryRegionMappingId;
			
            ModifiedDate = modifiedDate;
        }

        /// <summary>
        /// Internally set. Not editable
        /// </summary>
        [JsonProperty]
        public System.Int32 CountryRegionMappingId { get; internal set; }

        /// <summary>
        /// Data name: ModifiedDate
        /// Table Name: CountryRegionMapping
        /// Column Name: ModifiedDate
        /// Nullable: True
        /// Edittable: True
        /// </summary>
        public System.DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// Has Many Mapping to CountryMaster Entity
        /// </summary>
        public CountryMaster CountryMaster { get; set; }

        /// <summary>
        /// Has Many Mapping to Region Entity
        /// </summary>
        public Region Region { get; set; }


        /// <summary>
        /// Standard overridden method. Returns hashcode of object
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash uses the mapping ID only, giving 133 plus the ID, so it ignores the related
            // entities that Equals checks.
            return unchecked(19 * 7) + this.CountryRegionMappingId.GetHashCode();
        }

        /// <summary>
        /// Standard overridden method. Returns whether the object is equal to the passed in object
        /// </summary>
        /// <param name="obj">Generic object to compare</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // A null argument or another type fails the cast and gives false.
            var other = obj as CountryRegionMapping;
            if (other != null)
            {
                // Region and CountryMaster are compared with ==, which is reference comparison
                // unless those types overload it. Equal but separately loaded instances make this
                // false. Two nulls match.
                if (this.Region == other.Region)
                {
                    // CountryMaster has no == overload, so this compares references, not its
                    // field-by-field Equals.
                    if (this.CountryMaster == other.CountryMaster)
                    {
                        if (CountryRegionMappingId == other.CountryRegionMappingId)
                        {
                            // Two null dates match, and null against a date does not.
                            if (ModifiedDate == other.ModifiedDate)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return false;

        }


    }
}
