/*
 * SIM details stored as an Azure Table entity and serialised with Newtonsoft. The IP and IMEI
 * fields get explicit JSON names. The table keys, timestamp and ETag are kept out of the JSON.
 */
using Azure;
using Azure.Data.Tables;
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    public class SIM : ITableEntity
    {
        [JsonProperty("IPAddress")]
        public string? IpV4Address { get; set; }
        [JsonProperty("IMEI")]
        public string? Imei { get; set; }
        /// <summary>
        /// An int, unlike the string carrier fields on the other connectivity types.
        /// </summary>
        public int Carrier { get; set; }
        public string? Band { get; set; }
        public string? RSSI { get; set; }
        public string? DataUsage { get; set; }

        public string? Country {  get; set; }
        public string? SupportCarrier {  get; set; }
        public string? CountryCarrierGtype {  get; set; }
        /// <summary>
        /// Nullable, so an unknown state stays distinct from false.
        /// </summary>
        public bool? IsActive { get; set; }
      
        [JsonIgnore]
        public string? PartitionKey { get; set; }
        [JsonIgnore]
        public string? RowKey { get; set; }
        [JsonIgnore]
        public DateTimeOffset? Timestamp { get; set; }
        [JsonIgnore]
        public ETag ETag { get; set; }

        public string? Imsi { get; set; }
    }


}
