namespace Bratero.IndustrialPlatform.Library.Model.DigiReceiver
{
    /// <summary>
    /// Digi Ethernet Mac.
    /// </summary>
    public class DigiEthernetMac
    {
        /// <summary>
        /// Holds one MAC address string.
        /// </summary>
        public string Mac { get; set; }
    }
}
