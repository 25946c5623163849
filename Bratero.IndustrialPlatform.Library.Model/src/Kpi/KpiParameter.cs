/*
 * Plain holder of a measurement's id and name, its Stui name and its source type.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Kpi
{
    public class KpiParameter
    {
        public long MeasurementId { get; set; }
        public string MeasurementName { get; set; }
        public string StuiName { get; set; }
        public string SourceType { get; set; }
    }
}
