using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.WaterServices.FinancialImpact
{
    /// <summary>
    /// Enum for Commitement Type.
    /// </summary>
    public enum CommitementType
    {
        /// <summary>
        /// Approved
        /// </summary>
        [Description("Approved")]
        Approved = 1,

        /// <summary>
        /// Implemented
        /// </summary>
        [Description("Implemented")]
        Implemented = 3,

        /// <summary>
        /// Final Sign Off
        /// </summary>
        [Description("Final Sign Off")]
        FinalSignOff = 4
    }
}
