/*
 * Bundles a received message after classification: its header, its classified receive data, event
 * timing and the IoTHub metadata. All members have private setters, so the constructor is the only
 * place they are assigned, and the object references cannot be swapped after construction.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Ingestion
{
    public class FordClassifiedRawPayload
    {
        public string Time { get; private set; }
        public FordRawHeaderData Header { get; private set; }
        public FordClassifiedRxData ClassifiedRxData { get; private set; }
        public string EventProcessedUtcTime { get; private set; }
        public int PartitionId { get; private set; }
        public string EventEnqueuedUtcTime { get; private set; }
        public FordRawIoTHubData IoTHub { get; private set; }
        /// <summary>
        /// The dateTime parameter is stored in Time. Nested objects are stored by reference and are
        /// not copied, so they can still be changed through any other reference to them.
        /// </summary>
        public FordClassifiedRawPayload(string dateTime, FordRawHeaderData header, FordClassifiedRxData classifiedRxData,
            string eventProcessedUtcTime, int partitionId, string eventEnqueuedUtcTime, FordRawIoTHubData iotHub)
        {
            Time = dateTime;
            Header = header;
            ClassifiedRxData = classifiedRxData;
            EventProcessedUtcTime = eventProcessedUtcTime;
            EventEnqueuedUtcTime = eventEnqueuedUtcTime;
            PartitionId = partitionId;
            IoTHub = iotHub;
        }
    }
}
