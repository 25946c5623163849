/*
 * Names one measurement instance together with its sort position.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class SelectedMeasurement
    {
        public long MeasurementInstanceId { get; set; }
        public int SortOrder { get; set; }
    }
}
