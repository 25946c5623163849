/*
 * Holds a title, summary text, a count of positive results stored as a string, and a colour.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety.Portal;

public class LegionellaPositiveTestResults
{
    public string? Title { get; set; }
    public string? SummaryInformation { get; set; }
    public string? NumberOfPositiveResults { get; set; }
    public string? Color { get; set; }
}
