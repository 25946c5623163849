/*
 * Connection record for one SIM: its addresses, optional session start and end dates, a required
 * creation date, and a plain InSession flag that is not computed from the dates.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Cada.ATandT.PushNotifications
{
    public class SimSessionConnections
    {
        public string Iccid { get; set; }
        public string IpV4Address { get; set; }
        public string IpV6Address { get; set; }
        public DateTime? SessionStartDate { get; set; }
        public DateTime? SessionEndDate { get; set; }
        public DateTime RecordCreationDate { get; set; }
        public bool InSession { get; set; }
    }
}
