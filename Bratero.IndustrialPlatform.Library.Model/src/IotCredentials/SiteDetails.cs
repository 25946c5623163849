/*
 * A flat view of one site device: site, location, system and device type, IP and MAC addresses,
 * serial, SoldToShipto, two optional context point ids, and a last reported time kept as text.
 */
namespace Bratero.IndustrialPlatform.Library.Model.IotCredentials
{
    public class SiteDetails
    {
        public string SiteName { get; set; }

        public string Location { get; set; }

        public long? ContextPointId { get; set; }

        public string SystemName { get; set; }

        public string DeviceType { get; set; }

        public string IpAddress { get; set; }

        public string MacAddress { get; set; }

        public string SerialNo { get; set; }

        public string SoldToShipto { get; set; }

        public long? SimContextPointId { get; set; }

        public string LastReportedTime { get; set; }
    }
}
