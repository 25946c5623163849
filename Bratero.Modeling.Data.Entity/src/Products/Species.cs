using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// A chemical species with optional descriptions. Its stream component id is a nullable double,
    /// not an integer key.
    /// </summary>
    public class Species
    {
        /// <summary>
        /// Primary key of the Species
        /// </summary>
        [JsonProperty]
        public int SpeciesId { get; internal set; }

        /// <summary>
        /// Species short name
        /// </summary>
        [Required]
        [StringLength(50)]
        public string ShortName { get; set; }

        /// <summary>
        /// Species name
        /// </summary>
        [Required]
        [StringLength(200)]
        public string Name { get; set; }

        /// <summary>
        /// Stream Component Identifier
        /// </summary>
        public double? StreamComponentId { get; set; }

        /// <summary>
        /// Comments
        /// </summary>
        [StringLength(200)]
        public string Comment { get; set; }

        /// <summary>
        /// Species descriptions
        /// </summary>
        public List<SpeciesDescription> SpeciesDescription { get; set; }

        public Species()
        {
            // Descriptions start as an empty list, so the list is never null after construction.
            SpeciesDescription = new List<SpeciesDescription>();
        }

        /// <summary>
        /// Helper constructor for easily importing regional entity's that
        /// we've already parsed into values.
        /// </summary>
        public Species(int speciesId, string shortName, string name, double? streamComponentId, string comment)
        {
            // Descriptions are not taken by this constructor. Callers add them to the list
            // afterwards.
            SpeciesId = speciesId;
            ShortName = shortName;
            Name = name;
            StreamComponentId = streamComponentId;
            Comment = comment;
            SpeciesDescription = new List<SpeciesDescription>();
        }

        public override int GetHashCode()
        {
            // Hashing uses only SpeciesId, so species that share an id but differ elsewhere share
            // a hash.
            return unchecked((19 * 7) + this.SpeciesId.GetHashCode());
        }

        /// <summary>
        /// SpeciesDescription matches when it is the same list, or both lists hold equal elements in
        /// the same order. StreamComponentId is compared as nullable double, so two nulls are
        /// equal and a null never equals a value. A NaN never equals itself, so a species holding
        /// NaN is unequal even to itself.
        /// </summary>
        public override bool Equals(object obj) => 
                (obj is Species c) ? 
                ((this.SpeciesDescription == c.SpeciesDescription || (this.SpeciesDescription != null && c.SpeciesDescription != null && this.SpeciesDescription.SequenceEqual(c.SpeciesDescription))) && 
                this.SpeciesId == c.SpeciesId && 
                this.ShortName == c.ShortName && 
                this.Name == c.Name && 
                this.StreamComponentId == c.StreamComponentId && 
                this.Comment == c.Comment) : 
                false;
    }
}
