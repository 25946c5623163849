using System;
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{

    /// <summary>
    /// A name and value tag attached to one context point.
    /// </summary>
    public class ContextPointTagEntity
    {
        /// <summary>
        /// Gets or sets the unique/auto-gen ID
        /// </summary>
        public long ContextPointTagId { get; set; }

        /// <summary>
        /// Gets or sets the ID of the context point
        /// </summary>
        public long ContextPointId { get; set; }

        /// <summary>
        /// Gets or sets the Tag type Id
        /// </summary>
        public ContextPointTagType ContextPointTagTypeId { get; set; }

        /// <summary>
        /// Gets or sets the Tag Name
        /// </summary>
        public string TagName { get; set; }

        /// <summary>
        /// Gets or sets Tag Value
        /// </summary>
        public string TagValue { get; set; }

        /// <summary>
        /// Gets or sets the  modified on
        /// </summary>
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the  modified by
        /// </summary>
        public long ModifiedBy { get; set; }


        /// <summary>
        /// default constructor for context entity
        /// </summary>
        public ContextPointTagEntity()
        { }

        /// <summary>
        /// Constructor used for the context point tag entity
        /// </summary>
        /// <param name="tagId">Unique identifier describing the Tag</param>
        /// <param name="contextPointId">ContextPoint Id corresponding to the type</param>
        /// <param name="tagTypeId">Type Id for which Tag Is created</param>
        /// <param name="tagName">Tag name </param>
        /// <param name="tagValue">Tag value name </param>
        /// <param name="modifiedOn">Date of entry</param>
        /// <param name="modifiedBy">User Id adding Tag</param>
        public ContextPointTagEntity(long tagId, long contextPointId, int tagTypeId, string tagName, string tagValue, DateTime modifiedOn, long modifiedBy)
        {
            ContextPointTagId = tagId;
            ContextPointId = contextPointId;
            // The integer is cast to the enum with no range check, so an undefined id is stored as
            // a bare numeric enum value instead of throwing.
            ContextPointTagTypeId = (ContextPointTagType)tagTypeId;
            TagName = tagName;
            TagValue = tagValue;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
        }
    }
}
