/*
 * Azure Table entity recording a controller's IP address, device and asset type, and when it last
 * reported. The partition and row keys address the entity in its table.
 */
using Azure;
using Azure.Data.Tables;

namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    public class ControllerEvent : ITableEntity
    {
        public string? IPAddress { get; set; }
        public DateTime LastReportedDateTime { get; set; }
        public string? PartitionKey { get; set; }
        public string? RowKey { get; set; }

        public string? DeviceType { get; set; }
        public string? AssetType { get; set; }

        public DateTimeOffset? Timestamp { get; set; }
        public ETag ETag { get; set; }
    }

}
