/*
 * Bundles a Title heading, one named series, a total, a chart link and a duration.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety.Portal;

public class WscpLegionellaGrowthRiskRollupModel
{
    public Title Title { get; set; }
    public Serieses Series { get; set; }
    public long TotalValue { get; set; }
    public string? ChartUrl { get; set; }
    public int Duration { get; set; }
}
