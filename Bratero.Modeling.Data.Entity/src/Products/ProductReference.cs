using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// Hashing uses Name only, while equality also compares Uri. Two references that differ only in
    /// Uri hash alike but are unequal.
    /// </summary>
    public class ProductReference
    {
        /// <summary>
        /// Name of the product reference.
        /// </summary>
        [Required]
        [StringLength(200)]
        [JsonProperty] 
        public string Name { get; internal set; }

        /// <summary>
        /// The web address of the product information.
        /// </summary>
        [Required]
        public string Uri { get; set; }

        public ProductReference() {}

        public ProductReference(string name, string uri)
        {
            this.Name = name;
            this.Uri = uri;
        }

        public override int GetHashCode()
        {
            // A null Name, for example after the parameterless constructor, contributes 0.
            return unchecked((19 * 7) + (this.Name?.GetHashCode() ?? 0));
        }

        /// <summary>
        /// Strings are compared by value with ordinal, case-sensitive semantics.
        /// </summary>
        public override bool Equals(object obj) => (obj is ProductReference c) ? (this.Name == c.Name && this.Uri == c.Uri) : false;
    }
}
