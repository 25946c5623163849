using System;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// Generated code based on database schema to populate the data model objects from the SDL repository database
    /// </summary>
    public class APSCountryRank
    {

        /// <summary>
        /// Data name: Score
        /// Table Name: ApsCountryRank
        /// Column Name: Score
        /// Nullable: True
        /// Edittable: True
        /// </summary>
        public System.Int32? Score { get; set; }

        /// <summary>
        /// Data name: ModifiedDate
        /// Table Name: ApsCountryRank
        /// Column Name: ModifiedDate
        /// Nullable: False
        /// Edittable: True
        /// </summary>
        public System.DateTime ModifiedDate { get; set; }

        /// <summary>
        /// Has Many Mapping to CountryMaster Entity
        /// </summary>
        public CountryMaster CountryMaster { get; set; }


        /// <summary>
        /// No-parameter constructor will create an empty object and generate the corresponding repository class without caching or data validation
        /// </summary>
        public APSCountryRank()
        {
        }

        /// <summary>
        /// System constructor will create an object and initialize with the customized data
        /// </summary>
        public APSCountryRank(System.Int32? score, System.DateTime modifiedDate)
        {
            // The constructor leaves CountryMaster null. Equality then depends on the caller
            // setting it afterwards.
            Score = score;
            ModifiedDate = modifiedDate;
        }

        /// <summary>
        /// Standard overridden method. Returns hashcode of object
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash uses CountryMaster, and a null CountryMaster counts as 0. With no
            // CountryMaster set, the hash is 133 for every instance.
            return unchecked(19 * 7) + (this.CountryMaster?.GetHashCode() ?? 0);
        }

        /// <summary>
        /// Standard overridden method. Returns whether the object is equal to the passed in object
        /// </summary>
        /// <param name="obj">Generic object to compare</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // A null argument or another type fails the cast and gives false.
            var other = obj as APSCountryRank;
            if (other != null)
            {
                // CountryMaster does not overload ==, so this compares references. Two separately
                // loaded but identical CountryMaster records make this step false. Both null
                // counts as a match.
                if (this.CountryMaster == other.CountryMaster)
                {
                    // Nullable int equality treats two nulls as equal and null against any number
                    // as unequal.
                    if (Score == other.Score)
                    {
                        // DateTime equality compares ticks only. Values that differ only in Kind
                        // still compare equal here.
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
            return false;

        }
    }
}
