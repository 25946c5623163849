using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.WaterServices
{
    /// <summary>
    /// Enum to define service plan type.
    /// </summary>
    public enum ServicePlanType
    {
        /// <summary>
        /// None service plan type
        /// </summary>
        [Description("None")]
        None = 0,

        /// <summary>
        /// Intelligence service plan type
        /// </summary>
        [Description("Water Safety Intelligence")]
        Intelligence = 1,

        /// <summary>
        /// IntelligencePro service plan type
        /// </summary>
        [Description("Water Safety Intelligence Pro")]
        IntelligencePro = 2
    }
}
