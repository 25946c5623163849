/*
 * A named list of Series points; Data may be null.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety.Portal;

public class Serieses
{
    public string? Name { get; set; }
    public List<Series>? Data { get; set; }
}
