/*
 * Lists the platform services that can be enabled and pairs each with a display label through
 * System.ComponentModel's DescriptionAttribute, where the label can differ from the member name.
 * No member has an explicit value, so the underlying integers follow declaration order from zero.
 */
using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Model.Reporting;

public enum ServicesEnabledEnum
{
    /// <summary>
    /// None is zero, so it is also the default value of any uninitialised field of this enum type.
    /// </summary>
    [Description("None")]
    None,
    [Description("Water Safety")]
    WaterSafety,
    [Description("Water Quality")]
    WaterQuality,
    [Description("Asset Tree Builder")]
    AssetTreeBuilder,
    [Description("Financial Impact")]
    FinancialImpact,
    [Description("Omni")]
    Omni,
    [Description("Data Visualization")]
    DataVisualization,
    [Description("Water Flow Intelligence")]
    WaterFlowIntelligence,
    [Description("Water Flow Intelligence - Notification")]
    WaterFlowIntelligenceNotification,
    [Description("Water Flow Intelligence - DDL")]
    WaterFlowIntelligenceDdl,
    [Description("Asset Harvester Builder")]
    AssetHarvesterBuilder,
    [Description("Service Summary Dashboard")]
    ServiceSummaryDashboard,
    [Description("MyDocuments")]
    MyDocuments,
    [Description("Industrial Command Center")]
    IndustrialCommandCenter,
    [Description("Scale Guard Intelligence")]
    ScaleGuardIntelligence,
    [Description("Water Balance Intelligence")]
    WaterBalanceIntelligence,
    /// <summary>
    /// New members added after this one keep existing numbers; inserting one earlier shifts every
    /// later value.
    /// </summary>
    [Description("System Assurance")]
    SystemAssurance
}
