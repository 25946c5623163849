/*
 * Describes one context point category: its enum id, a sort position and two names of up to 128
 * characters each. ModifiedOn is kept out of JSON.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Bratero.CybeDor.Azure.Core.Library.Base.Contextualization;
using Newtonsoft.Json;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization
{
    public class ContextPointCategoryEntity
    {
        public ContextPointCategoryId ContextPointCategoryId { get; set; }
        public int SortOrder { get; set; }

        /// <summary>
        /// StringLength is checked only when a DataAnnotations validator runs. Assigning a longer
        /// string to this property does not fail.
        /// </summary>
        [StringLength(128)]
        public string DefaultCategoryName { get; set; }

        [StringLength(128)]
        public string CategoryResourceName { get; set; }

        [JsonIgnore] 
        public DateTime ModifiedOn { get; set; }

        public ContextPointCategoryEntity()
        {
            
        }

        public ContextPointCategoryEntity(int contextPointCategoryId, int sortOrder, string defaultCategoryName,
            string categoryResourceName, DateTime modifiedOn)
        {
            // The int is cast without a range check. A value with no matching
            // ContextPointCategoryId member is stored unchanged rather than throwing.
            this.ContextPointCategoryId = (ContextPointCategoryId)contextPointCategoryId;
            this.SortOrder = sortOrder;
            this.DefaultCategoryName = defaultCategoryName;
            this.CategoryResourceName = categoryResourceName;
            this.ModifiedOn = modifiedOn;
        }
    }
}
