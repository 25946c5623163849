/*
 * Describes one device seen behind a gateway: identifiers, type, network addresses, gateway status
 * and when it last reported.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    public class ConnectedDevice
    {
        public int Id { get; set; }
        public string? CPID { get; set; }
        public string? ControllerName { get; set; }
        public string? SerialNumber { get; set; }
        public string? DeviceType { get; set; }
        public string? AssetType { get; set; }
        public string? IpAddress { get; set; }
        public string? MAC { get; set; }
        public GatewayStatus Status { get; set; }
        public DateTime? LastReportedTime { get; set; }
        public string? ControllerTechType { get; set; }  
    }
}
