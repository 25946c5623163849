using System;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// Generated code based on database schema to populate the data model objects from the SDL repository database
    /// </summary>
    public class APSDefaultRank
    {

        /// <summary>
        /// Data name: Score
        /// Table Name: ApsDefaultRank
        /// Column Name: Score
        /// Nullable: True
        /// Edittable: True
        /// </summary>
        public System.Int32? Score { get; set; }

        /// <summary>
        /// Data name: ModifiedDate
        /// Table Name: ApsDefaultRank
        /// Column Name: ModifiedDate
        /// Nullable: False
        /// Edittable: True
        /// </summary>
        public System.DateTime ModifiedDate { get; set; }


        /// <summary>
        /// No-parameter constructor will create an empty object and generate the corresponding repository class without caching or data validation
        /// </summary>
        public APSDefaultRank()
        {
        }

        /// <summary>
        /// System constructor will create an object and initialize with the customized data
        /// </summary>
        public APSDefaultRank(System.Int32? score, System.DateTime modifiedDate)
        {
            // This class has no identifying key of its own. Score and ModifiedDate are its only
            // state.
            Score = score;
            ModifiedDate = modifiedDate;
        }

        /// <summary>
        /// Standard overridden method. Returns hashcode of object
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Every instance hashes to 19, which stays consistent with Equals whatever the field
            // values are. In a hashed collection, all instances share one bucket.
            return 19;
        }

        /// <summary>
        /// Standard overridden method. Returns whether the object is equal to the passed in object
        /// </summary>
        /// <param name="obj">Generic object to compare</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // A null argument or another type fails the cast and gives false.
            var other = obj as APSDefaultRank;
            if (other != null)
            {
                // Two null scores match, but null against a number does not.
                if (Score == other.Score)
                {
                    // DateTime equality compares ticks only and ignores Kind.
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
            return false;

        }
    }
}
