/*
 * Plain data for one device: its name, serial number, MAC address and SIM identifier, plus the
 * equipment context point's id, type, subtype and source identifier as text.
 */
namespace Bratero.CorePlatform.Library.Model.Equipment
{
    public class DeviceDetails
    {
        public string DeviceName { get; set; }

        public string SerialNumber { get; set; }

        public string MacAddress { get; set; }

        public string SimIccId { get; set; }

        public long EquipmentContextPointId { get; set; }

        public string EquipmentContextPointType { get; set; }

        public string EquipmentContextPointSubType { get; set; }

        public string EquipmentSourceIdentifier { get; set; }
    }
}
