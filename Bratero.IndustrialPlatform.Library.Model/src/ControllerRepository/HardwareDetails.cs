/*
 * Hardware record for a controller: serial, application type, customer and site details, software
 * version and upgrade status with any failure reason.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ControllerRepository
{
    public  class HardwareDetails
    {
        public string? SerialNumber { get; set; }
        public string? ApplicationType { get; set; }
        public string? Customer { get; set; }
        public string? Location { get; set; }
        public string? SystemName { get; set; }
        public string? SoldTo { get; set; }
        public string? ShipTo { get; set; }
        public string? SoftwareVersion { get; set; }
        public string? UpgradeStatus { get; set; }
        public string? UpgradeState { get; set; }
        public string? UpgradeFailureReason { get; set; }
    }
}
