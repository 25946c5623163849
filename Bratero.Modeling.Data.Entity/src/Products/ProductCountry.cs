using System;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// Generated code based on database schema to populate the data model objects from the SDL repository database
    /// </summary>
    public class ProductCountry
    {
        /// <summary>
        /// No-parameter constructor will create an empty object and generate the corresponding repository class without caching or data validation
        /// </summary>
        public ProductCountry()
        {
            // Both constructors create an empty list, so the collection starts out non-null. A
            // caller can still replace it, or set it to null.
            ProductCountryMapping = new List<ProductCountryMapping>();
        }

        /// <summary>
        /// Full constructor which takes full object contents to put together the whole object with caching and information.
        /// </summary>
        /// <param name="productCountryId">Internally set. Not editable.</param>
        /// <param name="disableDate">Nullable: Yes. </param>
        public ProductCountry(System.Int32 productCountryId, System.DateTime? disableDate)
        {
			
            // CountryMaster is not a parameter and stays null until it is assigned.
            ProductCountryId = productCountryId;
			
            DisableDate = disableDate;
			
            // Each constructor call allocates its own list. Equals compares the lists by their
            // elements, so two new instances with the same contents can match.
            ProductCountryMapping = new List<ProductCountryMapping>();
        }

        /// <summary>
        /// Internally set. Not editable
        /// </summary>
        [JsonProperty]
        public System.Int32 ProductCountryId { get; internal set; }

        /// <summary>
        /// Table Name: ProductCountry
        /// Column Name: DisableDate
        /// Required: False
        /// Edittable: True
        /// </summary>
        public System.DateTime? DisableDate { get; set; }

        /// <summary>
        /// Has Many Mapping to CountryMaster Entity
        /// </summary>
        public CountryMaster CountryMaster { get; set; }

        /// <summary>
        /// Has One Mapping to ProductCountryMapping Entity
        /// </summary>
        public List<ProductCountryMapping> ProductCountryMapping { get; set; }


        /// <summary>
        /// Standard overridden method. Returns hashcode of object
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash is 133 plus ProductCountryId, and neither the list nor CountryMaster is
            // included.
            return unchecked(19 * 7) + this.ProductCountryId.GetHashCode();
        }

        /// <summary>
        /// Standard overridden method. Returns whether the object is equal to the passed in object
        /// </summary>
        /// <param name="obj">Generic object to compare</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // A null argument or another type fails the cast and gives false.
            var other = obj as ProductCountry;
            if (other != null)
            {
                // The lists match when they are the same instance, or both are non-null and hold
                // equal elements in the same order.
                if (this.ProductCountryMapping == other.ProductCountryMapping
                    || (this.ProductCountryMapping != null && other.ProductCountryMapping != null
                        && this.ProductCountryMapping.SequenceEqual(other.ProductCountryMapping)))
                {
                    // This is reference comparison on CountryMaster. Two nulls match.
                    if (this.CountryMaster == other.CountryMaster)
                    {
                        if (ProductCountryId == other.ProductCountryId)
                        {
                            // A null DisableDate equals only another null.
                            if (DisableDate == other.DisableDate)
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
