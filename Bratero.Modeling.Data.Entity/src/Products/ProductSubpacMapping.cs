using System;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// Generated code based on database schema to populate the data model objects from the SDL repository database
    /// </summary>
    public class ProductSubPACMapping
    {
        /// <summary>
        /// No-parameter constructor will create an empty object and generate the corresponding repository class without caching or data validation
        /// </summary>
        public ProductSubPACMapping()
        {
        }

        /// <summary>
        /// System constructor will create an object and initialize with the customized data
        /// </summary>
        public ProductSubPACMapping(System.DateTime modifiedDate)
        {
            // SubPAC is not set here and stays null until it is assigned.
            ModifiedDate = modifiedDate;
        }

        /// <summary>
        /// Data name: ModifiedDate
        /// Table Name: ProductSubPACMapping
        /// Column Name: ModifiedDate
        /// Nullable: False
        /// Edittable: True
        /// </summary>
        public System.DateTime ModifiedDate { get; set; }

        /// <summary>
        /// Has Many Mapping to SubPAC Entity
        /// </summary>
        public SubPAC SubPAC { get; set; }


        /// <summary>
        /// Standard overridden method. Returns hashcode of object
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash is taken from SubPAC, and a null SubPAC counts as 0. Any instance with no
            // SubPAC therefore hashes to 133.
            return unchecked(19 * 7) + (this.SubPAC?.GetHashCode() ?? 0);
        }

        /// <summary>
        /// Standard overridden method. Returns whether the object is equal to the passed in object
        /// </summary>
        /// <param name="obj">Generic object to compare</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // A null argument or another type fails the cast and gives false.
            var other = obj as ProductSubPACMapping;
            // SubPAC is compared with ==, which is reference comparison unless SubPAC overloads
            // it. The date is then compared by ticks, and Kind is ignored.
            return other != null && (this.SubPAC == other.SubPAC && ModifiedDate == other.ModifiedDate);
        }

    }
}
