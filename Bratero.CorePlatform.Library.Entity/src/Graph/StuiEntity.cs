using Newtonsoft.Json;
using System;

namespace Bratero.CorePlatform.Library.Entity.Graph
{
    /// <summary>
    /// <para>Entity Name - StuiEntity</para>
    /// <para>Type - static</para>
    /// <para>DB table / sp type - Fct_STUI </para>
    /// <para>Description - STUI entity</para>
    /// </summary>
    public class StuiEntity
    {
        /// <summary>
        /// STUI id
        /// </summary>
        public int? StuiId { get; set; }

        /// <summary>
        /// STUI type identifier
        /// </summary>
        public short? StuiTypeId { get; set; }

        /// <summary>
        /// STUI name
        /// </summary>
        public string StuiName { get; set; }

        /// <summary>
        /// Resource name
        /// </summary>
        public string ResourceName { get; set; }

        /// <summary>
        /// Created by
        /// </summary>
        [JsonIgnore]
        public long CreatedBy { get; set; }

        /// <summary>
        /// Created on
        /// </summary>
        [JsonIgnore]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Modified by
        /// </summary>
        [JsonIgnore]
        public long ModifiedBy { get; set; }

        /// <summary>
        /// Modified on
        /// </summary>
        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// parameterless constructor
        /// </summary>
        public StuiEntity() { }


        /// <summary>
        /// Audit fields are set here but never serialized, because they are marked JsonIgnore.
        /// </summary>
        public StuiEntity(int? stuiId, short? stuiTypeId, string stuiName, string resourceName, long createdBy, 
            DateTime createdOn, long modifiedBy, DateTime modifiedOn)
        {
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
            StuiName = stuiName;
            ResourceName = resourceName;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }
    }
}
