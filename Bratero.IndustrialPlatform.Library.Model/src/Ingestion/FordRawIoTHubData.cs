/*
 * Holds message metadata read from IoTHub, with all values as strings, including EnqueuedTime.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Ingestion
{
    public class FordRawIoTHubData
    {
        public string MessageId { get; set; }
        public string CorrelationId { get; set; }
        public string ConnectionDeviceId { get; set; }
        public string ConnectionDeviceGenerationId { get; set; }
        public string EnqueuedTime { get; set; }
        public string StreamId { get; set; }
        public FordRawIoTHubData() { }
    }
}
