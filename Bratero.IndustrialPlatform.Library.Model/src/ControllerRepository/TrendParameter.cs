/*
 * Query input for a site's trend data over a start and end time for one measurement instance.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ControllerRepository
{
    public class TrendParameter
    {
        public Int64 SiteCpId { get; set; }
        public DateTime StartOn { get; set; }
        public DateTime EndBefore { get; set; }
        public Int64 MeasurementIntanceId { get; set; }
    }
}
