/*
 * Describes one context point type, keyed by the ContextPointTypeId enum, with a default name and
 * a resource name of up to 128 characters each. ModifiedOn is hidden from JSON.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Contextualization;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization
{
    public class ContextPointTypeEntity
    {
        public ContextPointTypeId ContextPointTypeId { get; set; }
        [StringLength(128)]
        public string DefaultContextPointTypeName { get; set; }
        [StringLength(128)]
        public string ContextPointTypeResourceName { get; set; }
        [JsonIgnore]
        public  DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Lets Newtonsoft.Json build the object before it sets the properties one by one.
        /// </summary>
        public ContextPointTypeEntity()
        {
            
        }

        public ContextPointTypeEntity(int contextPointTypeId, string defaultContextPointTypeName, string contextPointTypeResourceName, DateTime modifiedOn)
        {
            // The cast is unchecked: any int is accepted, including one with no named enum member.
            this.ContextPointTypeId = (ContextPointTypeId)contextPointTypeId;
            this.DefaultContextPointTypeName = defaultContextPointTypeName;
            this.ContextPointTypeResourceName = contextPointTypeResourceName;
            this.ModifiedOn = modifiedOn;
        }
    }
}
