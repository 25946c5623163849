/*
 * One data session of a SIM, keyed by Iccid, with its addresses. The end date is nullable, unlike
 * the start date, so a session can be recorded without an end.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Cada.ATandT.PushNotifications
{
    public class DataUsageSession
    {
        public string Iccid { get; set; }
        public string IpV4Address { get; set; }
        public string IpV6Address { get; set; }
        public DateTime DateSessionStarted { get; set; }
        public DateTime? DateSessionEnded { get; set; }
    }
}
