/*
 * Azure Table entity mapping a mobile country code and network code to country and carrier
 * details.
 */
using Azure;
using Azure.Data.Tables;
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    public class MCCMNC : ITableEntity
    {
        public string? MCC { get; set; }
        public string? MNC { get; set; }
        public string? ISO { get; set; }
        public string? Country { get; set; }
        public string? CountryCode { get; set; }
        public string? Carrier { get; set; }
        public string? PartitionKey { get; set; }
        public string? RowKey { get; set; }
        public string? LastModified { get; set; }
        public DateTimeOffset? Timestamp { get; set; }
        public ETag ETag { get; set; }
        
    }
}
