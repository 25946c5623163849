/*
 * Histogram options: an optional bin count and one selected measurement instance id.
 */
namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

public class Histogram
{
    public int? TotalBins { get; set; }
    public long SelectedMeasurementInstanceId { get; set; }
}
