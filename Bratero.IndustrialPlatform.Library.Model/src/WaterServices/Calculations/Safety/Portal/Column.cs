/*
 * Describes one table column as a display label and a field name.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety.Portal;

public class Column
{
    public string? label { get; set; }
    public string? fieldName { get; set; }
}
