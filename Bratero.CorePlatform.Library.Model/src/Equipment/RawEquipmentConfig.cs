/*
 * Mirrors a raw equipment configuration message in nested form: RawEquipmentConfig carries the
 * header fields and one Content, and Content wraps one Hardware. Hardware holds the device's
 * identity, firmware, radio and cellular details and host system facts, along with an ARP table, a
 * SIM and a list of NicInfo network interfaces. Apart from those three nested members, every
 * Hardware field is a string.
 */
using Bratero.CorePlatform.Library.Model.Universal;

namespace Bratero.CorePlatform.Library.Model.Equipment
{
    public class RawEquipmentConfig
    {
        public string Msg { get; set; }

        public string Id { get; set; }

        public string Type { get; set; }

        /// <summary>
        /// Declared dynamic, so any member access on it is bound only at run time; a wrong
        /// assumption about its shape throws then, not at compile time.
        /// </summary>
        public dynamic Seq { get; set; }

        public string SerialNumber { get; set; }

        /// <summary>
        /// When Content is null there is no Hardware to read, so callers must check it before they
        /// reach hardware fields.
        /// </summary>
        public Content Content { get; set; }

        public DateTime? ModifiedOn { get; set; }
    }

    public class Content
    {
        public Hardware Hardware { get; set; }
    }

    public class Hardware
    {
        public string SerialNumber { get; set; }

        public string MACAddress { get; set; }

        public string Model { get; set; }

        public string FirmwareVersion { get; set; }

        public string Type { get; set; }

        public string AppVersion { get; set; }

        public string IMEI { get; set; }

        public string RadioModule { get; set; }

        public string RadioTechnology { get; set; }

        public string RadioFirmwareVersion { get; set; }

        public List<ArpTable> ArpTable { get; set; }

        public Sim Sim { get; set; }

        public string IMSI { get; set; }

        public string MDN { get; set; }

        public string MCC { get; set; }

        public string MNC { get; set; }

        public string State { get; set; }

        public string IpAddress { get; set; }

        public string CarrierName { get; set; }

        public string ModelId { get; set; }

        public string Cellver { get; set; }

        public List<NicInfo> NicInfo { get; set; }

        public string ComputerName { get; set; }

        public string CPUName { get; set; }

        public string ModelNumber { get; set; }

        /// <summary>
        /// Numeric facts such as core count and RAM are kept as strings, so callers must parse them
        /// before they do any arithmetic.
        /// </summary>
        public string CPUNumberOfCores { get; set; }

        public string Manufacturer { get; set; }

        public string OSName { get; set; }

        public string OSVersion { get; set; }

        public string TotalRAMInGB { get; set; }

        public string SoftwareVersion { get; set; }

        public string HardwareRevision { get; set; }
    }

    public class NicInfo
    {
        public string IpAddress { get; set; }

        public string Mac { get; set; }
    }
}
