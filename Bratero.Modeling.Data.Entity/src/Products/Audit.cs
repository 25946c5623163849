/*
 * Describes one change record: which source and ids it touched, when and by whom, and the change
 * text, with DataAnnotations limits on the strings.
 */
namespace Bratero.Modeling.Data.Entity.Products
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class Audit
    {
        [Required]
        [StringLength(50)]
        public string Source { get; set; }

        public int Id1 { get; set; }
        /// <summary>
        /// Id2 is optional; in Equals a null Id2 matches only another null.
        /// </summary>
        public int? Id2 { get; set; }

        public DateTime ModifiedOn { get; set; }

        [Required]
        [StringLength(350)]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Changes must be present but has no length limit, unlike Source and ModifiedBy.
        /// </summary>
        [Required]
        public string Changes { get; set; }

        public Audit()
        {
        }

        public Audit(string source, int id1, int? id2, DateTime modifiedOn, string modifiedBy, string changes)
        {
            this.Source = source;
            this.Id1 = id1;
            this.Id2 = id2;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
            this.Changes = changes;
        }

        /// <summary>
        /// Every Audit hashes to 19, so hashed lookups always reach Equals, which compares all six
        /// fields.
        /// </summary>
        public override int GetHashCode()
        {
            return 19;
        }

        public override bool Equals(object obj)
        {
            Audit audit = obj as Audit;

            return audit != null &&
                this.Source == audit.Source &&
                this.Id1 == audit.Id1 &&
                this.Id2 == audit.Id2 &&
                this.ModifiedOn == audit.ModifiedOn &&
                this.ModifiedBy == audit.ModifiedBy &&
                this.Changes == audit.Changes;
        }
    }
 
}
