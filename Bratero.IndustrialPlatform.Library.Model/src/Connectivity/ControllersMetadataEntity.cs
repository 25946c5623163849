/*
 * Azure Table entity holding a controller's account, system, serial, model, device type and
 * network address details. PartitionKey and RowKey address it, and ETag supports the table
 * client's concurrency checks.
 */
using Azure;
using Azure.Data.Tables;


namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    public class ControllersMetadataEntity : ITableEntity
    {
        public string? PartitionKey { get; set; }
        public string? RowKey { get; set; }
        public DateTimeOffset? Timestamp { get; set; }
        public ETag ETag { get; set; }
        public string? SoldTo { get; set; }
        public string? ShipTo { get; set; }
        public string? System { get; set; }
        public string? SerialNo { get; set; }
        public string? ModelNo { get; set; }
        public string? AssetType { get; set; }
        public string? DeviceType { get; set; }
        public string? Port { get; set; }
        public string? IpAdress { get; set; }
    }
}
