/*
 * Names a measurement and lists its WqStui entries. The list starts empty, but the three-argument
 * constructor replaces it with the given list, which may be null.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Quality
{
    public class WqMeasurement
    {
        public long? MeasurementId { get; set; }
        public string MeasurementName { get; set; }
        public List<WqStui> Stui { get; set; } = new List<WqStui>();

        public WqMeasurement()
        {
        }

        public WqMeasurement(long? measurementId, string measurementName, List<WqStui> stui)
        {
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            Stui = stui;
        }
    }
}
