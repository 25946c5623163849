using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// A business unit with an id and a short code. The code is limited to 10 characters by
    /// validation only, not by the setter.
    /// </summary>
    public class SBU
    {
        /// <summary>
        /// Primary key of the SBU
        /// </summary>
        [JsonProperty]
        public int SBUId { get; internal set; }

        /// <summary>
        /// Business Unit code
        /// </summary>
        [Required]
        [StringLength(10)]
        public string Code { get; set; }

        public SBU() { }

        /// <summary>
        /// Helper constructor for easily importing regional entity's that
        /// we've already parsed into values.
        /// </summary>
        public SBU(int sbuId, string code)
        {
            SBUId = sbuId;
            Code = code;
        }


        public override int GetHashCode()
        {
            // Hashing uses only SBUId. Equality also requires Code to match.
            return unchecked((19 * 7) + this.SBUId.GetHashCode());
        }

        /// <summary>
        /// Null or a non-SBU object compares unequal.
        /// </summary>
        public override bool Equals(object obj) => (obj is SBU c) ? (this.SBUId == c.SBUId && this.Code == c.Code) : false;
    }
}
