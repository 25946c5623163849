/*
 * Network attributes of a SIM, all held as strings: IP address, IMSI, MDN, mobile country and
 * network codes, state and carrier name.
 */
namespace Bratero.CorePlatform.Library.Model.Cada.Oip
{
    public class SimHardware
    {
        //IPV4 sim attribute
        public string IpAddress { get; set; }
        //IMSI
        public string Imsi { get; set; }

        //MDN
        public string Mdn { get; set; }

        //MCC
        public string Mcc { get; set; }

        //MNC
        public string Mnc { get; set; }
        
        public string State { get; set; }
        public string CarrierName { get; set; }
        
    }
}
