/*
 * Holds a named group keyed by an integer id, with validation limits on its text and value
 * equality over all three fields.
 */
namespace Bratero.Modeling.Data.Entity.Products
{
    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;

    public class APSGroup
    {
        [JsonProperty]
        public int APSGroupId { get; internal set; }

        [Required]
        [StringLength(50)]
        public string Name { get; set; }

        [StringLength(100)]
        public string Description { get; set; }
        
        public APSGroup()
        {
            
        }

        public APSGroup(int apsGroupId, string name, string description)
        {
            this.APSGroupId = apsGroupId;
            this.Name = name;
            this.Description = description;
        }

        /// <summary>
        /// The hash depends only on APSGroupId, which Equals also compares, so equal groups hash
        /// alike; id 5 gives 133 + 5 = 138, and unchecked keeps large ids wrapping instead of
        /// throwing.
        /// </summary>
        public override int GetHashCode()
        {
            return unchecked((19 * 7) + this.APSGroupId.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            APSGroup apsGroup = obj as APSGroup;

            return apsGroup != null && 
                apsGroup.APSGroupId == this.APSGroupId &&
                apsGroup.Name == this.Name &&
                apsGroup.Description == this.Description;
        }
    }
}
