using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.WaterServices
{
    /// <summary>
    /// Enum to define limit type.
    /// </summary>
    public enum LimitType
    {
        /// <summary>
        /// The corporate limit
        /// </summary>
        [Description("Corporate Limit")]
        CorporateLimit = 0,

        /// <summary>
        /// The industry limit
        /// </summary>
        [Description("Industry Limit")]
        IndustryLimit = 1,

        /// <summary>
        /// The corporate country limit
        /// </summary>
        [Description("CorporateCountry Limit")]
        CorporateCountryLimit = 2,

        /// <summary>
        /// The legislative limit
        /// </summary>
        [Description("Legislative Limit")]
        LegislativeRangeLimits = 3
    }
}
