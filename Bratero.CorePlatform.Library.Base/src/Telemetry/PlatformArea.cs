/*
 * Areas are numbered 0 to 18 without gaps, with Platform as 0 and the default. PredictiveModel is
 * 7 here but 48 in DataSourceType, so never convert between them by number.
 */
namespace Bratero.CorePlatform.Library.Base.Telemetry
{
    public enum PlatformArea
    {
        Platform = 0,
        Ingestion = 1,
        FormattingPath = 2,
        CalculationPath = 3,
        StoragePath = 4,
        AnalyticsPath = 5,
        PlatformMonitor = 6,
        PredictiveModel = 7,
        MeasurementContextPointChanges = 8,
        CosmosDbPath = 9,
        BatchCalculation = 10,
        CommandCenter = 11,
        LiteConfig = 12,
        IC3 = 13,
        General = 14,
        Ingress = 15,
        MonitorControl = 16,
        Pipeline = 17,
        Action = 18
    }
}
