using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.WaterServices
{
    /// <summary>
    /// Enum for type of KPI.
    /// </summary>
    public enum KpiType
    {
        /// <summary>
        /// Legionella Growth Risk KPI
        /// </summary>
        LegionellaGrowthRisk,

        /// <summary>
        /// Legionella Test Results KPI
        /// </summary>
        LegionellaTestResults,

        /// <summary>
        /// Performance Corporate KPI
        /// </summary>
        PerformanceCorporate,

        /// <summary>
        /// Performance Industry KPI
        /// </summary>
        PerformanceIndustry,

        /// <summary>
        /// Compliance Corporate KPI
        /// </summary>
        ComplianceCorporate,

        /// <summary>
        /// Compliance Industry KPI
        /// </summary>
        ComplianceIndustry,

        /// <summary>
        /// Overall KPI
        /// </summary>
        WaterSafetyOverall,

        /// <summary>
        /// Performance KPI
        /// </summary>
        [Description("Performance")]
        Performance,

        /// <summary>
        /// Compliance KPI
        /// </summary>
        [Description("Compliance")]
        Compliance,
    }
}
