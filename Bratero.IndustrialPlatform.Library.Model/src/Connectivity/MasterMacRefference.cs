/*
 * Azure Table entity giving the serial number, asset type and device type for a device. Its keys
 * identify which device the entity describes.
 */
using Azure;
using Azure.Data.Tables;

namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    public class MasterMacRefference : ITableEntity
    {
        public string? PartitionKey { get; set; }
        public string? RowKey { get; set; }
        public DateTimeOffset? Timestamp { get; set; }
        public ETag ETag { get; set; }

        public string? SerialNo { get; set; }
        public string? AssetType { get; set; }
        public string? DeviceType { get; set; }
    }

}
