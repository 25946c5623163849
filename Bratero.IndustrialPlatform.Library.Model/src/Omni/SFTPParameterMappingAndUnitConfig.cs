#region References
using System.Collections.Generic;
using Bratero.IndustrialPlatform.Library.Model.Omni.Condenser;

#endregion
namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// SFTPParameterMappingAndUnitConfig
    /// </summary>
    public class SFTPParameterMappingAndUnitConfig
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public string? id { get; set; }      

        /// <summary>
        /// Gets or sets the tag and units mapping.
        /// </summary>
        /// <value>
        /// The tag and units mapping.
        /// </value>
        public List<SFTPParameterUnitMapping>? TagAndUnitsMapping { get; set; }
    }
}
