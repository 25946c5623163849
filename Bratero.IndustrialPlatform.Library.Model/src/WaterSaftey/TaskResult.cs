/*
 * Describes one task definition for a context point type and subtype. TaskFrequency and
 * ContextPointId are nullable, so a task can lack a frequency or a bound context point.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterSaftey
{
    public class TaskResult
    {
        public long TaskId { get; set; }
        public long TaskTypeId { get; set; }
        public long ContextPointTypeId { get; set; }
        public long ContextPointSubTypeId { get; set; }
        public long? TaskFrequency { get; set; }
        public string TaskName { get; set; }
        public bool IsEnabled { get; set; }
        public long? ContextPointId { get; set; }
        public string ContextPointTypeName { get; set; }
        public string ContextPointSubTypeName { get; set; }
    }
}
