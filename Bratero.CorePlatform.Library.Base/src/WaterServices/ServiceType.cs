namespace Bratero.CorePlatform.Library.Base.WaterServices;

using System.ComponentModel;

/// <summary>
/// Different Water Service Types available
/// </summary>
public enum ServiceType
{
    /// <summary>
    /// The none
    /// </summary>
    [Description("None")]
    None = 0,

    /// <summary>
    /// The water safety
    /// </summary>
    [Description("Water Safety")]
    WaterSafety = 1,

    /// <summary>
    /// The water quality
    /// </summary>
    [Description("Water Quality")]
    WaterQuality = 2,

    /// <summary>
    /// The Asset Tree Builder
    /// </summary>
    [Description("Asset Tree Builder")]
    AssetTreeBuilder = 3,

    /// <summary>
    /// The Financial Impact
    /// </summary>
    [Description("Finacial Impact")]
    FinacialImpact = 4,

    /// <summary>
    /// The Omni
    /// </summary>
    [Description("Omni")]
    Omni = 5,

    /// <summary>
    /// The Data Visualization
    /// </summary>
    [Description("Data Visualization")]
    DataVisualization = 6,

    /// <summary>
    /// The Water Flow Intelligence (WFI) 
    /// </summary>
    [Description("Water Flow Intelligence")]
    WaterFlowIntelligence = 7,

    /// <summary>
    /// The Water Flow Intelligence (WFI) Notification
    /// </summary>
    [Description("Water Flow Intelligence - Notification")]
    WaterFlowIntelligenceNotification = 8,

    /// <summary>
    /// The Water Flow Intelligence (WFI) DDL
    /// </summary>
    [Description("Water Flow Intelligence - DDL")]
    WaterFlowIntelligenceDdl = 9,

    /// <summary>
    /// The Asset Harvester Builder
    /// </summary>
    [Description("Asset Harvester Builder")]
    AssetHarvesterBuilder = 10,

    /// <summary>
    /// The Service Summary Dashboard
    /// </summary>
    [Description("Service Summary Dashboard")]
    ServiceSummaryDashboard = 11,

    /// <summary>
    /// The MyDocuments
    /// </summary>
    [Description("MyDocuments")]
    MyDocuments = 12,

    /// <summary>
    /// The Industrial Command Center
    /// </summary>
    [Description("Industrial Command Center")]
    IndustrialCommandCenter = 13,

    /// <summary>
    /// The Scale Guard Intelligence
    /// </summary>
    [Description("Scale Guard Intelligence")]
    ScaleGuardIntelligence = 14,

    /// <summary>
    /// The Water Balance Intelligence
    /// </summary>
    [Description("Water Balance Intelligence")]
    WaterBalanceIntelligence = 15,

    /// <summary>
    /// The System Assurance
    /// </summary>
    [Description("System Assurance")]
    SystemAssurance = 16,

    /// <summary>
    /// The Connected Storm
    /// </summary>
    [Description("Connected Storm")]
    ConnectedStorm = 17,

    /// <summary>
    /// The WaterWatch
    /// </summary>
    [Description("Water Watch")]
    WaterWatch = 18,

    /// <summary>
    /// The Climate Intelligence
    /// </summary>
    [Description("Climate Intelligence")]
    ClimateIntelligence = 19,

    /// <summary>
    /// The Crude Flex
    /// </summary>
    [Description("Crude Flex")]
    CrudeFlex = 20,

    /// <summary>
    /// The FSQS Sanitation Service
    /// </summary>
    [Description("FSQS Sanitation Service")]
    FSQSSanitationService = 21,


    /// <summary>
    /// E-Data in Bratero3D Services
    /// </summary>
    [Description("EData")]
    EData = 22,

    /// <summary>
    /// The Total Booth Management
    /// </summary>
    [Description("Total Booth Management")]
    TotalBoothManagemet = 23,

    /// <summary>
    /// The Artificial Intelligence
    /// </summary>
    [Description("Artificial Intelligence")]
    ArtificialIntelligence = 24,

    /// <summary>
    /// The Environmental Monitoring
    /// </summary>
    [Description("Environmental Monitoring")]
    EnvironmentalMonitoring = 25,

    /// <summary>
    /// The Fuzzy Logic Service
    /// </summary>
    [Description("Fuzzy Logic Service")]
    FuzzyLogicService = 26,

    /// <summary>
    /// FeedFlex RSA Calculation
    /// </summary>
    [Description("FeedFlex RSA Calculation")]
    FeedFlexRSACalculation = 27,

    /// <summary>
    /// The EGIC Core.
    /// </summary>
    [Description("EGIC Core")]
    EGICCore = 28,

    /// <summary>
    /// The EGIC+ Services
    /// </summary>
    [Description("EGIC+")]
    EGICPlus = 29,

    /// <summary>
    /// The Remote Interventions
    /// </summary>
    [Description("Remote Intelligence")]
    RemoteIntelligence = 30,

    /// <summary>
    /// The Territory View
    /// </summary>
    [Description("Territory View")]
    TerritoryView = 31,

    /// <summary>
    /// The Paper Premium Services
    /// </summary>
    [Description("Paper Premium Services in E3D")]
    PaperPremiumServices = 32,

    /// <summary>
    /// The EWC-Dashboard
    /// </summary>
    [Description("EWC-Dashboard")]
    BrateroWaterForClimateDashboard = 33
}
