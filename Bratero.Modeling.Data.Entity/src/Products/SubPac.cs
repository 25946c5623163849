using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// A sub-classification under a PAC. ProductMaster reads its Code and its PAC's Code.
    /// </summary>
    public class SubPAC
    {
        /// <summary>
        /// Primary Key for SubPAC
        /// </summary>
        [JsonProperty]
        public int SubPACId { get; internal set; }

        /// <summary>
        /// SubPAC Code
        /// </summary>
        [StringLength(10)]
        public string Code { get; set; }

        /// <summary>
        /// Subpac Description
        /// </summary>
        [StringLength(200)]
        public string Description { get; set; }

        /// <summary>
        /// Does the associated subpac have a slug dose
        /// </summary>
        public bool HasSlugDose { get; set; }

        /// <summary>
        /// Associated PAC of sub pac
        /// </summary>
        public PAC PAC { get; set; }

        public SubPAC() { }

        /// <summary>
        /// PAC is not taken here and remains null until assigned.
        /// </summary>
        public SubPAC(int subPACId, string code, string description, bool hasSlugDose)
        {
            this.SubPACId = subPACId;
            this.Code = code;
            this.Description = description;
            this.HasSlugDose = hasSlugDose;
        }

        public override int GetHashCode()
        {
            // This is 133 plus SubPACId. For example, id 10 gives 143.
            return unchecked((19 * 7) + this.SubPACId.GetHashCode());
        }

        /// <summary>
        /// PAC is compared with ==, so two SubPACs pointing at separate but identical PAC objects
        /// may compare unequal.
        /// </summary>
        public override bool Equals(object obj) => (obj is SubPAC c) ? 
            (this.PAC == c.PAC && this.SubPACId == c.SubPACId && this.Code == c.Code && 
            this.Description == c.Description && this.HasSlugDose == c.HasSlugDose) : 
            false;
    }
}
