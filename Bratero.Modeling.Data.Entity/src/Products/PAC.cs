/*
 * Represents a code with an optional description, keyed by PACId and compared on all three fields.
 */
namespace Bratero.Modeling.Data.Entity.Products
{
    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;

    public class PAC
    {
        [JsonProperty]
        public int PACId { get; internal set; }

        /// <summary>
        /// Code is required and capped at 10 characters, Description at 100.
        /// </summary>
        [Required]
        [StringLength(10)]
        public string Code { get; set; }

        [StringLength(100)]
        public string Description { get; set; }

        public PAC()
        {
        }

        public PAC(int pacId, string code, string description)
        {
            this.PACId = pacId;
            this.Code = code;
            this.Description = description;
        }

        /// <summary>
        /// Only PACId feeds the hash; for PACId 42 the result is 133 + 42 = 175.
        /// </summary>
        public override int GetHashCode()
        {
            return unchecked((19 * 7) + this.PACId.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            PAC pac = obj as PAC;
            return pac != null &&
                this.PACId == pac.PACId &&
                this.Code == pac.Code &&
                this.Description == pac.Description;
        }
    }
}
