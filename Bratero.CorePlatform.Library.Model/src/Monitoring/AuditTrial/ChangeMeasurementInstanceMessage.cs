/*
 * Records a change to a measurement instance mapping: from and to instance ids, old and new start
 * and end times, modification time, and a non-nullable cold-path flag.
 */
namespace Bratero.CorePlatform.Library.Model.Monitoring.AuditTrial
{
    public class ChangeMeasurementInstanceMessage
    {
        public long? FromMeasurementInstanceId { get; set; }
        public long? ToMeasurementInstanceId { get; set; }
        public DateTime? OldStartOn { get; set; }
        public DateTime? OldEndOn { get; set; }
        public DateTime? NewStartOn { get; set; }
        public DateTime? NewEndOn { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public bool IsColdPath { get; set; }
    }
}
