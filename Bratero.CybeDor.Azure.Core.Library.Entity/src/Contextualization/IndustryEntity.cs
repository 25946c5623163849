/*
 * Describes one industry row: an int id, Sinc and Sbu strings limited to 16 and 50 characters, and
 * two names of up to 128 characters each. It also holds ModifiedOn and Feed, and both are kept out
 * of JSON.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization
{
    public class IndustryEntity
    {
        public int IndustryId { get; set; }
        [StringLength(16)]
        public string Sinc { get; set; }
        [StringLength(50)]
        public string Sbu { get; set; }
        [StringLength(128)]
        public string DefaultIndustryName { get; set; }
        [StringLength(128)]
        public string IndustryResourceName { get; set; }
        [JsonIgnore]
        public  DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Feed carries two attributes. Newtonsoft.Json ignores it, and DataAnnotations validation,
        /// when run, limits it to 32 characters.
        /// </summary>
        [JsonIgnore]
        [StringLength(32)]
        public string Feed { get; set; }

        public IndustryEntity()
        {
            
        }

        /// <summary>
        /// The parameter order follows the property order, with feed last after modifiedOn.
        /// </summary>
        public IndustryEntity(int industryId, string sinc, string sbu, string defaultIndustryName, string industryResourceName, DateTime modifiedOn, string feed)
        {
            this.IndustryId = industryId;
            this.Sinc = sinc;
            this.Sbu = sbu;
            this.DefaultIndustryName = defaultIndustryName;
            this.IndustryResourceName = industryResourceName;
            this.ModifiedOn = modifiedOn;
            this.Feed = feed;
        }
    }
}
