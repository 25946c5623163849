/*
 * Scatter options: horizontal and vertical measurement instance ids and a regression-line flag.
 */
namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

public class Scatter
{
	public long HorizontalSelectedMeasurementInstanceId { get; set; }
	public long VerticalSelectedMeasInstanceId { get; set; }
	public bool DisplayRegLine { get; set; }
}
