/*
 * Azure Table storage row holding the same SIM fields as SimDetails, except Iccid. It has no
 * DataField attributes, so ReflectPropertyInfo.ReflectType would fill none of its properties.
 * Through ITableEntity, PartitionKey and RowKey identify the row, Timestamp is set by the service,
 * and ETag supports conditional updates.
 */
using System;
using Azure;
using Azure.Data.Tables;

namespace Bratero.CorePlatform.Library.Model.Cada.Sim
{
    public class SimDetailsEntity : ITableEntity
    {
        public string Imei { get; set; }

        public string Imsi { get; set; }

        public string Msisdn { get; set; }

        public int Carrier { get; set; }

        public DateTime? LastTransactionDate { get; set; }

        public DateTime? ActivationDate { get; set; }
        
        public bool? IsHistory { get; set; }
        
        public string IpV4Address { get; set; }
        public string IpV6Address { get; set; }
        public int? CurrentSimState { get; set; }
        public string EventTypeDescription { get; set; }
        public DateTime? EventCreatedDatetime { get; set; }
        public DateTime RecordCreationDate { get; set; }
        public string APN { get; set; }
        public string MNC { get; set; }
        public string MCC { get; set; }
        public string SimStatus { get; set; }

        public string PartitionKey { get; set; }
        public string RowKey { get; set; }
        public DateTimeOffset? Timestamp { get; set; }
        public ETag ETag { get; set; }
    }
}
