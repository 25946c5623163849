/*
 * SIM record row mapped from a data reader by ReflectPropertyInfo.ReflectType, with each DataField
 * naming a column identical to the property name. Columns that are null or DBNull are skipped, so
 * nullable properties stay null, while RecordCreationDate stays at DateTime.MinValue and Carrier
 * stays at 0.
 */
using System;

using Bratero.CorePlatform.Library.Model.Cada;
using static Bratero.CorePlatform.Library.Model.Cada.Attributes;

namespace Bratero.CorePlatform.Library.Model.Cada.Sim
{
    public class SimDetails
    {
        [DataField("Iccid")]
        public string Iccid { get; set; }
        [DataField("Imei")]
        public string Imei { get; set; }
        [DataField("Imsi")]
        public string Imsi { get; set; }
        [DataField("Msisdn")]
        public string Msisdn { get; set; }
        [DataField("Carrier")]
        public int Carrier { get; set; }
        [DataField("LastTransactionDate")]
        public DateTime? LastTransactionDate { get; set; }
        [DataField("ActivationDate")]
        public DateTime? ActivationDate { get; set; }
        /// <summary>
        /// Declared as bool?, so a null column leaves it null, while a non-null value is converted
        /// to bool through Convert.ChangeType.
        /// </summary>
        [DataField("IsHistory")]
        public bool? IsHistory { get; set; }
        [DataField("IpV4Address")]
        public string IpV4Address { get; set; }
        [DataField("IpV6Address")]
        public string IpV6Address { get; set; }
        /// <summary>
        /// Declared as int?, so a row with a null state maps to null rather than 0, and a non-null
        /// value is converted to int.
        /// </summary>
        [DataField("CurrentSimState")]
        public int? CurrentSimState { get; set; }
        [DataField("EventTypeDescription")]
        public string EventTypeDescription { get; set; }
        [DataField("EventCreatedDatetime")]
        public DateTime? EventCreatedDatetime { get; set; }
        [DataField("RecordCreationDate")]
        public DateTime RecordCreationDate { get; set; }

        [DataField("APN")] 
        public string APN { get; set; }
        [DataField("MNC")]
        public string MNC { get; set; }
        [DataField("MCC")]
        public string MCC { get; set; }
        [DataField("SimStatus")]
        public string SimStatus { get; set; }
    }
}
