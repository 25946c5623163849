/*
 * A titled list of LegionellaSummary entries with a chart link.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety.Portal;

public class WscpSiteSummary
{
    public string? Title { get; set; }
    public List<LegionellaSummary>? Data { get; set; }
    public string? ChartURL { get; set; }
}
