/*
 * Models a chemical compound with a code, description, ion count and a flag, owning an ordered
 * list of CompoundSpecies that takes part in equality. Both constructors start the list empty
 * rather than null, and the hash uses only CompoundId.
 */
namespace Bratero.Modeling.Data.Entity.Products
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;

    using Newtonsoft.Json;

    public class Compound
    {
        /// <summary>
        /// The setter is internal; JsonProperty lets Json.NET still fill it when deserializing.
        /// </summary>
        [JsonProperty]
        public int CompoundId { get; internal set; }

        [Required]
        [StringLength(50)]
        public string Code { get; set; }

        [StringLength(500)]
        public string Description { get; set; }

        public int Ions { get; set; }

        public bool IsMineql { get; set; }

        /// <summary>
        /// Order matters: Equals compares this list element by element with CompoundSpecies.Equals,
        /// so the same species in another order makes two compounds unequal.
        /// </summary>
        public List<CompoundSpecies> CompoundSpecies { get; set; }

        public Compound()
        {
            this.CompoundSpecies = new List<CompoundSpecies>();
        }

        public Compound(int compoundId, string code, string description, int ions, bool isMineql)
        {
            this.CompoundId = compoundId;
            this.Code = code;
            this.Description = description;
            this.Ions = ions;
            this.IsMineql = isMineql;
            this.CompoundSpecies = new List<CompoundSpecies>();
        }

        /// <summary>
        /// Equal compounds share CompoundId, so their hashes agree even though Equals also compares
        /// the species list.
        /// </summary>
        public override int GetHashCode()
        {
            return unchecked((19 * 7) + this.CompoundId.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            Compound compound = obj as Compound;
            // CompoundSpecies matches when it is the same list, or both lists hold equal elements
            // in the same order.
            return compound != null &&
                (this.CompoundSpecies == compound.CompoundSpecies || (this.CompoundSpecies != null && compound.CompoundSpecies != null && this.CompoundSpecies.SequenceEqual(compound.CompoundSpecies))) &&
                this.CompoundId == compound.CompoundId && 
                this.Code == compound.Code && 
                this.Description == compound.Description && 
                this.Ions == compound.Ions && 
                this.IsMineql == compound.IsMineql;
        }
    }
}
