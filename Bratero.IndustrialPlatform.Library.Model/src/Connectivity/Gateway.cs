/*
 * Models a cellular gateway both as an Azure Table entity and as a Newtonsoft-serialised JSON
 * object. JsonProperty names the JSON fields differently from the C# names. JsonIgnore keeps
 * table-only fields out of the JSON, but they are still stored as table columns. GatewayAccount is
 * built from a CWPMetaData record and fills fields it has no source for with "Pending". ArpTable
 * pairs a MAC with an IP address and is a separate type from the Gateway.ArpTable string property.
 */
using Azure;
using Azure.Data.Tables;
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    public class Gateway : ITableEntity
    {
        public GatewayStatus Status { get; set; }
        public string? CPID { get; set; }

        //Meta Data
        [JsonProperty("Model")]
        public string? GatewayType { get; set; }

        [JsonProperty("Serial")]
        public string? RouterSerialNo { get; set; }

        /// <summary>
        /// The row key doubles as the gateway's MAC address, so setting one sets the other, and the
        /// JSON field is named "MAC".
        /// </summary>
        [JsonProperty("MAC")]
        public string? RowKey { get; set; }

        [JsonProperty("ICCID")]
        public string? SimIccid { get; set; }

        [JsonProperty("Firmware")]
        public string? RouterFwver { get; set; }

        public string? Config { get; set; }

        [JsonProperty("MobileModule")]
        public string? ModModel { get; set; }

        /// <summary>
        /// Ignored only by Newtonsoft serialisation; the table client still reads and writes these
        /// properties.
        /// </summary>
        [JsonIgnore]
        public string? ArpTable { get; set; }

        [JsonIgnore]
        public string? PartitionKey { get; set; }

        [JsonIgnore]
        public string? RssiDbm { get; set; }
        [JsonIgnore]
        public DateTimeOffset? Timestamp { get; set; }
        [JsonIgnore]
        public ETag ETag { get; set; }
        [JsonIgnore]
        public string? IpAddress { get; set; }
        public string? ModMcc { get; set; }
        public string? ModMnc { get; set; }
        public string? ModRadTech { get; set; }
        public string? Uptime { get; set; }
        public string? ModifiedOn { get; set; }
        public string? GatewayAppVer { get; set; }

    }

    public class ArpTable
    {
        public string? MAC { get; set; }
        public string? IpAddress { get; set; }
    }



    public class GatewayAccount
    {
        public string? Customer { get; set; }
        public string? Location { get; set; }
        public string? System { get; set; }
        public string? SoldTo { get; set; }
        public string? ShipTo { get; set; }
        public string? City { get; set; }
        public string? State { get; set; }
        public string? Country { get; set; }
        public string? UserDetails { get; set; }
        public GatewayAccount(CWPMetaData account)
        {
            Customer = account.AccountNameEnglish;
            // Parts are joined with no separator, and a null part adds nothing, so "A" + null +
            // "B" gives "AB".
            Location = account.AddressLine2 + account.AddressLine3 + account.Street;
            System = "Pending";
            // ContextPointName must be non-null and contain a '/'. For "1234/5678", SoldTo is
            // "1234" and ShipTo is "5678". A null name throws NullReferenceException, and a name
            // without '/' makes the second index throw IndexOutOfRangeException.
            SoldTo = account.ContextPointName!.Split('/')[0];
            ShipTo = account.ContextPointName!.Split('/')[1];
            City = account.City;
            State = "Pending";
            Country = "Pending";
            UserDetails = account.UserDetails;

        }

    }
}
