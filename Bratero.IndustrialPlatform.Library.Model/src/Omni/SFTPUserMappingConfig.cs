#region References
using System.Collections.Generic;

#endregion
namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// SFTPUserMappingConfig
    /// </summary>
    public class SFTPUserMappingConfig
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public string? id { get; set; }

        /// <summary>
        /// Gets or sets the SFTP user mapping.
        /// </summary>
        /// <value>
        /// The SFTP user mapping.
        /// </value>
        public List<SFTPUserMapping>? SFTPUserMapping { get; set; }
    }
}
