/*
 * Holds metadata for one file attached to a recommendation: its RecommendationId link, sort
 * position, name and storage path, plus who modified it and when.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class FileAttachmentEntity
    {
        public long FileAttachmentId { get; set; }
        public long RecommendationId { get; set; }
        /// <summary>
        /// Stored as given; nothing here checks the order value for uniqueness or range.
        /// </summary>
        public int AttachmentSortOrder { get; set; }
        public string AttachmentName { get; set; }
        public string StoragePath { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }

        public FileAttachmentEntity() { }

        /// <summary>
        /// Copies each argument to its property unchanged; the parameterless constructor leaves ids
        /// at 0 and strings null.
        /// </summary>
        public FileAttachmentEntity(long fileAttachmentId,
                               long recommendationId,
                               int attachmentSortOrder,
                               string attachmentName,
                               string storagePath,
                               long modifiedBy,
                               DateTime modifiedOn)
        {
            this.FileAttachmentId = fileAttachmentId;
            this.RecommendationId = recommendationId;
            this.AttachmentSortOrder = attachmentSortOrder;
            this.AttachmentName = attachmentName;
            this.StoragePath = storagePath;
            this.ModifiedBy = modifiedBy;
            this.ModifiedOn = modifiedOn;
        }
    }
}
