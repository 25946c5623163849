/*
 * Plain settable record of a data source's identity, customer and label fields, its last reading
 * time and its data and device time zones. LimsSourceCpId and LastReadingReceivedOn are nullable,
 * and the two TimeZoneCdm objects stay null until assigned.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class DataSources
    {
        public long ContextPointId { get; set; }
        public string ModelNumber { get; set; }
        public string SerialNumber { get; set; }
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }
        public string SystemName { get; set; }
        public string CustomerName { get; set; }
        public string LegacyId { get; set; }
        public long? LimsSourceCpId { get; set; }
        public string ReadyLabel { get; set; }
        public string ReportedOrigin { get; set; }
        public DateTime? LastReadingReceivedOn { get; set; }
        public TimeZoneCdm DataTimeZone { get; set; }
        public TimeZoneCdm DeviceTimeZone { get; set; }

       
    }
}
