/*
 * Holds a titled summary entry with information text, a status string and a colour.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety.Portal;

public class WaterMgmtPlanSummary
{
    public string? Title { get; set; }
    public string? SummaryInformation { get; set; }
    public string? Status { get; set; }
    public string? Color { get; set; }
}
