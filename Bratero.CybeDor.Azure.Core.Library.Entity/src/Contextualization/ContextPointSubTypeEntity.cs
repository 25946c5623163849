/*
 * Describes one subtype within a context point type. Its key is the ContextPointTypeId enum plus
 * an int subtype id. It also holds a default name and a resource name of up to 128 characters
 * each, and ModifiedOn, which is hidden from JSON.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Contextualization;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization
{
    public class ContextPointSubTypeEntity
    {
        public ContextPointTypeId ContextPointTypeId { get; set; }
        /// <summary>
        /// This is a plain int, not constrained by any enum. It is stored alongside
        /// ContextPointTypeId rather than on its own.
        /// </summary>
        public int ContextPointSubTypeId { get; set; }
        [StringLength(128)]
        public string DefaultContextPointSubTypeName { get; set; }
        [StringLength(128)]
        public string ContextPointSubTypeResourceName { get; set; }
        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }

        public ContextPointSubTypeEntity()
        {
            
        }

        public ContextPointSubTypeEntity(int contextPointTypeId, int contextPointSubTypeId, string defaultContextPointSubTypeName, string contextPointSubTypeResourceName, DateTime modifiedOn)
        {
            // This is the same unchecked int-to-enum cast used by the other entities: any int is
            // accepted.
            this.ContextPointTypeId = (ContextPointTypeId)contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
            this.DefaultContextPointSubTypeName = defaultContextPointSubTypeName;
            this.ContextPointSubTypeResourceName  = contextPointSubTypeResourceName;
            this.ModifiedOn = modifiedOn;
        }
    }
}
