using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Notifications
{
    /// <summary>
    /// Enum for display notification type.
    /// </summary>
    public enum WsiSiteNotification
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
        /// Compliance Past Due
        /// </summary>
        [Description("Compliance Past Due")]
        CompliancePastDue = 11,

        /// <summary>
        /// KPIs Weekly
        /// </summary>
        [Description("KPIs Weekly")]
        KPIsWeekly = 12,

        /// <summary>
        /// KPIs Bi-Weekly
        /// </summary>
        [Description("KPIs Bi-Weekly")]
        KPIsBiWeekly = 13,

        /// <summary>
        /// KPIs Monthly
        /// </summary>
        [Description("KPIs Monthly")]
        KPIsMonthly = 14,

        /// <summary>
        /// KPIs Bi-Monthly
        /// </summary>
        [Description("KPIs Bi-Monthly")]
        KPIsBiMonthly = 15,

        /// <summary>
        /// KPIs Quarterly
        /// </summary>
        [Description("KPIs Quarterly")]
        KPIsQuarterly = 16,

        /// <summary>
        /// KPIs Bi-Annually
        /// </summary>
        [Description("KPIs Bi-Annually")]
        KPIsBiAnnually = 17,

        /// <summary>
        /// KPIs Annually
        /// </summary>
        [Description("KPIs Annually")]
        KPIsAnnually = 18,

        /// <summary>
        /// Compliance Reminder
        /// </summary>
        [Description("Compliance Reminder")]
        ComplianceReminder = 19,
    }
}
