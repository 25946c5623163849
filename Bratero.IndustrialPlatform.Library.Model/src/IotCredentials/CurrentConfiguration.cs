/*
 * Holds a device's current MAC address, serial number, ContextPointId and IP address.
 */
namespace Bratero.IndustrialPlatform.Library.Model.IotCredentials
{
    public class CurrentConfiguration
    {
        public string MacAddress { get; set; }

        public string SerialNum { get; set; }

        public long ContextPointId { get; set; }

        public string IpAddress { get; set; }
    }
}
