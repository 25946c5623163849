/*
 * Holds a context point id with a measurement id, StuiId and StuiTypeId, each stored as long.
 */
namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances
{
    public class ContextMeasurementDetails
    {
        public long ContextPointId { get; set; }
        public long MeasurementId { get; set; }
        public long StuiId { get; set; }
        public long StuiTypeId { get; set; }
    }
}
