using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Notifications
{
    /// <summary>
    /// Enum with the WSI corporate notification types
    /// </summary>
    public enum WsiCorporateNotification
    {
        /// <summary>
        /// High Legionella Risk
        /// </summary>
        [Description("High Legionella Risk")]
        HighLegionellaRisk = 0,

        /// <summary>
        /// Medium Legionella Risk
        /// </summary>
        [Description("Medium Legionella Risk")]
        MediumLegionellaRisk = 1,

        /// <summary>
        /// Low Legionella Risk
        /// </summary>
        [Description("Low Legionella Risk")]
        LowLegionellaRisk = 2,

        /// <summary>
        /// High Compliance
        /// </summary>
        [Description("High Compliance")]
        HighCompliance = 3,

        /// <summary>
        /// Medium Compliance
        /// </summary>
        [Description("Medium Compliance")]
        MediumCompliance = 4,

        /// <summary>
        /// Low Compliance
        /// </summary>
        [Description("Low Compliance")]
        LowCompliance = 5,

        /// <summary>
        /// High Performance
        /// </summary>
        [Description("High Performance")]
        HighPerformance = 6,

        /// <summary>
        /// Medium Performance
        /// </summary>
        [Description("Medium Performance")]
        MediumPerformance = 7,

        /// <summary>
        /// Low Performance
        /// </summary>
        [Description("Low Performance")]
        LowPerformance = 8,

        /// <summary>
        /// Positive Legionella Test Result
        /// </summary>
        [Description("Positive Legionella Test Result")]
        PositiveLegionellaTestResult = 9,

        /// <summary>
        /// Non-Detect Legionella Test Result
        /// </summary>
        [Description("Non-Detect Legionella Test Result")]
        NonDetectLegionellaTestResult = 10,

        /// <summary>
        /// KpisWeekly
        /// </summary>
        [Description("KPIs Weekly")]
        KPIsWeekly = 11,

        /// <summary>
        /// KpisBiWeekly
        /// </summary>
        [Description("KPIs Bi-Weekly")]
        KPIsBiWeekly = 12,

        /// <summary>
        /// KpisMonthly
        /// </summary>
        [Description("KPIs Monthly")]
        KPIsMonthly = 13,

        /// <summary>
        /// KpisBiMonthly
        /// </summary>
        [Description("KPIs Bi-Monthly")]
        KPIsBiMonthly = 14,

        /// <summary>
        /// KpisQuarterly
        /// </summary>
        [Description("KPIs Quarterly")]
        KPIsQuarterly = 15,

        /// <summary>
        /// KpisBiAnnually
        /// </summary>
        [Description("KPIs Bi-Annually")]
        KPIsBiAnnually = 16,

        /// <summary>
        /// KpisAnnually
        /// </summary>
        [Description("KPIs Annually")]
        KPIsAnnually = 17

    }
}
