/*
 * Pairs a list of port info entries with a list of measurements. Both start empty, and the
 * two-argument constructor replaces them with the given lists, including null.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Quality
{
    public class WqPort
    {
        public List<WqPortInfo> PortInfo { get; set; } = new List<WqPortInfo>();
        public List<WqMeasurement> Measurements { get; set; } = new List<WqMeasurement>();

        public WqPort()
        {
        }

        public WqPort(List<WqPortInfo> portInfo, List<WqMeasurement> measurements)
        {
            PortInfo = portInfo;
            Measurements = measurements;
        }
    }
}
