/*
 * One packet data protocol context of a SIM: APN index and name, IPv4 and IPv6 addresses, the last
 * action with its date, and the profile name.
 */
using System;
namespace Bratero.CorePlatform.Library.Model.Cada.Sim
{
    public class PacketDataProtocol
    {
        public int SimDetailsId { get; set; }
        public string Iccid { get; set; }
        public int ApnIndex {get; set; }
        public string Apn {get; set; }
        public string Ipv4Address {get; set; }
        public string Ipv6Address {get; set; }
        public DateTime? ActionDate {get; set; }
        public string ActionName {get; set; }
        public string ProfileName {get; set; }

        public PacketDataProtocol()
        {
            
        }
        
        /// <summary>
        /// Sets every field except Ipv6Address, which stays null. The DateTime argument is stored
        /// in the nullable ActionDate.
        /// </summary>
        public PacketDataProtocol(int simDetailsId, string iccid, int apnIndex, string apn, string ipv4Address, string actionName, DateTime actionDate, string profileName)
        {
            SimDetailsId = simDetailsId;
            Iccid = iccid;
            ApnIndex = apnIndex;
            Apn = apn;
            Ipv4Address = ipv4Address;
            ActionDate = actionDate;
            ActionName = actionName;
            ProfileName = profileName;
        }

        /// <summary>
        /// Returns true when any of Apn, Ipv4Address or Ipv6Address is non-empty. For example, with
        /// Apn "" and Ipv4Address null, the result is true only if Ipv6Address has text.
        /// </summary>
        public bool HasData()
        {
            return !string.IsNullOrEmpty(Apn) || !string.IsNullOrEmpty(Ipv4Address) || !string.IsNullOrEmpty(Ipv6Address);
        }
    }
}
