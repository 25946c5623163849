/*
 * A text and label pair, used as the heading of the growth-risk rollup model.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety.Portal;

public class Title
{
    public string? Text { get; set; }
    public string? Label { get; set; }
}
