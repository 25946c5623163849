/*
 * Totals sites by low, medium and high Legionella growth risk, with a percentage for each band.
 * The parameterized constructor takes int counts, which widen to long. It leaves CompliancePct and
 * PerformancePct at 0. PercentageMed and PercentageHigh are nullable, though the constructor
 * passes plain doubles.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety.Portal;

public class WscpLegionellaGrowthRiskRollup
{
    public WscpLegionellaGrowthRiskRollup()
    {

    }

    public WscpLegionellaGrowthRiskRollup(int totalSiteCount, int totalLow, int totalMedium, int totalHigh, double percentageLow, double percentageMed, double percentageHigh)
    {
        TotalLow = totalLow;
        TotalMedium = totalMedium;
        TotalHigh = totalHigh;
        PercentageLow = percentageLow;
        PercentageMed = percentageMed;
        PercentageHigh = percentageHigh;
        TotalSiteCount = totalSiteCount;
    }

    public long TotalLow { get; set; }
    public long TotalMedium { get; set; }
    public long TotalHigh { get; set; }
    public double CompliancePct { get; set; }
    public double PerformancePct { get; set; }
    public long TotalSiteCount { get; set; }
    public double PercentageLow { get; set; }
    public double? PercentageMed { get; set; }
    public double? PercentageHigh { get; set; }
}
