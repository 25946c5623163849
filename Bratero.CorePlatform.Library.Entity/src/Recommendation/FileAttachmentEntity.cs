/*
 * Describes one file attached to a recommendation: its place in the attachment order, its name,
 * its storage location and an optional external access address, plus audit fields for the last
 * change. Both full constructors set the same core fields. Only the longer one also records the
 * source application, and neither sets the external access values.
 */
using Bratero.CorePlatform.Library.Base.Recommendation;
using System;

namespace Bratero.CorePlatform.Library.Entity.Recommendation
{
    public class FileAttachmentEntity
    {
        public long FileAttachmentId { get; set; }
        public long RecommendationId { get; set; }
        /// <summary>
        /// Position used to order attachments. The constructors store it as given, with no check on
        /// its range or uniqueness.
        /// </summary>
        public int AttachmentSortOrder { get; set; }
        public string AttachmentName { get; set; }
        public string StoragePath { get; set; }
        /// <summary>
        /// ExternalAccessUri and ExternalAccessUriType can only be filled through their setters.
        /// After construction they stay null and at the enum's default value.
        /// </summary>
        public string ExternalAccessUri { get; set; }
        public ExternalAccessUriType ExternalAccessUriType { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public SourceApplicationType SourceApplicationTypeId { get; set; }

        public FileAttachmentEntity() { }

        public FileAttachmentEntity
            (
            long fileAttachmentId,
            long recommendationId,
            Int32 attachmentSortOrder,
            string attachmentName,
            string storagePath,
            long modifiedBy,
            DateTime modifiedOn
            )
        {
            FileAttachmentId = fileAttachmentId;
            RecommendationId = recommendationId; ;
            AttachmentSortOrder = attachmentSortOrder;
            AttachmentName = attachmentName;
            StoragePath = storagePath;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }

        /// <summary>
        /// Differs from the seven-argument overload only in that it also sets
        /// SourceApplicationTypeId.
        /// </summary>
        public FileAttachmentEntity
            (
            long fileAttachmentId,
            long recommendationId,
            Int32 attachmentSortOrder,
            string attachmentName,
            string storagePath,
            long modifiedBy,
            DateTime modifiedOn,
            SourceApplicationType sourceApplicationTypeId
            )
        {
            FileAttachmentId = fileAttachmentId;
            RecommendationId = recommendationId; ;
            AttachmentSortOrder = attachmentSortOrder;
            AttachmentName = attachmentName;
            StoragePath = storagePath;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            SourceApplicationTypeId = sourceApplicationTypeId;
        }

    }
}
