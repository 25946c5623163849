namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    using Bratero.EnvisionPlatform.Library.Entity.Mde;

    /// <summary>
    /// Entity for External Data File Upload
    /// </summary>
    public class ExternalDataFileUploadLogs : ExternalDataFileUploadHistoryEntity
    {
        /// <summary>
        /// To initialize member variables
        /// </summary>
        public ExternalDataFileUploadLogs()
        {
        }

        /// <summary>
        /// To instantiate the entity for the External Data File Upload
        /// </summary>
        /// <param name="uploadId">
        /// The Upload ID
        /// </param>
        /// <param name="fileName">
        /// Name of the File
        /// </param>
        /// <param name="fileSize">
        /// The Size of the file
        /// </param>
        /// <param name="userId">
        /// The User ID
        /// </param>
        /// <param name="emailAddress">
        /// Email Address of the user
        /// </param>
        /// <param name="firstName">
        /// The First Name of the user
        /// </param>
        /// <param name="lastName">
        /// The Last name of the user
        /// </param>
        public ExternalDataFileUploadLogs(long uploadId, string fileName, string fileSize, int userId, string emailAddress, string firstName, string lastName) : base(uploadId, fileName, fileSize, userId, emailAddress, firstName, lastName)
        {
        }
    }
}
