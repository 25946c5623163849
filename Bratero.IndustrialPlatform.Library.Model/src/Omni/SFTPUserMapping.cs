#region References
#endregion

namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// SFTPUserMapping
    /// </summary>
    public class SFTPUserMapping
    {
        /// <summary>
        /// Gets or sets the FTP source file path.
        /// </summary>
        /// <value>
        /// The FTP source file path.
        /// </value>
        public string? FtpSourceFilePath { get; set; }

        /// <summary>
        /// Gets or sets the SFTP source directory.
        /// </summary>
        /// <value>
        /// The SFTP source directory.
        /// </value>
        public string? SftpSourceDirectory { get; set; }

        /// <summary>
        /// Gets or sets the SFTP destination directory.
        /// </summary>
        /// <value>
        /// The SFTP destination directory.
        /// </value>
        public string? SftpDestinationDirectory { get; set; }

        /// <summary>
        /// Gets or sets the SFTP bad files directory.
        /// </summary>
        /// <value>
        /// The SFTP bad files directory.
        /// </value>
        public string? SftpBadFilesDirectory { get; set; }

        /// <summary>
        /// Gets or sets the destination directory.
        /// </summary>
        /// <value>
        /// The destination directory.
        /// </value>
        public string? DestinationDirectory { get; set; }

        /// <summary>
        /// Gets or sets the bad files directory.
        /// </summary>
        /// <value>
        /// The bad files directory.
        /// </value>
        public string? BadFilesDirectory { get; set; }
        
        /// <summary>
        /// Gets or sets the Omni Bad files archive path.
        /// </summary>
        /// <value>
        /// The Omni Bad files archive path.
        /// </value>
        public string? OmniBadFilesArchivePath { get; set; }

        /// <summary>
        /// Gets or sets the Omni Processed files archive path.
        /// </summary>
        /// <value>
        /// The Omni Processed files archive path.
        /// </value>
        public string? OmniProcessedFilesArchivePath { get; set; }

        /// <summary>
        /// Gets or sets the name of the container.
        /// </summary>
        /// <value>
        /// The name of the container.
        /// </value>
        public string? OmniContainerName { get; set; }

        /// <summary>
        /// Gets or sets the section configuration database collection.
        /// </summary>
        /// <value>
        /// The section configuration database collection.
        /// </value>
        public string? SectionConfigDBCollection { get; set; }


        /// <summary>
        /// Gets or sets the name of the FTP user.
        /// </summary>
        /// <value>
        /// The name of the FTP user.
        /// </value>
        public string? FtpUserName { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        public string? Password { get; set; }

        /// <summary>
        /// Gets or sets the customer.
        /// </summary>
        /// <value>
        /// The customer.
        /// </value>
        public string? Customer { get; set; }

        /// <summary>
        /// Gets or sets the type of the format.
        /// </summary>
        /// <value>
        /// The type of the format.
        /// </value>
        public string? FormatType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is conversion to json required.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is conversion to json required; otherwise, <c>false</c>.
        /// </value>
        public bool IsConversionToJsonRequired { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is unit conversion required.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is unit conversion required; otherwise, <c>false</c>.
        /// </value>
        public bool IsUnitConversionRequired { get; set; }

        /// <summary>
        /// Gets or sets the sold to.
        /// </summary>
        /// <value>
        /// The sold to.
        /// </value>
        public string? SoldTo { get; set; }

        /// <summary>
        /// Gets or sets the ship to.
        /// </summary>
        /// <value>
        /// The ship to.
        /// </value>
        public string? ShipTo { get; set; }
    }
}
