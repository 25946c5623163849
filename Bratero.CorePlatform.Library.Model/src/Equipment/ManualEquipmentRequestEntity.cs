/*
 * Stored record of a manual equipment request. It holds the request id, the site name and optional
 * location, sold-to and ship-to, the audit times and users, and a status. It also holds the
 * device's category, maker, type, contact, comments, network addresses, serial, application type,
 * state, firmware and cellular identifiers. Only SiteLocation is declared nullable, and the class
 * has no logic.
 */
using Bratero.CorePlatform.Library.Model.Equipment.Enum;

namespace Bratero.CorePlatform.Library.Model.Equipment
{
    public class ManualEquipmentRequestEntity
    {
        public string id { get; set; }

        public string RequestId { get; set; }

        public string SitetName { get; set; }

        public string? SiteLocation { get; set; }

        public string SoldTo { get; set; }

        public string ShipTo { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

        public string CreatedBy { get; set; }

        public string ModifiedBy { get; set; }

        public ManualEquipmentRequestStatus Status { get; set; }

        public string DeviceCategory { get; set; }

        public string DeviceManufacturer { get; set; }

        public string EquipmentType { get; set; }

        public string TechnicalContact { get; set; }

        public string Comments { get; set; }

        public string IpAddress { get; set; }

        public string MacAddress { get; set; }

        public string SerialNumber { get; set; }

        public string BaseApplicationType { get; set; }

        public string AssetState { get; set; }

        public string Firmware { get; set; }

        public string IMEI { get; set; }

        public string ICCID { get; set; }
    }
}
