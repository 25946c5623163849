/*
 * Holds one code record: its id, name, description, default message text, enable flag and audit
 * fields, all copied unchanged by the full constructor.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding MdeCodeMaster details.
    /// </summary>
    public class MdeCodeMasterEntity
    {
        public int CodeId { get; set; }

        public string CodeName { get; set; }

        public string Description { get; set; }

        public string DefaultMessage { get; set; }

        public bool IsEnabled { get; set; }

        public DateTime CreatedOn { get; set; }

        public int CreatedBy { get; set; }

        /// <summary>
        /// ModifiedBy and ModifiedOn are non-nullable here, so after the parameterless constructor
        /// a record reads 0 and DateTime.MinValue for them until they are set.
        /// </summary>
        public int ModifiedBy { get; set; }

        public DateTime ModifiedOn { get; set; }

        public MdeCodeMasterEntity()
        {
        }

        /// <summary>
        /// createdOn comes before createdBy, but modifiedBy comes before modifiedOn, so arguments
        /// must follow this exact list.
        /// </summary>
        public MdeCodeMasterEntity(int codeId, string codeName, string description, string defaultMessage, bool isEnabled, DateTime createdOn, int createdBy, int modifiedBy, DateTime modifiedOn)
        {
            CodeId = codeId;
            CodeName = codeName;
            Description = description;
            DefaultMessage = defaultMessage;
            IsEnabled = isEnabled;
            CreatedOn = createdOn;
            CreatedBy = createdBy;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }
    }
}
