/*
 * Model of a file attached to a recommendation, adding the file's bytes to the entity fields kept
 * in the base. No constructor fills FileContent, so callers must set it separately.
 */
using System;
using Bratero.CorePlatform.Library.Base.Recommendation;
using Bratero.CorePlatform.Library.Entity.Recommendation;

namespace Bratero.CorePlatform.Library.Model.Recommendation;

public class FileAttachment: FileAttachmentEntity
{
    public byte[] FileContent { get; set; }

    public FileAttachment() { }

    public FileAttachment(long fileAttachmentId, long recommendationId, int attachmentSortOrder,
        string attachmentName, string storagePath, long modifiedBy, DateTime modifiedOn)
            : base(fileAttachmentId, recommendationId, attachmentSortOrder, attachmentName,
                  storagePath, modifiedBy, modifiedOn) { }

    public FileAttachment(long fileAttachmentId, long recommendationId, int attachmentSortOrder,
        string attachmentName, string storagePath, long modifiedBy, DateTime modifiedOn, short sourceApplicationTypeId)
            : base(fileAttachmentId, recommendationId, attachmentSortOrder, attachmentName,
                  storagePath, modifiedBy, modifiedOn, (SourceApplicationType)sourceApplicationTypeId) { }

    /// <summary>
    /// Takes no attachment id and does not set FileAttachmentId. Every other field is assigned here
    /// one by one instead of going through a base constructor.
    /// </summary>
    public FileAttachment(long recommendationId, int attachmentSortOrder, string attachmentName, string storagePath,
                          long modifiedBy, DateTime modifiedOn, short sourceApplicationTypeId)
    {
        RecommendationId = recommendationId;
        AttachmentSortOrder = attachmentSortOrder;
        AttachmentName = attachmentName;
        StoragePath = storagePath;
        ModifiedBy = modifiedBy;
        ModifiedOn = modifiedOn;
        SourceApplicationTypeId = (SourceApplicationType)sourceApplicationTypeId;
    }

    /// <summary>
    /// Only the path and the id are set. Convert.ToInt64 rounds a fractional decimal to the nearest
    /// integer, with ties going to the even one, so 12.5 gives 12. It throws OverflowException
    /// outside the long range.
    /// </summary>
    public FileAttachment(string storagePath, decimal attachementId)
    {
        StoragePath = storagePath;
        FileAttachmentId = Convert.ToInt64(attachementId);
    }
}
