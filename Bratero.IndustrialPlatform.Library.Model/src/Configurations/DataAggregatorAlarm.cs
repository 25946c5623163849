/*
 * One alarm on a tag: threshold, code, message, direction and timed deadband, all optional, with
 * an Active flag that is false by default.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Configurations
{
    public class DataAggregatorAlarm
    {
        public int? ParentTagId { get; set; }

        public double? Threshold { get; set; }

        public int? Code { get; set; }

        public string? Message { get; set; }

        public string? Direction { get; set; }

        public string? TimedDeadband { get; set; }

        public bool Active { get; set; }
    }
}
