/*
 * Pairs an attachment's stored metadata from FileAttachmentEntity with its raw bytes in
 * FileContent.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class FileAttachment : FileAttachmentEntity
    {
        /// <summary>
        /// No constructor sets this, so it is null until the caller assigns the content.
        /// </summary>
        public Byte[] FileContent { get; set; }

        public FileAttachment() { }

        /// <summary>
        /// Forwards all seven metadata values to the base unchanged.
        /// </summary>
        public FileAttachment(long fileAttachmentId,
                               long recommendationId,
                               int attachmentSortOrder,
                               string attachmentName,
                               string storagePath,
                               long modifiedBy,
                               DateTime modifiedOn) :
                               base(fileAttachmentId,
                               recommendationId,
                               attachmentSortOrder,
                               attachmentName,
                               storagePath,
                               modifiedBy,
                               modifiedOn)
        { }
    }
}
