/*
 * Question-and-answer row for a SIM issue, stored as an Azure Table entity. It is ordered by SrNo.
 */
using Azure;
using Azure.Data.Tables;
using System.Text.Json.Serialization;

namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    public class SimIssueEntry : ITableEntity
    {
        //Table Entity props
        [JsonIgnore]
        public string? RowKey { get; set; }
        [JsonIgnore]
        public string? PartitionKey { get; set; }
        [JsonIgnore]
        public string? RssiDbm { get; set; }
        [JsonIgnore]
        public DateTimeOffset? Timestamp { get; set; }
        [JsonIgnore]
        public ETag ETag { get; set; }
        public int SrNo { get; set; }
        public string? Question { get; set; }
        public string? CommentsAnswer { get; set; }
        public string? Property { get; set; }
    }
}
