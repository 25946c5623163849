/*
 * Ties one measurement instance to a task instance and a sequence number; plain data.
 */
namespace Bratero.CorePlatform.Library.Model.EDataConfiguration
{
    public class MeasurementMapping
    {
        public long MeasurementInstanceId { get; set; }

        public int SequenceNumber { get; set; }

        public long TaskInstanceId { get; set; }
    }
}
