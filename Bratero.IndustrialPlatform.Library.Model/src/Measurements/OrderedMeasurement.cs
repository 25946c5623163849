/*
 * Places one measurement and its STUI/STUI type at a numbered position given by Order.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class OrderedMeasurement
    {
        public int MeasurementId { get; set; }
        public int StuiId { get; set; }
        public int StuiTypeId { get; set; }
        public int Order { get; set; }
    }
}
