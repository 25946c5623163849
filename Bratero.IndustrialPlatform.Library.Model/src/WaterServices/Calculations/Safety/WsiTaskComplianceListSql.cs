/*
 * Holds one task-compliance row: context point, task type, account, system, asset and task names,
 * frequency, and days in compliance out of total days. There is no parameterless constructor, so
 * every instance is built through the nine-argument one.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety;

public class WsiTaskComplianceListSql
{
    /// <summary>
    /// The string parameters are declared non-nullable while the properties are nullable, and no
    /// value is checked before it is stored.
    /// </summary>
    public WsiTaskComplianceListSql(long contextPointId, string taskType, string accountName, string systemName, string assetName, string taskName, int frequency, int daysInCompliance, int totalDays)
    {
        TaskCompliance_ContextPointId = contextPointId;
        TaskCompliance_TaskType = taskType;
        TaskCompliance_AccountName = accountName;
        TaskCompliance_SystemName = systemName;
        TaskCompliance_AssetName = assetName;
        TaskCompliance_TaskName = taskName;
        TaskCompliance_Frequency = frequency;
        TaskCompliance_DaysInCompliance = daysInCompliance;
        TaskCompliance_TotalDays = totalDays;
    }

    public long TaskCompliance_ContextPointId { get; set; }
    public string? TaskCompliance_TaskType { get; set; }
    public string? TaskCompliance_AccountName { get; set; }
    public string? TaskCompliance_SystemName { get; set; }
    public string? TaskCompliance_AssetName { get; set; }
    public string? TaskCompliance_TaskName { get; set; }
    public int TaskCompliance_Frequency { get; set; }
    public int TaskCompliance_DaysInCompliance { get; set; }
    public int TaskCompliance_TotalDays { get; set; }
}
