using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.WaterServices
{
    /// <summary>
    /// Enum to define calculation level.
    /// </summary>
    public enum CalculationLevel
    {
        /// <summary>
        /// The water quality asset calculation
        /// </summary>
        [Description("Wq Asset")]
        WqAssetCalculation,

        /// <summary>
        /// The water safety corporate calculation
        /// </summary>
        [Description("Wsi Corporate")]
        WsiCorporateCalculation,

        /// <summary>
        /// The water safety industry calculation
        /// </summary>
        [Description("Wsi Industry")]
        WsiIndustryCalculation,

        /// <summary>
        /// The water safety legislative calculation
        /// </summary>
        [Description("Wsi Legislative")]
        WsiLegislativeCalculation
    }
}
