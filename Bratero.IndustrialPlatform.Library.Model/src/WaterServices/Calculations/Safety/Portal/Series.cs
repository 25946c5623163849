/*
 * One chart data point: a segment, its label, a whole-number value and a colour.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety.Portal;

public class Series
{
    public string? Segment { get; set; }
    public string? Label { get; set; }
    public long Value { get; set; }
    public string? Color { get; set; }
}
