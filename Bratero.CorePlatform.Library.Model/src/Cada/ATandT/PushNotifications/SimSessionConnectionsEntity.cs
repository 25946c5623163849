/*
 * Azure Table storage row for a SIM session connection. Implementing ITableEntity lets the
 * Azure.Data.Tables client read and write it, with PartitionKey and RowKey identifying the row and
 * ETag used for conditional updates. Unlike SimSessionConnections, it has no Iccid or InSession
 * property.
 */
using System;
using Azure;
using Azure.Data.Tables;

namespace Bratero.CorePlatform.Library.Model.Cada.ATandT.PushNotifications
{
    public class SimSessionConnectionsEntity : ITableEntity
    {
        public string IpV4Address { get; set; }
        public string IpV6Address { get; set; }
        public DateTime? SessionStartDate { get; set; }
        public DateTime? SessionEndDate { get; set; }
        public DateTime RecordCreationDate { get; set; }
        
        public string PartitionKey { get; set; }
        public string RowKey { get; set; }
        public DateTimeOffset? Timestamp { get; set; }
        public ETag ETag { get; set; }
    }
}
