namespace Bratero.IndustrialPlatform.Library.Model.DigiReceiver
{
    using Bratero.CorePlatform.Library.Model.Universal;
    using System.Collections.Generic;

    /// <summary>
    /// Digi Message Model.
    /// </summary>
    public class DigiMessage
    {
        /// <summary>
        /// Lower-case names match the incoming JSON keys.
        /// </summary>
        public string msg_id { get; set; }

        /// <summary>
        /// Each date and time part arrives as a separate string.
        /// </summary>
        public DigiTimeStamp timestamp { get; set; }

        /// <summary>
        /// Digi Application Info.
        /// </summary>
        public DigiApplication application { get; set; }

        /// <summary>
        /// Digi Router Model.
        /// </summary>
        public DigiRouter Router { get; set; }

        /// <summary>
        /// Digi Sim Card Model.
        /// </summary>
        public Sim SIM { get; set; }

        /// <summary>
        /// Digi Module Model.
        /// </summary>
        public DigiModule Module { get; set; }

        /// <summary>
        /// Wireless ARP table.
        /// </summary>
        public List<ArpTable> ARPtable { get; set; }
    }    
}
