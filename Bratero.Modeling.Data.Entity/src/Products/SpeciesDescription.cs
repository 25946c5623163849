using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// A prioritised description of a species, optionally tied to a PAC.
    /// </summary>
    public class SpeciesDescription
    {
        /// <summary>
        /// Priority of the Species Description.
        /// </summary>
        public int? Priority { get; set; }

        /// <summary>
        /// Description of the Species Description
        /// </summary>
        [Required]
        [StringLength(50)]
        public string Description { get; set; }

        /// <summary>
        /// Key Species name
        /// </summary>
        [StringLength(50)]
        public string KeySpeciesDescription { get; set; }

        /// <summary>
        /// PAC of the Species
        /// </summary>
        public PAC PAC { get; set; }

        public SpeciesDescription() {}

        /// <summary>
        /// PAC is not set here, so it stays null until assigned.
        /// </summary>
        public SpeciesDescription(int? priority, string description, string keySpeciesDescription)
        {
            this.Priority = priority;
            this.Description = description;
            this.KeySpeciesDescription = keySpeciesDescription;
        }

        public override int GetHashCode()
        {
            // A null PAC, which is the state both constructors leave, contributes 0.
            return unchecked((19 * 7) + (this.PAC?.GetHashCode() ?? 0));
        }

        /// <summary>
        /// PAC is compared with ==, so this uses reference equality unless PAC overloads that
        /// operator. A null Priority equals only another null.
        /// </summary>
        public override bool Equals(object obj) => 
            (obj is SpeciesDescription c) ? 
            (this.PAC == c.PAC && this.Priority == c.Priority && this.Description == c.Description && this.KeySpeciesDescription == c.KeySpeciesDescription) : 
            false;
    }
}
