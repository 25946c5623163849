
/*
 * Records one uploaded file together with the uploading user's id, address and names, as settable
 * properties.
 */
namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding ExternalDataFileUploadHistory details.
    /// </summary>
    public class ExternalDataFileUploadHistoryEntity
    {
        /// <summary>
        /// UploadId is a long, while UserId is an int.
        /// </summary>
        public long UploadId { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// The size is held as text, so any unit or formatting is kept as supplied and no
        /// arithmetic is done on it here.
        /// </summary>
        public string FileSize { get; set; }

        public int UserId { get; set; }

        public string EmailAddress { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public ExternalDataFileUploadHistoryEntity()
        {
        }

        public ExternalDataFileUploadHistoryEntity(long uploadId, string fileName, string fileSize, int userId, string emailAddress, string firstName, string lastName)
        {
            UploadId = uploadId;
            FileName = fileName;
            FileSize = fileSize;
            UserId = userId;
            EmailAddress = emailAddress;
            FirstName = firstName;
            LastName = lastName;
        }
    }
}
