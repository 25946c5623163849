#region References
using System.Collections.Generic;

#endregion
namespace Bratero.IndustrialPlatform.Library.Model.Omni.Condenser
{
    /// <summary>
    /// SFTPParameterUnitMapping
    /// </summary>
    public class SFTPParameterUnitMapping
    {
        /// <summary>
        /// Gets or sets the sold to.
        /// </summary>
        /// <value>
        /// The sold to.
        /// </value>
        public string SoldTo { get; set; }

        /// <summary>
        /// Gets or sets the ship to.
        /// </summary>
        /// <value>
        /// The ship to.
        /// </value>
        public string ShipTo { get; set; }


        /// <summary>
        /// Gets or sets the parameter mapping.
        /// </summary>
        public List<CondenserParameterUnitMapping>? ParameterMapping { get; set; }

    }
}
