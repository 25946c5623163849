/*
 * Records a change of IMEI for a SIM: its Iccid and Msisdn, the old and new IMEI, and when the
 * change happened.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Cada.ATandT.PushNotifications
{
    public class SimImeiChange
    {
        public string Iccid { get; set; }
        public string PreviousImei { get; set; }
        public string CurrentImei { get; set; }
        public string Msisdn { get; set; }
        public DateTime DateChanged { get; set; }
    }
}
