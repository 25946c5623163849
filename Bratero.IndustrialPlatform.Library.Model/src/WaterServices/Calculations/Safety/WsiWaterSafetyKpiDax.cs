/*
 * Reuses the KPI payload shape under a second type name and defines the sub-block type that
 * payload embeds.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety;

public class WsiWaterSafetyKpiDax : WsiWaterSafetyKpiApi
{
}

/// <summary>
/// Per-KPI breakdown: low, medium and high totals with their percentages, sites moved to low, a
/// trend value and status, and the overall site total.
/// </summary>
public class WsiWaterSafetyKpiSub
{
    public long totalLow { get; set; }
    public long totalMed { get; set; }
    public long totalHigh { get; set; }
    public double percentageLow { get; set; }
    public double percentageMed { get; set; }
    public double percentageHigh { get; set; }
    public long sitesMovedToLow { get; set; }
    public string? trendStatus { get; set; }
    public long totalSitesOverall { get; set; }
    public long trend { get; set; }
}
