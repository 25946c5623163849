/*
 * A titled list of WaterMgmtPlanSummary entries with a chart link.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety.Portal;

public class WscpSiteAssetCount
{
    public string? Title { get; set; }
    public List<WaterMgmtPlanSummary>? Data { get; set; }
    public string? ChartURL { get; set; }
}
