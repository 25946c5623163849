using System;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// Generated code based on database schema to populate the data model objects from the SDL repository database
    /// </summary>
    public class CountryMaster
    {
        /// <summary>
        /// No-parameter constructor will create an empty object and generate the corresponding repository class without caching or data validation
        /// </summary>
        public CountryMaster()
        {
        }

        /// <summary>
        /// Full constructor which takes full object contents to put together the whole object with caching and information.
        /// </summary>
        /// <param name="countryId">Internally set. Not editable.</param>
        /// <param name="countryName">Nullable: No. </param>
        /// <param name="dialingPrefix">Nullable: No. The map function will essentially ignore this value for now</param>
        /// <param name="countryCode">Nullable: No. The map function will essentially ignore this value for now</param>
        /// <param name="currencyCode">Nullable: No. The map function will essentially ignore this value for now</param>
        /// <param name="modifiedDate">Nullable: Yes. The map function will essentially ignore this value for now</param>
        /// <param name="isDeleted">Nullable: No. Internally managed</param>
        public CountryMaster(System.Int32 countryId, System.String countryName, System.String dialingPrefix, System.String countryCode, System.String currencyCode, System.DateTime? modifiedDate, System.Boolean isDeleted)
        {
			
            // The constructor copies the values as given. Length and Required limits are only
            // enforced by a validator that reads the annotations, never here.
            CountryId = countryId;
			
            CountryName = countryName;
			
            DialingPrefix = dialingPrefix;
			
            CountryCode = countryCode;
			
            CurrencyCode = currencyCode;
			
            // ModifiedDate is nullable here, unlike on the rank classes.
            ModifiedDate = modifiedDate;
			
            IsDeleted = isDeleted;
        }

        /// <summary>
        /// Internally set. Not editable
        /// </summary>
        [JsonProperty]
        public System.Int32 CountryId { get; internal set; }

        /// <summary>
        /// Table Name: CountryMaster
        /// Column Name: CountryName
        /// Max Length: 50
        /// Required: True
        /// Edittable: True
        /// </summary>
        [Required]
        [StringLength(50)]
        public System.String CountryName { get; set; }

        /// <summary>
        /// Table Name: CountryMaster
        /// Column Name: DialingPrefix
        /// Max Length: 50
        /// Required: True
        /// Edittable: True
        /// </summary>
        [StringLength(50)]
        public System.String DialingPrefix { get; set; }

        /// <summary>
        /// Table Name: CountryMaster
        /// Column Name: CountryCode
        /// Max Length: 50
        /// Required: True
        /// Edittable: True
        /// </summary>
        [StringLength(50)]
        public System.String CountryCode { get; set; }

        /// <summary>
        /// Table Name: CountryMaster
        /// Column Name: CurrencyCode
        /// Max Length: 10
        /// Required: True
        /// Edittable: True
        /// </summary>
        [StringLength(10)]
        public System.String CurrencyCode { get; set; }

        /// <summary>
        /// Data name: ModifiedDate
        /// Table Name: CountryMaster
        /// Column Name: ModifiedDate
        /// Nullable: True
        /// Edittable: True
        /// </summary>
        public System.DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// Data name: IsDeleted
        /// Table Name: CountryMaster
        /// Column Name: IsDeleted
        /// Nullable: False
        /// Edittable: True
        /// </summary>
        public System.Boolean IsDeleted { get; set; }


        /// <summary>
        /// Standard overridden method. Returns hashcode of object
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash depends on CountryId only, giving 133 plus the ID. For example, ID 10 gives
            // 143. Equals compares every field, so objects that are equal always share this hash.
            // Objects that share a hash may still differ.
            return unchecked(19 * 7) + this.CountryId.GetHashCode();
        }

        /// <summary>
        /// Standard overridden method. Returns whether the object is equal to the passed in object
        /// </summary>
        /// <param name="obj">Generic object to compare</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // A null argument or another type fails the cast and gives false.
            var other = obj as CountryMaster;
            if (other != null)
            {
                // The ID is checked first, so records from different rows stop here before any
                // string comparison.
                if (CountryId == other.CountryId)
                {
                    // String == compares by value and is ordinal and case-sensitive. "France" and
                    // "france" differ. A null field equals only another null.
                    if (CountryName == other.CountryName)
                    {
                        if (DialingPrefix == other.DialingPrefix)
                        {
                            if (CountryCode == other.CountryCode)
                            {
                                if (CurrencyCode == other.CurrencyCode)
                                {
                                    // Nullable DateTime equality treats two nulls as equal and
                                    // null against a date as unequal.
                                    if (ModifiedDate == other.ModifiedDate)
                                    {
                                        // IsDeleted takes part in equality, so a soft-deleted copy
                                        // of a row differs from the live copy.
                                        if (IsDeleted == other.IsDeleted)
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
