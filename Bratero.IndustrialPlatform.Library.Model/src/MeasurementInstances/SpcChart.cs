/*
 * SpcChart options: an optional averaging time in seconds, one instance id and a conversion unit.
 */
namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

public class SpcChart
{
    public long? DataAveragingTimeInSeconds { get; set; }
    public long SelectedMeasurementInstanceId { get; set; }
    public string ConversionUnit { get; set; }
}
